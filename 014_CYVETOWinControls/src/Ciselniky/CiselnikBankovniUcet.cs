using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník bankovních účtů (cCiselnikBankovniUcet).
    /// </summary>
    public class CiselnikBankovniUcet : AvCiselnik, AvICiselnik
    {
        public CiselnikBankovniUcet()
            : this(true, null, false)
        {
        }

        /// <summary>
        /// aktual = jen aktualni ucty; where = podminka ciselniku (null ji nemeni); celyUcet = zobrazit
        /// cele cislo uctu s kodem banky misto cisla uctu a kodu banky zvlast.
        /// </summary>
        public CiselnikBankovniUcet(bool aktual, string where, bool celyUcet)
        {
            try
            {
                // načte jen první řádek z více nalezených - pro rychlost
                this.PridejAdditionalParms("firstLineOnly", 1);
                this.KeyField = "id";
                this.DisplayField = celyUcet ? "ucetCely" : "ucet";
                this.DetailField = "kodBanky";
                if (celyUcet)
                    this.AddPopupColumn("ucetCely", "Účet partnera/kód banky", 120);
                else
                {
                    this.AddPopupColumn("ucet", "Účet partnera", 120);
                    this.AddPopupColumn("kodBanky", "Kód banky", 40);
                }
                this.AddPopupColumn("zahranicniBanka", "Zahraniční banka", 60);
                this.AddPopupColumn("nazev", "Název banky", 120);
                this.AddPopupColumn("hlavniUcet", "Hlavní účet", 120);
                this.AddPopupColumn("poznamka", "Název", 120);
                this.AddPopupColumn("specSymbol", "Spec. symbol", 100);
                this.AddPopupColumn("varSymbol", "Var. symbol", 100);
                this.Aktual = aktual;
                if (where != null)
                    this.WHEre = where;
                this.IDProCache = "cBankovniUcet";
                this.Init("cCiselnikBankovniUcet");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
