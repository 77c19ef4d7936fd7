/*
 * A read-only grid variant that sets its grid type, enables grouping and sets
 * NevyvolavejSynchroEventy to false.
 */
using C1.WPF.FlexGrid;
using System.Windows.Controls;
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    public class SSWC1ROGrid: Basic.AbsDataGridC1Base
    {
        public SSWC1ROGrid()
        {
            this.typGridu = Basic.AbsDataGridC1Enum.SSWC1ROGrid;
            this.GroupingEnabled = true;
            this.NevyvolavejSynchroEventy = false;
        }
    }
}
