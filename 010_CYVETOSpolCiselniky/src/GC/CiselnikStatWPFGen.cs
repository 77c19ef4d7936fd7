/*
 * Generated picker whose InitializeFromMDA sets the key, a display width of 60, display kodStatu
 * and detail stat with a popup column for each, then calls Init with cStat. No IDProCache is
 * assigned, and the constructors configure nothing.
 */
using System;
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky.GC
{
    public class CiselnikStatWPFGen : XAMLControls.Custom.CYVETOCiselnik
    {
        #region Constructors

        public CiselnikStatWPFGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikStatWPFGen()
            : base()
        {
        }
        #endregion Constructors

        protected override void InitializeFromMDA()
        {
            // Atributy
            KeyField = "id";
            DisplayWidth = 60;
            DisplayField = "kodStatu";
            AddPopupColumn("kodStatu", "Kód", 20);
            DetailField = "stat";
            AddPopupColumn("stat", "Stát", 80);
            Init("cStat");
        }
    }
}
