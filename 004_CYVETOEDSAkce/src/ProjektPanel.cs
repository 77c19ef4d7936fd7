/*
 * Fills the project identification controls from a record, guards changes of project type, checks
 * the street entry, and copies the chapter key into a second picker. DR_NactiForm copies values as
 * text, and sets picker displays only for non-null values, so a null leaves that picker as it was.
 * The type-change handler looks the new key up in the picker's data and, when switching to N1 or
 * N2 from another type, asks a server proxy whether the project may be invalidated. A returned
 * message or an exception cancels the change.
 */
using System;

namespace CYVETO.EDS.Akce
{
    public partial class ProjektPanel : EDSFormPanel
    {
        /// <summary>
        /// Picker that receives the chapter key in cisKapitola_Leave while it is empty or hidden.
        /// </summary>
        protected CYVETO.EDS.Ciselniky.CiselnikKodyKa cisUcelovyPrevodProstredku;

        public void DR_NactiForm(cRidiciDokumentaceIdentifikace _cRidiciDokumentaceIdentifikace)
        {
            // Text boxes take ToString() with no null check, unlike the pickers below.
            this.txtIdentCisloEds.Text = _cRidiciDokumentaceIdentifikace.IdentifikacniCisloEDS.ToString();
            this.txtIdentCisloSf.Text = _cRidiciDokumentaceIdentifikace.IdentifikacniCisloSF.ToString();

            // Picker values are trimmed so surrounding spaces do not reach the display value.
            if (!_cRidiciDokumentaceIdentifikace.Kapitola.IsNull) this.cisKapitola.Display = _cRidiciDokumentaceIdentifikace.Kapitola.ToString().Trim();
            if (!_cRidiciDokumentaceIdentifikace.VykonovaStruktura.IsNull) this.cisVykonovaStruktura.Display = _cRidiciDokumentaceIdentifikace.VykonovaStruktura.ToString().Trim();

            this.txtNazev.Text = _cRidiciDokumentaceIdentifikace.NazevProjektu.ToString();

            if (!_cRidiciDokumentaceIdentifikace.Stredisko.IsNull) this.cisCiselnikStredisek.Display = _cRidiciDokumentaceIdentifikace.Stredisko.ToString().Trim();
            if (!_cRidiciDokumentaceIdentifikace.KodPriorityProjektu.IsNull) this.cisKodPriority.Display = _cRidiciDokumentaceIdentifikace.KodPriorityProjektu.ToString().Trim();
            
            this.txtPrioritaSpravce.Text = _cRidiciDokumentaceIdentifikace.PrioritaSpravceI.ToString();
            this.txtPrioritaSpravce2.Text = _cRidiciDokumentaceIdentifikace.PrioritaSpravceII.ToString();

            this.txtCisloEvidencni.Text = _cRidiciDokumentaceIdentifikace.RealizaceCisEvid.ToString();
            this.txtCisloOrientacni.Text = _cRidiciDokumentaceIdentifikace.RealizaceCisOri.ToString();
            this.txtCisloPopisne.Text = _cRidiciDokumentaceIdentifikace.RealizaceCisPopis.ToString();

            if(!_cRidiciDokumentaceIdentifikace.RealizacePSC.IsNull) this.ciselnikPsc.Display = _cRidiciDokumentaceIdentifikace.RealizacePSC.ToString().Trim();


            this.txtObec.Text = _cRidiciDokumentaceIdentifikace.RealizaceObec.ToString();
            this.txtDorucovaciPosta.Text = _cRidiciDokumentaceIdentifikace.RealizaceDorucPosta.ToString();
            this.txtUlice.Text = _cRidiciDokumentaceIdentifikace.RealizaceUlice.ToString();
            
            if(!_cRidiciDokumentaceIdentifikace.AlokaceOkresLau.IsNull)this.cisOkres.Display = _cRidiciDokumentaceIdentifikace.AlokaceOkresLau.ToString().Trim();
            if(!_cRidiciDokumentaceIdentifikace.RealizaceStat.IsNull)this.cisStat.Display = _cRidiciDokumentaceIdentifikace.RealizaceStat.ToString().Trim();
            if(!_cRidiciDokumentaceIdentifikace.Ksd.IsNull)this.cisKsd.Display = _cRidiciDokumentaceIdentifikace.Ksd.ToString().Trim();
            if(!_cRidiciDokumentaceIdentifikace.Paragraf.IsNull)this.cisRSPKodyZaznamovaJednotka.Display = _cRidiciDokumentaceIdentifikace.Paragraf.ToString().Trim();
            
            // Checked only when the text is exactly "Ano"; any other text, including another
            // letter case, leaves it unchecked.
            this.chbLiniovaStavba.Checked = (_cRidiciDokumentaceIdentifikace.RealizaceLinie.ToString() == "Ano") ? true : false;
        }

