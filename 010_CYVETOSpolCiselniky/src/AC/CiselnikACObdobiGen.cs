/*
 * Sets up a lookup keyed by id that shows only the obdobi column, then passes cACObdobi to Init.
 * It also overrides ZpusobNacteni so that every assignment switches loading to manual mode.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;


namespace CYVETO.SpolCiselniky.AC
{
    /// <summary>
    /// Generovaná třída číselníku
    /// </summary>
    public class CiselnikACObdobiGen : CYVETOCiselnik
    {
        public CiselnikACObdobiGen(string _povoleneOperatory, string _prednastavitOperator,
                                   string _hodnotaKPredvyplnen)
        : base(_povoleneOperatory, _prednastavitOperator,
               _hodnotaKPredvyplnen)
        {
        }

        public CiselnikACObdobiGen()
        {            
        }


        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "obdobi";
            this.AddPopupColumn("obdobi", "Období", 80);
            this.Init("cACObdobi");
        }

        /// <summary>
        /// The getter reports the base value. The setter ignores the assigned value: it always
        /// stores ZpusobNacteniEnum.Nepouzivat and then calls NactiRucneData. For example,
        /// assigning any enum member ends with Nepouzivat stored and one manual load triggered.
        /// </summary>
        public override ZpusobNacteniEnum ZpusobNacteni
        {
          get { return base.ZpusobNacteni; }
          set
          {
            base.ZpusobNacteni = ZpusobNacteniEnum.Nepouzivat;
            this.NactiRucneData();
          }
        }
    }
}
