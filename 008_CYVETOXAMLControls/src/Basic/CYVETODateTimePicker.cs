/*
 * Combines a date text box and a time box into one control whose DatumCas value is the date with
 * the selected time of day added. A change event from either child is forwarded as
 * CYVETODatumACasChanged. The attribute on the class names that event and the DatumCas property.
 */
using System;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// The date part comes from the date box and the time part from the time box, and a change in
    /// either one raises CYVETODatumACasChanged.
    /// </summary>
    [CYVETOTextBox.SSWRWGridTextBoxAttribute("CYVETODatumACasChanged", "DatumCas", "DatumCas", true)]
    [MDANameAttribute("CYVETOBasic:CYVETODateTimePicker")]
    public class CYVETODateTimePicker : IsValidBaseControl
    {
        event EventHandler datumACasChanged;

        public event EventHandler CYVETODatumACasChanged
        {
            add { datumACasChanged += value; }
            remove { datumACasChanged -= value; }
        }

        CYVETOTextBoxDate textBoxDate = null;
        AbsTimeBox timePicker = null;

        public CYVETODateTimePicker()
        {
            this.Width = 220;

            textBoxDate = new CYVETOTextBoxDate();
            timePicker = new AbsTimeBox();

            // The time box is added with index 1 and the date box with addControlToGrid's default
            // index.
            addControlToGrid(textBoxDate);
            addControlToGrid(timePicker, 1);

            textBoxDate.DateChanged +=new EventHandler(CYVETODateTimePicker_DateChanged);
            timePicker.SelectedTimeChanged += new TimeSelectedChangedEventHandler(timePicker_SelectedTimeChanged);
        }

        public DBDateTime DatumCas
        {
            get
            {
                DBDateTime dt = null;
                // An empty date yields a null reference whatever the time box shows. Otherwise
                // only the date part is kept and SelectedTime is added, so a date with 08:15 in
                // the time box gives that day at 08:15.
                if (!textBoxDate.Datum.IsNull)
                {
                    DateTime datum = (DateTime)textBoxDate.Datum;
                    datum = datum.Date;
                    dt = datum.Add(timePicker.SelectedTime);
                }
                return dt;
            }
            set
            {
                if (!value.IsNull)
                {
                    //musi se přednastavit čas
                    timePicker.SetTimePickerValue();
                    timePicker.SelectedTime = value.ToDateTime().TimeOfDay;
                    textBoxDate.Datum = value;
                }
                else
                {
                    // A null value resets the time box to midnight, the time of day of
                    // DateTime.MinValue, before the date is cleared.
                    timePicker.SelectedTime = DateTime.MinValue.TimeOfDay;
                    textBoxDate.Datum = value;
                }
            }
        }

        void timePicker_SelectedTimeChanged(object sender, TimeSelectedChangedRoutedEventArgs e)
        {
            změnaVybranehoDataNeboCasu();
        }

        void CYVETODateTimePicker_DateChanged(object sender, EventArgs e)
        {
            změnaVybranehoDataNeboCasu();
        }

        private void změnaVybranehoDataNeboCasu()
        {
            // Raised only when a handler is attached; the sender is this control and the event
            // arguments are null, so handlers must not read them.
            if (datumACasChanged != null)
            {
                datumACasChanged(this, null);
            }
        }
    }
}
