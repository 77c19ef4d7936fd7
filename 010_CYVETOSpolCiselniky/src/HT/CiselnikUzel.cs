/*
 * Defines a node picker over cUzel plus two variants: one whose detail shows kodNazevUzlu, and a
 * range-filter wrapper around the default picker. The constructors chain into the two-argument
 * one, so the defaults are aktual false and detail nazevUzlu.
 */
using System;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.SpolCiselniky.HT;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Filtr;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.SpolCiselniky.HT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikUzel")]
    public class CiselnikUzel : CYVETOCiselnik
    {
        /// <summary>
        /// Standardní použití číselníku
        /// </summary>
        public CiselnikUzel() : this(false) { }

        /// <summary>
        /// Číselník s popisem podle názvu uzlu
        /// </summary>
        /// <param name="aktual"></param>
        public CiselnikUzel(bool aktual) : this(aktual, "nazevUzlu") { }

        /// <summary>
        /// Standardní použití
        /// </summary>
        /// <param name="aktual"></param>
        /// <param name="detailField"></param>
        public CiselnikUzel(bool aktual, string detailField)
        {
            try
            {
                this.KeyField = "id";

                this.DisplayField = "kodUzlu";

                this.DetailField = detailField;

                // Unlike most pickers here, Aktual and the popup columns are set after Init rather
                // than before it.
                Init("cUzel");
                this.Aktual = aktual;
                AddPopupColumn("kodUzlu", "Kód", 30);
                AddPopupColumn("cisUzlu", "Číslo", 30);
                AddPopupColumn("nazevUzlu", "Název", 80);

            }
            catch (Exception e)
            {
                CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message,
                    "Error",
                    CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK,
                    CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Přenastaví SQL objekt, ze kterého se číselník načítá
        /// </summary>
        /// <param name="sqlObjectName"></param>
        public void ChangePRocedure(string sqlObjectName)
        {
            // Only reruns Init with another SQL object name. The key, display field and columns
            // from the constructor are not set again here.
            Init(sqlObjectName);
        }

    }

    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikUzelSCisloUzlu")]
    public class CiselnikUzelSCisloUzlu : CiselnikUzel
    {
        /// <summary>
        /// Keeps aktual false and only swaps the detail to kodNazevUzlu.
        /// </summary>
        public CiselnikUzelSCisloUzlu()
            : base(false, "kodNazevUzlu")
        {
        }
    }

    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikUzelWhere")]
    public class CiselnikUzelWhere : CYVETOCiselnikWhere
    {
        /// <summary>
        /// Wraps a default CiselnikUzel, so its inner picker has aktual false and detail nazevUzlu.
        /// </summary>
        public CiselnikUzelWhere()
            : base(new CiselnikUzel())
        {
        }

    }


}
