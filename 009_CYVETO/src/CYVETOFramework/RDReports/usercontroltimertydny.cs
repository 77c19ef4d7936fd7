/*
 * Weekday picker for a timer with seven checkboxes mapped to the flags enum cRDTimer.DnyEnum.
 * GetSelectedDate resets selectedDate, ORs in the flag of each checked day through addDay and
 * returns it as an int. SetSelectedDate sets each box from the matching flag of an int.
 */
using System.Windows.Controls;
using System.Windows;
using CYVETO.XAMLControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Interfaces;


namespace CYVETO.CYVETOFramework.RDReports
{
    public partial class userControlTimerTydny : CYVETOUserControl, IUserControlTimer
    {
        public int GetSelectedDate()
        {
            // Needed because addDay only adds bits. With no day checked, the result is 0.
            selectedDate = (cRDTimer.DnyEnum)0;
            addDay(chbPondeli, cRDTimer.DnyEnum.Pondeli);
            addDay(chbUtery, cRDTimer.DnyEnum.Utery);
            addDay(chbStreda, cRDTimer.DnyEnum.Streda);
            addDay(chbCtvrtek, cRDTimer.DnyEnum.Ctvrtek);
            addDay(chbPatek, cRDTimer.DnyEnum.Patek);
            addDay(chbSobota, cRDTimer.DnyEnum.Sobota);
            addDay(chbNedele, cRDTimer.DnyEnum.Nedele);

            return (int)selectedDate;
        }
        public void SetSelectedDate(int daysInt)
        {
            // All seven boxes are assigned, so days not in the value are unchecked. Unknown bits
            // are ignored.
            cRDTimer.DnyEnum days = (cRDTimer.DnyEnum)daysInt;
            chbPondeli.Checked = days.HasFlag(cRDTimer.DnyEnum.Pondeli);
            chbUtery.Checked = days.HasFlag(cRDTimer.DnyEnum.Utery);
            chbStreda.Checked = days.HasFlag(cRDTimer.DnyEnum.Streda);
            chbCtvrtek.Checked = days.HasFlag(cRDTimer.DnyEnum.Ctvrtek);
            chbPatek.Checked = days.HasFlag(cRDTimer.DnyEnum.Patek);
            chbSobota.Checked = days.HasFlag(cRDTimer.DnyEnum.Sobota);
            chbNedele.Checked = days.HasFlag(cRDTimer.DnyEnum.Nedele);
        }

        /// <summary>
        /// Accumulator shared with addDay, valid only right after GetSelectedDate.
        /// </summary>
        private cRDTimer.DnyEnum selectedDate = (cRDTimer.DnyEnum)0;

        /// <summary>
        /// Sets the day's bit for a checked box and leaves it unchanged otherwise.
        /// </summary>
        void addDay(CYVETOCheckBox checkbox, cRDTimer.DnyEnum day)
        {
            if (checkbox.Checked)
                selectedDate |= day;
        }

        public userControlTimerTydny()
        {
            InitializeComponent();
        }
        #region Overrides
        protected override void adjustControlsMDA()
        {
        }
        #endregion
    }
}
