/*
 * A date entry box built on CYVETOTextBoxDropDown. The text box uses a date-only mask, and a
 * calendar button opens a fixed 192x193 datePicker popup whose Today and Clear buttons set or
 * empty the date. Each text change runs vyplnPriTextChanged, which parses the text with a fixed
 * culture and gives today's date the current server time. When the result differs from Datum, it
 * stores it through Fill and raises CYVETODateChanged, flagged when the change came from the
 * calendar, and DateChanged. Leaving the box completes partial input such as a missing year and
 * warns once about dates before 1.1.1753.
 */
namespace CYVETO.XAMLControls.Basic {
    using System;
    using System.Globalization;
    using CYVETO.CYVETOFramework;
    using AP = CYVETO.Prizpusobeni.CYVETOAplication;
    using CYVETO.XAMLControls.Utils;
    using CYVETO.Sys.XamlPrizpusobeni;
    /// <summary>
    /// Class <c>CYVETOTextBoxDate</c>
    /// Datový komponent
    /// </summary>    
    [MDAName("CYVETOBasic:CYVETOTextBoxDate")]
    [CYVETOTextBox.SSWRWGridTextBox("DateChanged", "Datum", "Text", true)]
    public class CYVETOTextBoxDate : CYVETOTextBoxDropDown {
        /// <summary>
        /// <c>datePicker</c> velikost formulare pro výběr datumu 192x193
        /// </summary>
        CYVETOButton button;
        /// <summary>
        /// Handlers receive nastavenoZKalendare, which is true when the new value was filled in
        /// from the datePicker popup.
        /// </summary>
        public delegate void CYVETODateChangedEventHandler(CYVETOTextBoxDate sender, bool nastavenoZKalendare, EventArgs e);
        public event CYVETODateChangedEventHandler CYVETODateChanged;
        public event EventHandler DateChanged;
        /// <summary>
        /// Set by Fill only while base.Fill runs, and read and cleared at the start of
        /// vyplnPriTextChanged.
        /// </summary>
        bool nastavenoZKalendare = false;

        /// <summary>
        /// Passing false ignores user overrides of the culture's date settings, so parsing does not
        /// vary with the machine's regional setup.
        /// </summary>
        static System.Globalization.CultureInfo dateFormat = new System.Globalization.CultureInfo(1029, false); //neaktualizuj podle lokálního rozhrani slovensko

        /// <summary>
        /// Once set, the 1753 warning is not shown again for this control.
        /// </summary>
        bool uzSemVaroval1753 = false;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CYVETOTextBoxDate() {
            AddButtonParameters buttonParams = new AddButtonParameters();

            buttonParams.UID = "datePickerButton";
            buttonParams.ToolTip = "Zobrazit kalendář";
            buttonParams.ButtonType = AddButtonParameters.ButtonTypeEnum.Calendar;

            buttonParams.ControlToPopupType = typeof(datePicker);

            buttonParams.IsPopupSizable = true;
            buttonParams.DefaultPopupWidth = 192;
            buttonParams.DefaultPopupHeight = 193;
            // The later false wins, so the popup keeps the 192x193 size.
            buttonParams.IsPopupSizable = false;

            button = AddButton(buttonParams);
            button.IsTabStop = false;

            ((datePicker)buttonParams.ControlToPopup).MonthCalendar.BtnDnes.Click += new EventHandler(btnDnes_Click);
            ((datePicker)buttonParams.ControlToPopup).MonthCalendar.BtnSmazat.Click += new EventHandler(btnSmazat_Click);
        }

        void btnSmazat_Click(object sender, EventArgs e)
        {
            this.Text = "";
            ClosePopup();
        }

        void btnDnes_Click(object sender, EventArgs e)
        {
            // With DorovnavatDnesek the current server date and time is set, otherwise the server
            // date at midnight; the popup closes either way.
            if(this.DorovnavatDnesek)
                this.Datum = Enviroment.ServerInfo.Now;
            else
                this.Datum = Enviroment.ServerInfo.Now.Date;

            ClosePopup();
        }

        /// <summary>
        /// Override: Sirka textového pole 120 px
        /// </summary>
        protected override double getDefaultWidth()
        {
            return 120;
        }

