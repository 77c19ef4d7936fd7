/*
 * Configures a lookup over cVisGcGarantCYVETOAgenda keyed by id and shown by prijmeni, with jmeno
 * as the detail field. It has five 80-wide popup columns (prijmeni, jmeno, titulPred, titulZa,
 * ukonceniPPV) and uses cVisGcGarantCYVETO as the cache id.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.GC
{
    public class CiselnikVisGcGarantCYVETOGen : CYVETOCiselnik
    {
        public CiselnikVisGcGarantCYVETOGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {

        }

        public CiselnikVisGcGarantCYVETOGen()
        {

        }

        protected override void InitializeFromMDA()
        {
            this.KeyField = @"id";
            this.DisplayField = @"prijmeni";
            this.AddPopupColumn(@"prijmeni", @"Příjmení", 80);
            this.DetailField = @"jmeno";
            this.AddPopupColumn(@"jmeno", @"Jméno", 80);
            this.AddPopupColumn(@"titulPred", @"Titul před", 80);
            this.AddPopupColumn(@"titulZa", @"Titul za", 80);
            this.AddPopupColumn(@"ukonceniPPV", @"Ukončení", 80);
            // The cache id is the Init source name minus its Agenda suffix, and both are set
            // before Init runs.
            this.IDProCache = @"cVisGcGarantCYVETO";
            Init(@"cVisGcGarantCYVETOAgenda");
        }
    }
}
