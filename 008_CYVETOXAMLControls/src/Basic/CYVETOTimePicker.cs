/*
 * Time-of-day picker that wraps one AbsTimeBox, which the constructor also hands to the base class
 * as the control to validate. Value and Cas expose the same time as a DateTime or a DBDateTime,
 * built by adding SelectedTime to Enviroment.DefaultDateForTimeComponent. Both map an empty box to
 * their own empty value.
 */
using System;
using System.Windows.Controls;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Basic
{
    [MDANameAttribute("CYVETOBasic:CYVETOTimePicker")]
    public class CYVETOTimePicker : IsValidBaseControl, ISecurityWinControl
    {
        AbsTimeBox timeBox = null;
        public CYVETOTimePicker()
        {
            timeBox = new AbsTimeBox();
            this.KontrolkaKValidaci = timeBox;
        }

        public TimeSpan SelectedTime
        {
            get
            {
                return timeBox.SelectedTime;
            }
            set
            {
                timeBox.SelectedTime = value;
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for an empty box in both directions. Any other value keeps only
        /// its time of day, so a date assigned here comes back as the default date on read.
        /// </summary>
        public DateTime Value
        {
            get
            {
                DateTime retVal = DateTime.MinValue;
                if (!timeBox.IsNull)
                {
                    retVal = Enviroment.DefaultDateForTimeComponent.Add(SelectedTime);
                }
                return retVal;

            }
            set
            {
                if (value == DateTime.MinValue)
                {
                    if (!timeBox.IsNull)
                    {
                        timeBox.IsNull = true;
                    }
                    timeBox.SetTimePickerNull();
                }
                else
                {
                    // The box is marked non-null and switched to value mode before SelectedTime is
                    // assigned.
                    if (timeBox.IsNull)
                    {
                        timeBox.IsNull = false;
                    }
                    timeBox.SetTimePickerValue();
                    SelectedTime = value.TimeOfDay;
                }
            }
        }

        /// <summary>
        /// An empty box reads back as a DBDateTime cast from a null string. Unlike Value, this
        /// setter does not assign timeBox.IsNull itself; it only calls SetTimePickerValue or
        /// SetTimePickerNull.
        /// </summary>
        public DBDateTime Cas
        {
            get
            {
                DBDateTime retVal = (DBDateTime)(string)null;
                if (!timeBox.IsNull)
                {
                    retVal = (DBDateTime)Enviroment.DefaultDateForTimeComponent.Add(SelectedTime);
                }
                return retVal;

            }
            set
            {
                if (!value.IsNull)
                {
                    timeBox.SetTimePickerValue();
                    SelectedTime = value.ToDateTime().TimeOfDay;
                }
                else
                {
                    timeBox.SetTimePickerNull();
                }
            }
        }
    }
}
