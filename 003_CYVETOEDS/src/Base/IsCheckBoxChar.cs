using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using System;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Checkbox, jehoz hodnota je v databazi ulozena jako znak
    /// </summary>
    public class IsCheckBoxChar : AvCheckBox
    {

        //hodnota stavu v databazi je ve formatu Char
        private DBString unCheckedChar = "N", checkedChar = "A";

        /// <summary>
        /// Hodnota reprezentovajici naplneni Checked stavu v databazi 
        /// </summary>
        public DBString CheckedChar
        {
            get { return this.checkedChar; }
            set
            {
                // Empty is rejected because the Value setter treats empty as "no change", so an
                // empty letter could never select a state.
                if (value == null || value.IsNull || value.Length == 0)
                {
                    throw new ArgumentException("Parametr nesmí být prázdný string");
                }
                // Stored upper-cased because the Value setter upper-cases its input, so matching
                // ignores case; setting "a" stores "A".
                checkedChar = value.ToUpper();
            }
        }

        /// <summary>
        /// Hodnota reprezentovajici naplneni UnChecked stavu v databazi 
        /// </summary>
        public DBString UnCheckedChar
        {
            get { return this.unCheckedChar; }
            set
            {
                if (value == null || value.IsNull || value.Length == 0)
                {
                    throw new ArgumentException("Parametr nesmí být prázdný string");
                }
                unCheckedChar = value.ToUpper();
            }
        }

        /// <summary>
        /// Vysledna hodnota zaskrtku pri Getu vraci Value 
        /// pri Setu prijima Checked a UncheckedChar 
        /// </summary>
        public DBString Value
        {
            get { return this.Checked ? checkedChar : unCheckedChar; }
            set
            {
                // Null or empty input leaves Checked as it is rather than clearing it.
                if (value == null || value.IsNull || value.Length == 0)
                {
                    return;
                }
                else if (checkedChar.Equals(value.ToUpper()))
                {
                    this.Checked = true;
                }
                else if (unCheckedChar.Equals(value.ToUpper()))
                {
                    this.Checked = false;
                }
                else
                {
                    // Any letter other than the two configured ones throws; with the defaults
                    // "A"/"N", a value of "X" fails.
                    throw new ArgumentException("Parametr neodpovídá hodnotě CheckedChar ani UnCheckedChar");
                }
            }
        }

        /// <summary>
        /// Textova hodnota zaskrtku, shodna s Value
        /// </summary>
        public DBString Text
        { 
            get { return Value; }
            set{ Value = value; }
        }
    }
}
