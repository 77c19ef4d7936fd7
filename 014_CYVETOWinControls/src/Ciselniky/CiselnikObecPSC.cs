/*
 * Edits a postal code and a municipality either through the lookup cisPSC or through the two plain
 * text boxes txtPSC and txtObec, and the flag showCiselnik chooses between them. That flag decides
 * which controls are visible, which carry the required marker, and which control SelectedPSC and
 * SelectedObec read and write, so ShowCiselnik should be set before those values are relied on.
 * NastavPSCAObec tries to find the pair in the lookup's loaded table and selects the matching row
 * by its id; if nothing matches or no data is loaded, it assigns the values directly. A key change
 * in the lookup is raised again as PSCChanged, with the lookup's current data row as sender.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{

    [MDAName("CYVETOCustom:CiselnikObecPSC")]
    public partial class CiselnikObecPSC : AvFormBasedOnUserControl
    {
        #region Eventy

        /// <summary>
        /// Handler signature for PSCChanged: key is the new lookup key, and sender is the lookup's
        /// current data row, not this control.
        /// </summary>
        public delegate void PSCChangedHandler(object sender,string key);

        /// <summary>
        /// Backing delegate for PSCChanged; it stays null until a handler is added.
        /// </summary>
        PSCChangedHandler PSCChangedEvent; 

        public event PSCChangedHandler PSCChanged
        {
            add
            {
                // Adds the handler without a lock: the snapshot is combined with value, and
                // CompareExchange stores the result only if the field still holds that snapshot;
                // if another thread changed it in between, the loop retries with the value it
                // found.
                PSCChangedHandler oldHandler;
                PSCChangedHandler assumedHandler = PSCChangedEvent;
                do
                {
                    oldHandler = assumedHandler;
                    PSCChangedHandler newHandler = oldHandler + value;
                    assumedHandler = System.Threading.Interlocked.CompareExchange
                        <PSCChangedHandler>
                        (ref PSCChangedEvent, newHandler, oldHandler);
                } while ((object)assumedHandler != (object)oldHandler);
            }
            remove
            {
                // Removal uses the same retry loop; removing a handler that was never added leaves
                // the delegate as it was.
                PSCChangedHandler oldHandler;
                PSCChangedHandler assumedHandler = PSCChangedEvent;
                do
                {
                    oldHandler = assumedHandler;
                    PSCChangedHandler newHandler = oldHandler - value;
                    assumedHandler = System.Threading.Interlocked.CompareExchange
                        <PSCChangedHandler>
                        (ref PSCChangedEvent, newHandler, oldHandler);
                } while ((object)assumedHandler != (object)oldHandler);
            }
        }

        protected virtual void OnPSCChanged(object sender,string key)
        {
            // Does nothing while no handler is attached.
            if (PSCChangedEvent != null) PSCChangedEvent(sender, key);
        }

        #endregion Eventy

        #region Metody

        public override void OdstranSiObjekty()
        {
            base.OdstranSiObjekty();
        }


	    #endregion

        #region Zacatek
	    
        public CiselnikObecPSC()
        {
            try
            {
                // After designer setup the lookup is switched to masked input of exactly five
                // digits; MaxLength 5 here replaces the designer's 32767, and any exception during
                // setup is swallowed.
                InitializeComponent();
                // Key changes in the lookup are forwarded as PSCChanged through
                // cisPSC_AfterKeyChangeEvent.
                cisPSC.AfterKeyChangeEvent += new KeyChangeEventHandler(cisPSC_AfterKeyChangeEvent);
                cisPSC.UseMaskBox = true;
                cisPSC.MaskType = AvCiselnik.MaskTypes.Regular;
                cisPSC.MaxLength = 5;
                cisPSC.EditMask = @"[0-9]{5}";
                
            }
            catch { }
        }

        public void NastavAktual(bool Aktual)
        {
            cisPSC.Aktual = Aktual;
        }

        #endregion

        #region Properties

        /// <summary>
        /// vraci nebo nastavuje psc
        /// </summary>
        public string SelectedPSC
        {
            get
            {
                // In lookup mode the code is the lookup's display text; in text mode it is the
                // content of txtPSC.
                return (showCiselnik ? cisPSC.Display : txtPSC.Text.ToString());
            }
            set
            {
                // In lookup mode null clears the selection through Key, and any other value goes
                // to Display; in text mode the value goes to txtPSC unchanged.
                if (showCiselnik)
                {
                    if (value == null) cisPSC.Key = null;
                    else cisPSC.Display = value;
                }
                else txtPSC.Text = value;
            }
        }

        /// <summary>
        /// vraci nebo nastavuje mesto
        /// </summary>
        public string SelectedObec
        {
            get
            {
                // In lookup mode the municipality is the selected row's detail text, so it changes
                // together with the PSC choice.
                return (showCiselnik ? cisPSC.DisplayDetail : txtObec.Text.ToString());
            }
            set
            {
                // je-li showCiselnik = true, neni mozne pouze menit hodnotu
                if (!showCiselnik) txtObec.Text = value;
            }
        }

        public void NastavPSCAObec(string psc, string obec)
        {
            // Overload that always tries the lookup match first.
            NastavPSCAObec(psc, obec, true);
        }

        /// <summary>
        /// CYVETO-3985 ignoruje pripadna cisla na konci retezce (@Param3)
        /// </summary>
        /// <param name="psc"></param>
        /// <param name="obec"></param>
        /// <param name="isDefaultStat"></param>
        public void NastavPSCAObec(string psc, string obec, bool isDefaultStat)
        {
            // Both inputs are trimmed so the comparison ignores surrounding spaces; null values
            // pass through unchanged.
            if (psc != null)
                psc = psc.Trim();
            if (obec != null)
                obec = obec.Trim();

            if (!isDefaultStat)
            {
                // Obec is assigned before PSC; in lookup mode the SelectedObec setter ignores the
                // value.
                SelectedObec = obec;
                SelectedPSC = psc;
            }
            else
            {

                // Matching needs lookup data that is already loaded; otherwise the else branch
                // assigns the values directly.
                if (cisPSC != null && cisPSC.CurrentDataView != null)
                {
                    // Four spellings are tried: with and without a space after the comma, each
                    // with the full name and with a trailing space-and-digit removed; psc "11000"
                    // and obec "Praha 1" give "11000,Praha 1", "11000, Praha 1", "11000,Praha" and
                    // "11000, Praha".
                    String pscObec1 = psc + "," + obec;
                    String pscObec2 = psc + ", " + obec;
                    String pscObec3 = psc + "," + odrizniCisliciNaKonci(obec);
                    String pscObec4 = psc + ", " + odrizniCisliciNaKonci(obec);
                    // Single quotes are doubled so that a name containing an apostrophe stays
                    // inside its literal in the DataTable filter expression.
                    string filter = String.Format(" pscObecVzdy in ('{0}','{1}','{2}','{3}') ",
                        pscObec1.Replace("'", "''"), pscObec2.Replace("'", "''"),
                        pscObec3.Replace("'", "''"), pscObec4.Replace("'", "''"));
                    // When several rows match, the sort decides which one wins (deleted ascending,
                    // then platnost descending), and only rows[0] is used.
                    DataRow[] rows = cisPSC.CurrentDataView.Table.Select(filter, "deleted ASC, platnost DESC");
                    if (rows != null && rows.Length > 0)
                    {
                        // The row is selected through its id column, converted to text.
                        cisPSC.Key = rows[0]["id"].ToString();
                    }
                    else
                    {
                        // No row matched, so the values are assigned directly, as in the branch
                        // without loaded data.
                        SelectedObec = obec;
                        SelectedPSC = psc;
                    }
                }
                else
                {
                    SelectedObec = obec;
                    SelectedPSC = psc;
                }
            }
        }

        private string odrizniCisliciNaKonci(string strVstup)
        {
            // Removes one trailing space followed by a single digit from 1 to 9. Null, empty or
            // shorter-than-3 strings come back unchanged. "Praha 1" becomes "Praha", but "Praha
            // 10" stays as it is because its second-to-last character is '1', and "Brno 0" stays
            // because 0 is outside the range.
            string retezecBezCisel = strVstup;
            if (string.IsNullOrEmpty(strVstup) || strVstup.Length < 3)
            {

            }
            else
            {
                // na dany moment reseno pouze tak, ze odrizneme 
                // na konci posledni znak a pokud "pred" nim je mezera
                // a nasledne pokud tento znak je neco jako 1-9

                // cili delame pokud jsou na konci <mezera><1-9>
                string prvniZnakzKonce = strVstup.Substring(strVstup.Length - 1, 1);
                string druhyZnakzKonce = strVstup.Substring(strVstup.Length - 2, 1);
                if ((druhyZnakzKonce == " ") && ((prvniZnakzKonce[0] >= '1') && (prvniZnakzKonce[0] <= '9')))
                {
                    retezecBezCisel = strVstup.Substring(0, strVstup.Length - 2);
                }
            }
            return retezecBezCisel;
        }

        [DefaultValue(true)]
        public bool FillTextPSC
        {
            get
            {
                return fillTextPSC;
            }
            set
            {
                // FillTextPSC and FillTextObec both write the same cisPSC.FillText, so whichever
                // is set last decides; each getter still returns its own field.
                fillTextPSC = value;
                cisPSC.FillText = fillTextPSC;
            }
        }

        [DefaultValue(true)]
        public bool FillTextObec
        {
            get
            {
                return fillTextObec;
            }
            set
            {
                fillTextObec = value;
                cisPSC.FillText = fillTextObec;
            }
        }
        #endregion //Properties

        #region Atributy 
        private bool fillTextPSC;
        private bool fillTextObec;
        private bool povinnePSC;

        [DefaultValue(true)] 
        public bool PovinnePSC
        {
            get
            {
                return povinnePSC;
            }
            set
            {
                // The flag is kept in povinnePSC so that ShowCiselnik can apply it again when the
                // mode changes; only the control active in the current mode is marked required,
                // and the other is cleared.
                povinnePSC = value;
                if (showCiselnik)
                {
                    cisPSC.Povinne = povinnePSC;
                    txtPSC.Povinne = false;
                }
                else
                {
                    txtPSC.Povinne = povinnePSC;
                    cisPSC.Povinne = false;
                }
            }
        }

        private bool povinneObec;

        [DefaultValue(true)]
        public bool PovinneObec
        {
            get
            {
                return povinneObec;
            }
            set
            {
                // In lookup mode there is no separate municipality input, so the flag takes effect
                // on txtObec only in text mode; ShowCiselnik applies it again later.
                povinneObec = value;
                if (showCiselnik)
                {
                    txtObec.Povinne = false;
                }
                else
                {
                    txtObec.Povinne = povinneObec;
                }
            }
        }

        /// <summary>
        /// Text mode is the default, but until ShowCiselnik is assigned the designer's visibility
        /// stands: lookup shown, text boxes hidden.
        /// </summary>
        private bool showCiselnik = false;
        public bool ShowCiselnik
        {
            get
            {
                return showCiselnik;
            }
            set
            {
                // Applies the stored required flags to the controls of the chosen mode and clears
                // them on the others, then swaps visibility; cisPSC and txtPSC share one position,
                // so only one of them is shown.
                showCiselnik = value;
                if (showCiselnik)
                {
                    cisPSC.Povinne = povinnePSC;
                    txtObec.Povinne = false;
                    txtPSC.Povinne = false;
                }
                else
                {
                    txtObec.Povinne = povinneObec;
                    txtPSC.Povinne = povinnePSC;
                    cisPSC.Povinne = false;
                }

                cisPSC.Visible = showCiselnik;
                txtPSC.Visible = !showCiselnik;
                txtObec.Visible = !showCiselnik;
            }
        }
        #endregion

        #region Event
        private void cisPSC_AfterKeyChangeEvent(object sender, string newKey)
        {
            // The lookup's current data row is passed as sender so that handlers can read its
            // other columns alongside newKey.
            OnPSCChanged(cisPSC.CurrentDataRow,newKey); 
        }

        private void ciselnikObecPSC1_RefreshButtonClick(object sender, EventArgs e)
        {
            // Reloads the lookup's data through RefreshClasic.
            cisPSC.RefreshClasic();
        }
        #endregion
    }
}
