/*
 * Adds six filter properties to the accounting document type picker. Each one keeps its value in a
 * field and mirrors it into the additional parameters. The three ID properties remove their
 * parameter when set to null and add it otherwise. The three bool properties add theirs on every
 * set, including false. Getters return only the field and never read the parameters back.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.PU
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="cTypUcDokladu"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikTypUcDokladu")]
    public class CiselnikTypUcDokladu : CiselnikTypUcDokladuGen
    {
        #region Properties
        
        /// <summary>
        /// Null means no module filter: the parameter stays absent until a non-null value is set.
        /// DefaultValue(null) lets designers and serializers skip the property while it is null.
        /// </summary>
        string cModul_id = null;
        /// <remarks/>
        [System.ComponentModel.DefaultValue((string)null)]
        public string CModul_id
        {
            get
            {
                return this.cModul_id;
            }
            set
            {
                this.cModul_id = value;

                // An empty string is not null, so it is still added. For example, "" adds
                // cModul_id with an empty value, while null removes it.
                if (value == null)
                    base.SmazAdditionalParms("cModul_id");
                else
                    base.PridejAdditionalParms("cModul_id", value);
            }
        }

        /// <summary>
        /// Follows the same rule as CModul_id: null removes the cUcOperace_id parameter, any other
        /// value adds it.
        /// </summary>
        string cUcOperace_id = null;
        /// <remarks/>
        [System.ComponentModel.DefaultValue((string)null)]
        public string CUcOperace_id
        {
            get
            {
                return this.cUcOperace_id;
            }
            set
            {
                this.cUcOperace_id = value;

                if (value == null)
                    base.SmazAdditionalParms("cUcOperace_id");
                else
                    base.PridejAdditionalParms("cUcOperace_id", value);
            }
        }

        /// <summary>
        /// Follows the same null-removes, otherwise-adds rule, under the cUTOperace_id parameter.
        /// </summary>
        string cUTOperace_id = null;
        /// <remarks/>
        [System.ComponentModel.DefaultValue((string)null)]
        public string CUTOperace_id
        {
            get
            {
                return this.cUTOperace_id;
            }
            set
            {
                this.cUTOperace_id = value;

                if (value == null)
                    base.SmazAdditionalParms("cUTOperace_id");
                else
                    base.PridejAdditionalParms("cUTOperace_id", value);
            }
        }

        bool forFrmEMPredkontace = false;
        /// <remarks/>
        public bool ForFrmEMPredkontace
        {
            get
            {
                return forFrmEMPredkontace;
            }
            set
            {
                forFrmEMPredkontace = value;
                // Unlike the ID properties, false does not remove the parameter. It is added with
                // the value false.
                base.PridejAdditionalParms("forFrmEMPredkontace", value);
            }
        }

        bool chciUcOperace = false;
        /// <remarks/>
        public bool ChciUcOperace
        {
            get
            {
                return chciUcOperace;
            }
            set
            {
                chciUcOperace = value;
                base.PridejAdditionalParms("chciUcOperace", value);
            }
        }

        bool chciUtOperace = false;
        /// <remarks/>
        public bool ChciUtOperace
        {
            get
            {
                return chciUtOperace;
            }
            set
            {
                chciUtOperace = value;
                base.PridejAdditionalParms("chciUtOperace", value);
            }
        }

        #endregion Properties
    }
}