        /// <summary>
        /// Standardní popisek pro tento komponent
        /// </summary>
        public override string VratPopisProAnalytiky()
        {
            string html = "<ul>";
            html += "<li>možnost vložit datum</li>";
            html += "<li>implicitně prázdná</li>";
            // States whether the field is mandatory; DocUpresneniPopisu is added as a last item
            // only when it is not empty.
            if (Povinne)
                html += "<li>položka je povinná</li>";
            else
                html += "<li>položka není povinná</li>";
            if (!string.IsNullOrEmpty(DocUpresneniPopisu))
                html += string.Format("<li class='DocUpresneniPopisu'>{0}</li>", DocUpresneniPopisu);
            html += "</ul>";
            return html;
        }

        /// <summary>
        /// Override: textbox, ve kterém se provádí pouze datová maska
        /// </summary>
        protected override void CreateTxtZaklad()
        {
            base.CreateTxtZaklad();

            // The mask is switched to date-only once the base box exists, and the lost-focus hook
            // is added so partial dates get completed.
            Mask.MaskType = MaskParams.MaskTypeEnum.DateOnly;
            this.txtZaklad.CYVETOLostFocus += new EventHandler(txtZaklad_CYVETOLostFocus);
        }

        protected override void vyplnPriTextChanged()
        {
            // The flag is read and reset first, so a later change in the same control is not
            // attributed to the calendar.
            bool naplnenoZKalendare = nastavenoZKalendare;
            nastavenoZKalendare = false;
            // Starting from the current Datum means that incomplete or invalid text leaves the
            // value unchanged and raises nothing.
            DBDateTime nastaveneDatum = Datum;
            DateTime datum = DateTime.MinValue;

            // An empty mask leaves datum at MinValue and yields a null date; a valid date is
            // parsed with the warning shown only when the box lacks focus, so warnings do not
            // interrupt typing.
            if (IsMaskBoxEmpty() || jeDatumVPoradku(out datum, !txtZaklad.IsFocused))
            {
                if (datum == DateTime.MinValue)
                {
                    nastaveneDatum = (DBDateTime)null;
                }
                else
                {
                    nastaveneDatum = doplnCasDoDnesnihoData(datum);
                }
            }

            // Nullness is compared before the values, so a change from null to a date, or back,
            // counts as a change.
            CYVETOFramework.DBBool isChanged = (nastaveneDatum.IsNull != this.Datum.IsNull) || (nastaveneDatum != this.Datum);
            if (isChanged)
            {
                Fill(txtZaklad.Text, nastaveneDatum, null);

                if (CYVETODateChanged != null)
                {
                    CYVETODateChanged(this, naplnenoZKalendare, new EventArgs());
                }
                if (DateChanged != null)
                {
                    DateChanged(this, null);
                }
            }
        }

        public override void Fill(string selectedText, object selectedValue, object flags)
        {
            try
            {
                // The flag is raised only while base.Fill runs, so text-changed handling triggered
                // by it can report the change as coming from the calendar; finally clears it even
                // if base.Fill throws.
                this.nastavenoZKalendare = flags != null && flags is datePicker;
                base.Fill(selectedText, selectedValue, flags);
            }
            finally { this.nastavenoZKalendare = false; }
        }

        private DBDateTime doplnCasDoDnesnihoData(DBDateTime _datum)
        {
            DBDateTime datum = _datum;

            if (this.DorovnavatDnesek && !datum.IsNull)
            {
                // Example: with the server clock at 14:30, today's date at exactly midnight
                // becomes today 14:30; any other date, or today with a nonzero time, is returned
                // unchanged.
                if (datum.ToDateTime().Date == Enviroment.ServerInfo.Now.Date && datum.ToDateTime().TimeOfDay.TotalMilliseconds == 0)
                {
                    datum = Enviroment.ServerInfo.Now;
                }
            }

            return datum;
        }

        void txtZaklad_CYVETOLostFocus(object sender, EventArgs e)
        {
            // Completion runs only when the text contains a dot and differs from the blank mask;
            // validation with a warning always follows.
            if (txtZaklad != null && this.Text != null && this.Text.IndexOf(".") > -1 && this.Text != Mask.GetBlankMask())
                doplNeuplneDatum();
            jeDatumVPoradku(true);
        }

