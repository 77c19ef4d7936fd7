using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Basic
{
	/// <summary>
	/// Prvek pro výběr času s podporou prázdné hodnoty.
	/// </summary>
	public class AvAbsTimeBox : DateTimePicker
	{
		/// <summary>
		/// Format and custom format saved on entering the empty state and put back when a real time
		/// is set again.
		/// </summary>
		private DateTimePickerFormat oldFormat = DateTimePickerFormat.Time;
		private string oldCustomFormat=null;
		/// <summary>
		/// True while the box shows no value; the Value property then reports DateTime.MinValue.
		/// </summary>
		private bool bIsNull=false;

		public AvAbsTimeBox()
		{
			initPrvku();
		}

        private void initPrvku()
		{
			this.Format = DateTimePickerFormat.Time;
			// Goes through the hiding Value property, so the box starts with a real time, not
			// empty.
			Value = Enviroment.DefaultDateForTimeComponent;

			// Up/down spinner instead of a calendar, because only the time part is edited.
			this.ShowUpDown = true;
			this.Width = 70;
		}



        /// <summary>
        /// Property pro nastavení a zjištění času bez data.
        /// </summary>
        /// <remarks>
        /// Čas se přidává k pevnému výchozímu datu.
        /// Proto<b> tato property neserializuje datum</b>
        ///
        /// </remarks>

        public System.TimeSpan SelectedTime
        {
            get
            {
                // When the box is empty Value is DateTime.MinValue, so this returns a zero
                // TimeSpan.
                return Value.TimeOfDay;
            }

            set
            {
              // The time is put on the fixed default date, e.g. 14:30 becomes that date at 14:30,
              // so only the time part varies.
              DateTime d =Enviroment.DefaultDateForTimeComponent;
              d = d.Date;
              Value = d.Add(value);
            }
        }



         /// <remarks>
         /// Pokud se nastaví čas na CYVETO.CYVETOFramework.DBDateTime.Null
         /// vrací <b>Cas</b> vrací <b>CYVETO.CYVETOFramework.DBDateTime.Null</b>.
         /// Pokud se nastaví tato property na
         /// reálné datum vrací se čas s datem nastaveným tak, aby interní
         /// hodnota vrácená helpem Value byla serializovatelná.
         /// </remarks>
        public CYVETOFramework.DBDateTime Cas
        {
            get
            {
                // Starts as the null DBDateTime, which is what an empty box returns.
                DBDateTime ret = (DBDateTime)(string)null;

                // DateTime.MinValue marks the empty state, see Value.
                if (Value != DateTime.MinValue)
                {
                    DateTime r = Enviroment.DefaultDateForTimeComponent;
                    // Only the time of day is kept; the date always comes from the default date.
                    ret = (DBDateTime)r.Add(this.Value.TimeOfDay);
                }


                return ret;
            }
            set
            {
                // A null value empties the box by setting the MinValue marker; any other value is
                // stored with its own date.
                if (!value.IsNull)
                    Value =  value.ToDateTime();
                else //pokud je null
                    Value = System.DateTime.MinValue;


            }

        }


        /// <summary>
        /// Hides DateTimePicker.Value, so the empty handling only applies when called through this
        /// type, not through a DateTimePicker reference.
        /// </summary>
        public new DateTime Value
        {
            set
            {
                // DateTime.MinValue is the empty marker; the base value is left as it was and only
                // the display is blanked.
                if (value == System.DateTime.MinValue)
                {
                    // The format is saved only on the first change to empty; saving again would
                    // store the blank custom format and lose the real one.
                    if (bIsNull == false)
                    {
                    oldFormat= this.Format;
                    oldCustomFormat = this.CustomFormat;
                    }
                    bIsNull=true;
                    this.Format = DateTimePickerFormat.Custom;
                    // A single space as custom format makes the picker show nothing.
                    this.CustomFormat = " ";
                }
                else
                {
                    // Leaving the empty state puts back the saved format before the new value is
                    // shown.
                    if (bIsNull)
                    {
                    Format = oldFormat;
                    CustomFormat = oldCustomFormat;
                    bIsNull = false;
                    }
                    base.Value = value;
                }
            }
            get
            {
                // While empty, the stale base value is hidden behind the MinValue marker.
                if (bIsNull)
                    return System.DateTime.MinValue;
                else
                    return base.Value;

            }
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            // The saved format is restored only when no mouse button is held as the dropdown
            // closes; base.Value is not touched, so the last real time appears again.
            if (Control.MouseButtons==MouseButtons.None)
            {
                if (bIsNull)
                {
                    Format = oldFormat;
                    CustomFormat = oldCustomFormat;
                    bIsNull = false;
                }
            }
            base.OnCloseUp (eventargs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown (e);
            // Delete empties the box.
            if (e.KeyCode == Keys.Delete)
            {

                this.Value = System.DateTime.MinValue;

            }else
            {
             // Any other key writes the current time back on the default date; going through Value
             // also leaves the empty state and restores the format.
             DateTime t =Enviroment.DefaultDateForTimeComponent;
             Value = t.Add(Value.TimeOfDay); //set time-format mod kvuli zmene casu

            }
        }



    }
}
