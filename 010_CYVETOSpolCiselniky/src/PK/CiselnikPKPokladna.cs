/*
 * Extends the cash desk picker with extra parameters sent through PridejAdditionalParms.
 * CiselnikPKPokladna adds fiscal year parameters in AdjustControls and exposes
 * StrediskovaViditelnost, which stores the flag together with the session's user, employee and
 * cost centre IDs. CiselnikPKPokladnaViditelnost runs the base AdjustControls first, then turns
 * the flag and Aktual on.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using System;

namespace CYVETO.SpolCiselniky.PK
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="cPKPokladna"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikPKPokladna")]
    public class CiselnikPKPokladna : CiselnikPKPokladnaGen
    {
        /// <remarks/>
        protected override void AdjustControls()
        {
            // cUcetniRok_id receives the text form of Guid.Empty. The session's current fiscal
            // year is sent under its own parameter name.
            base.PridejAdditionalParms("cUcetniRok_id", Guid.Empty.ToString());
            base.PridejAdditionalParms("ucetniRokIProStarouPokladnu", CYVETOFramework.Session.Current.CUcetniRok_id);
        }

        /// <remarks/>
        public bool StrediskovaViditelnost
        {
            // Every set adds all four parameters, even when the value is false. The session IDs
            // are read at the moment of the set.
            set
            {
                base.PridejAdditionalParms("cUzivatel_id", CYVETOFramework.Session.Current.CUzivatel_id);
                base.PridejAdditionalParms("cZamestnanec_id", CYVETOFramework.Session.Current.CZamestnanec_id);
                base.PridejAdditionalParms("cStredisko_id", CYVETOFramework.Session.Current.CStredisko_id);
                base.PridejAdditionalParms("strediskovaViditelnost", value);
            }
            get
            {
                // If the parameter was never set, the DBBool is null and the getter returns false.
                CYVETOFramework.DBBool dbb = base.GetAdditionalParmsValue_DBBool("strediskovaViditelnost");
                if (dbb.IsNull)
                    return false;
                else
                    return dbb.ToBoolean();
            }
        }
    }

    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="cPKPokladna"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikPKPokladnaViditelnost")]
    public class CiselnikPKPokladnaViditelnost : CiselnikPKPokladna
    {
        /// <remarks/>
        protected override void AdjustControls()
        {
            base.AdjustControls();

            // base.AdjustControls has already run, so the year parameters are in place before the
            // flag and the session IDs are added.
            this.StrediskovaViditelnost = true;
            base.Aktual = true;
        }
    }
}