        private void doplNeuplneDatum()
        {
            // Relies on the mask giving at least three dot-separated parts: day, month and year.
            string[] s = txtZaklad.Text.Split('.');
            // If none of the three parts holds a number, the box is reset to the blank mask.
            if (getIntFromText(s[0]) != -1 || getIntFromText(s[1]) != -1 || getIntFromText(s[2]) != -1)
            {
                int cislo = getIntFromText(s[2]);
                s[2] = cislo.ToString();

                // A missing year becomes the current server year.
                if (cislo == -1 || cislo < 0) //nechceme rok
                    s[2] = Enviroment.ServerInfo.Now.Year.ToString();
                // Two-digit years pivot at 70: 0-9 become 200n, 10-69 become 20nn and 70-99 become
                // 19nn, so 5 gives 2005, 24 gives 2024 and 85 gives 1985.
                if (cislo >= 0 && cislo <= 99)
                {
                    if (cislo < 70)
                    {
                        if (cislo < 10)
                            s[2] = "200" + cislo.ToString();
                        else
                            s[2] = "20" + cislo.ToString();
                    }
                    else
                        s[2] = "19" + cislo.ToString();
                }

                cislo = getIntFromText(s[1]);
                s[1] = cislo.ToString();
                // A missing month becomes the current month; 0 becomes 1 and anything above 12
                // becomes 12.
                if (cislo == -1 || cislo < 0)
                    s[1] = Enviroment.ServerInfo.Now.Month.ToString();
                if (cislo == 0)
                    s[1] = "1";
                if (cislo > 12)
                    s[1] = "12";

                cislo = getIntFromText(s[0]);
                s[0] = cislo.ToString();
                // The day is at least 1, so a missing day becomes 1, and it is capped to the
                // month's length below.
                if (cislo < 1) s[0] = "1";
                if (s[1] == "1" || s[1] == "3" || s[1] == "5" || s[1] == "7" || s[1] == "8" || s[1] == "10" || s[1] == "12")
                {
                    if (cislo > 31)
                    {
                        s[0] = "31";
                    }
                }
                else if (s[1] == "2")
                {
                    // February uses the completed year: 31.2.23 becomes 28.02.2023 and 30.2.24
                    // becomes 29.02.2024.
                    if (DateTime.IsLeapYear(Convert.ToInt32(s[2])))
                    {
                        if (cislo > 29)
                        {
                            s[0] = "29";
                        }
                    }
                    else
                    {
                        if (cislo > 28)
                        {
                            s[0] = "28";
                        }
                    }
                }
                else
                {
                    if (cislo > 30)
                    {
                        s[0] = "30";
                    }
                }

                // Day and month are padded to two digits and a three-digit year to four, so
                // 5.3.199 becomes 05.03.0199, which validation then rejects as before 1753.
                if (s[0].Length == 1)
                    s[0] = "0" + s[0];
                if (s[1].Length == 1)
                    s[1] = "0" + s[1];
                if (s[2].Length == 3)
                    s[2] = "0" + s[2];
                txtZaklad.Text = s[0] + "." + s[1] + "." + s[2];
            }
            else
            {
                txtZaklad.Text = Mask.GetBlankMask();
            }
        }

        protected int getIntFromText(string text)
        {
            int returnValue = -1;

            // Mask placeholder characters are removed first, so a part with digits among
            // placeholders reads as those digits, and a part with only placeholders reads as -1.
            text = text.Replace(Mask.ZnakProMasku.ToString(), "");
            // A failed TryParse sets returnValue to 0, so it is reset to -1.
            if (!int.TryParse(text, out returnValue))
                returnValue = -1;

            return returnValue;
        }

        /// <summary>
        /// Je zadané datum ve správném formátu - pokud vyhodHlasku je true, tak se hláška zobrazí jen jednou.
        /// </summary>
        private bool jeDatumVPoradku(bool vyhodHlasku)
        {
            DateTime v = DateTime.MinValue;
            return jeDatumVPoradku(out v, vyhodHlasku);
        }

        private bool dorovnavatDnesek = true;

