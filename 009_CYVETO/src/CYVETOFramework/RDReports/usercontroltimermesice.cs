/*
 * Month picker for a timer with twelve checkboxes, one per month, mapped to the flags enum
 * cRDTimer.MesiceEnum. GetSelectedDate ORs the flag of each checked box into the shared field
 * selectedDate through addMonth and returns it as an int. SetSelectedDate does the reverse and
 * sets each box from its flag. SetDenVMesici only fills the day-of-month text box, which
 * GetSelectedDate does not read.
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
    public partial class userControlTimerMesice : CYVETOUserControl, IUserControlTimer
    {
        public int GetSelectedDate()
        {
            // Reset first, because addMonth only ever sets bits. Without it, months from an
            // earlier call would stay in the result. With no box checked, the result is 0.
            selectedDate = (cRDTimer.MesiceEnum)0;
            addMonth(chbLeden, cRDTimer.MesiceEnum.Leden);
            addMonth(chbUnor, cRDTimer.MesiceEnum.Unor);
            addMonth(chbBrezen, cRDTimer.MesiceEnum.Brezen);
            addMonth(chbDuben, cRDTimer.MesiceEnum.Duben);
            addMonth(chbKveten, cRDTimer.MesiceEnum.Kveten);
            addMonth(chbCerven, cRDTimer.MesiceEnum.Cerven);
            addMonth(chbCervenec, cRDTimer.MesiceEnum.Cervenec);
            addMonth(chbSrpen, cRDTimer.MesiceEnum.Srpen);
            addMonth(chbZari, cRDTimer.MesiceEnum.Zari);
            addMonth(chbRijen, cRDTimer.MesiceEnum.Rijen);
            addMonth(chbListopad, cRDTimer.MesiceEnum.Listopad);
            addMonth(chbProsinec, cRDTimer.MesiceEnum.Prosinec);

            return (int)selectedDate;
        }
        public void SetSelectedDate(int monthsInt)
        {
            // Every box is assigned, so months absent from the value are unchecked. Bits that
            // match no month are ignored.
            cRDTimer.MesiceEnum months = (cRDTimer.MesiceEnum)monthsInt;
            chbLeden.Checked = months.HasFlag(cRDTimer.MesiceEnum.Leden);
            chbUnor.Checked = months.HasFlag(cRDTimer.MesiceEnum.Unor);
            chbBrezen.Checked = months.HasFlag(cRDTimer.MesiceEnum.Brezen);
            chbDuben.Checked = months.HasFlag(cRDTimer.MesiceEnum.Duben);
            chbKveten.Checked = months.HasFlag(cRDTimer.MesiceEnum.Kveten);
            chbCerven.Checked = months.HasFlag(cRDTimer.MesiceEnum.Cerven);
            chbCervenec.Checked = months.HasFlag(cRDTimer.MesiceEnum.Cervenec);
            chbSrpen.Checked = months.HasFlag(cRDTimer.MesiceEnum.Srpen);
            chbZari.Checked = months.HasFlag(cRDTimer.MesiceEnum.Zari);
            chbRijen.Checked = months.HasFlag(cRDTimer.MesiceEnum.Rijen);
            chbListopad.Checked = months.HasFlag(cRDTimer.MesiceEnum.Listopad);
            chbProsinec.Checked = months.HasFlag(cRDTimer.MesiceEnum.Prosinec);
        }
        public void SetDenVMesici(int day)
        {
            // Only the text is written; the day value is not stored in selectedDate.
            txtDenVMesici.Text = day.ToString();
        }

        /// <summary>
        /// Scratch accumulator shared between GetSelectedDate and addMonth, meaningful only right
        /// after GetSelectedDate.
        /// </summary>
        private cRDTimer.MesiceEnum selectedDate = (cRDTimer.MesiceEnum)0;

        /// <summary>
        /// Adds the month's bit when the box is checked and never clears bits.
        /// </summary>
        void addMonth(CYVETOCheckBox checkbox, cRDTimer.MesiceEnum month)
        {
            if (checkbox.Checked)
                selectedDate |= month;
        }

        public userControlTimerMesice()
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