        /// <summary>
        /// Returns false to reject the new key, which leaves the picker on its current value.
        /// </summary>
        private bool cisKodyTypyProjektuVazba_BeforeKeyChangeEvent(object sender, string newKey)
        {
            bool bOK = true;

            // If either the current or the new key is null, the change is allowed without any
            // check.
            if (this.cisKodyTypyProjektuVazba.Key != null && newKey != null)
            {
                System.Data.DataView dv = this.cisKodyTypyProjektuVazba.DataProCiselnik;
                // FindRows searches on the sort column, so sorting by id makes newKey match the id
                // column.
                dv.Sort = "id";
                System.Data.DataRowView[] rows = dv.FindRows(newKey);

                // Checks only when exactly one row matches and the current type is neither N1 nor
                // N2, so a switch between N1 and N2 passes unchecked.
                if ((rows.Length==1) && 
                    (this.cisKodyTypyProjektuVazba.Display.CompareTo("N1") != 0) &&
                    (this.cisKodyTypyProjektuVazba.Display.CompareTo("N2") != 0))
                {
                    if ((rows[0]["kodTypProjektu"].ToString().CompareTo("N1") == 0) ||
                        (rows[0]["kodTypProjektu"].ToString().CompareTo("N2") == 0))
                    {
                        try
                        {
                            // A non-empty result is the reason the project cannot be invalidated;
                            // it is shown and the change refused.
                            string _strResult = cProjektSingle_Proxy.MohuZneplatnit(CYVETO.CYVETOFramework.Session.Current.ID,
                                                                            ObjDataZalozek.eProjektID);
                            if (!(String.IsNullOrEmpty(_strResult)))
                            {
                                CYVETO.WinControls.Basic.AvMessageBox.Show(_strResult, "Chyba");
                                bOK = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed call also refuses the change, so the type is not switched
                            // without the server's answer.
                            CYVETO.WinControls.Basic.AvMessageBox.Show(ex.Message, "Chyba");
                            bOK = false;
                        }
                    }
                }
            }
            return bOK;
        }

        private void txtUlice_Leave(object sender, EventArgs e)
        {
            // Leaving toward btnZrus skips validation, so that button is not blocked by an
            // incomplete street.
            if (this.ActiveControl != null && this.ActiveControl.Name.Equals("btnZrus"))
            {
                return;
            }
            
            if (!String.IsNullOrEmpty(this.txtUlice.Text.Trim()))
            {
                // Length is taken on the untrimmed text, so "a " counts as two characters and
                // passes.
                if(this.txtUlice.Text.Length < 2)
                {                    
                    CYVETO.WinControls.Basic.AvMessageBox.Show("Neúplně vyplněná položka Ulice.\n\rMusí obsahovat minimálně dva znaky.",
                                                     "Zadání položky Ulice",
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Hand);

                    // Focus returns to the field so the user must correct it before moving on.
                    this.txtUlice.CYVETOFocus();
                    return;
                }
            }
            else
            {               
                // Whitespace-only input is cleared so no blank street is kept.
                this.txtUlice.Text = string.Empty;
            }               
        }

        private void lblParagrafOdvetvovehoTrideni_Click(object sender, EventArgs e)
        {

        }

        private void cisKapitola_Leave(object sender, EventArgs e)
        {
            // A key already chosen in a visible picker is kept; otherwise it follows the chapter
            // key.
            if (String.IsNullOrEmpty(cisUcelovyPrevodProstredku.Key) || !cisUcelovyPrevodProstredku.Visible)
            {
                cisUcelovyPrevodProstredku.Key = cisKapitola.Key;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on explicit disposal, then lets the base
            // class dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