        /// <summary>
        /// Při nastavení dne na dnešní se dorovná časová složka na aktuální čas dle serveru.
        /// Default is true
        /// </summary>
        public bool DorovnavatDnesek
        {
            get { return this.dorovnavatDnesek; }
            set { this.dorovnavatDnesek = value; }
        }

        /// <summary>
        /// Returns true for an existing box with empty text, leaving v at MinValue; returns false
        /// when any placeholder character remains, when parsing fails, or when the date is before
        /// 1.1.1753.
        /// </summary>
        private bool jeDatumVPoradku(out DateTime v, bool vyhodHlasku)
        {
            v = DateTime.MinValue;
            bool isInOrder = (this.txtZaklad != null);

            if (this.txtZaklad != null && (!string.IsNullOrEmpty(txtZaklad.Text)))
            {
                try
                {
                    if (txtZaklad.Text.IndexOf(Mask.ZnakProMasku) == -1)
                    {
                        v = DateTime.Parse(txtZaklad.Text, dateFormat);
                    }
                    else
                    {
                        isInOrder = false;
                    }

                    if (isInOrder && v < new DateTime(1753, 1, 1))
                    {
                        isInOrder = false;
                        
                        // The warning needs vyhodHlasku, no earlier warning, and a date other than
                        // DBDateTime.AccessDeny's date; the flag is set whenever vyhodHlasku is
                        // true, even when that date suppressed the message.
                        if(!uzSemVaroval1753)
                            if (vyhodHlasku && v != DBDateTime.AccessDeny.Date)
                                AP.MessageBox.Show("Není možné zadat datum nižší než 1.1.1753. Takovou hodnotu nelze uložit.");

                        if (vyhodHlasku)
                            uzSemVaroval1753 = true;
                    }

                    // Today's date gets the current server time here, so doplnCasDoDnesnihoData
                    // later finds a nonzero time and leaves it as it is.
                    if (dorovnavatDnesek && v.Date == Enviroment.ServerInfo.Now.Date)
                        v = Enviroment.ServerInfo.Now;
                }
                catch
                {
                        isInOrder = false;
                }
            }

            return isInOrder;
        }

        /// <summary>
        /// Datum v komponentu
        /// </summary>

        public DBDateTime Datum
        {
            get
            {
                DBDateTime datum = (DBDateTime)null;

                // A null selectedValue reads as a null DBDateTime; anything else is cast, so
                // selectedValue must hold a DBDateTime.
                if (selectedValue != null)
                    datum = (DBDateTime)selectedValue;

                return datum;
            }
            set
            {
                string text = null;
                // A null date fills null text; otherwise the short date format is used.
                if (!value.IsNull)
                    text = value.ToDateTime().CYVETOToShortDateString(true);

                Fill(text, value, null);
            }
        }

        public override bool IsValid
        {
            get
            {
                // Validation shows the 1753 warning if it has not been shown yet.
                return jeDatumVPoradku(true);
            }
        }

        /// <summary>
        /// Nastav si nahodnou hodnotu
        /// </summary>
        public override bool NastavSiNahodnouHodnotu()
        {
            bool nastaveno = false;

            // The value set is the current server time, and only when allowed, writable and
            // enabled; the result tells whether it was set.
            if (!this.NenastavovatNahodnouHodnotu && !ReadOnly && Enabled)
            {
                this.Datum = Enviroment.ServerInfo.Now;
                nastaveno = true;
            }

            return nastaveno;
        }

        /// <summary>
        /// Tato část Komponentu jde jen číst (popř. lze i kopírovat)
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
                // The calendar button follows, so a read-only box cannot change its date through
                // the popup.
                button.Enabled = !value;
            }
        }

        public override bool Roztahovat
        {
            get
            {
                // Always false, whatever the base returns.
                return false;
            }
        }

        public override void CYVETODispose()
        {
            // Each subscriber of both events is removed before the base dispose runs.
            if (DateChanged != null)
            {
                foreach (Delegate d in DateChanged.GetInvocationList())
                {
                    DateChanged -= (EventHandler)d;
                }
            }
            if (CYVETODateChanged != null)
            {
                foreach (Delegate d in CYVETODateChanged.GetInvocationList())
                {
                    CYVETODateChanged -= (CYVETODateChangedEventHandler)d;
                }
            }
            base.CYVETODispose();
        }
    }
}
