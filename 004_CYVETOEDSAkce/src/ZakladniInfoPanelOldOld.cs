/*
 * Fills a read-only panel from one DataRow. DataDoFormulare first passes false and a fixed set of
 * controls to NastavVisible, then copies named columns into the designer-created text boxes
 * through three helpers: plain text, a date re-formatted with the Czech short-date pattern, and a
 * "code - description" pair. The inherited loading and business-returning overrides throw instead
 * of loading anything, so callers must supply the row themselves.
 */
using CYVETO.WinControls.Basic;
using System;
using System.Data;
using System.Windows.Forms;

namespace CYVETO.EDS.Akce
{
    public partial class ZakladniInfoPanelOldOld :EDSFormPanel
    {
        public ZakladniInfoPanelOldOld()
        {
            InitializeComponent();
        }

        #region Metody pro zobrazení

        public void DataDoFormulare(DataRow dr)
        {

            // This runs before the null check, so the listed controls get the same NastavVisible
            // call even when no row is supplied.
            NastavVisible(false, this.txtKodPriority,
                                        this.txtUcelovyPrevodProstredku,
                                        this.txtStredisko,
                                        this.txtCisloEvidencni,
                                        this.txtCisloPopisne,
                                        this.txtCisloOrientacni,
                                        this.txtObec,
                                        this.txtDorucovaciPosta,
                                        this.txtOkres,
                                        this.chbLiniovaStavba,
                                        this.txtStat,
                                        this.txtParagrafOdvetvovehoTrideni,
                                        this.panDotace,
                                        this.txtKsd,
                                        this.txtVychoziRokIndikatru,
                                        this.txtCilovyRokIndikatoru,
                                        this.txtCiselnikStredisek,
                                        this.txtMena,
                                        this.txtPrvniRokFinancovani,
                                        this.txtPoslednirokFinancovani,
                                        this.panZobrazeniBilance);

            // A null row leaves every field at whatever text it already had.
            if (dr == null)
                return;

            // Each column name used here must exist in the row's table; the DataRow indexer throws
            // for an unknown name.
            ukazCiselnikInfo(this.txtKapitola, dr, "kod_ka", "transfer");
            ukazInfo(this.txtTyp, dr["typ"]);
            ukazCiselnikInfo(this.txtUrovenVydaje, dr, "kodFunkceStatu", "popisFunkceStatu");
            ukazCiselnikInfo(this.txtDotacniTitul, dr, "kodFunkceStatu1u", "popisFunkceStatu1u"); 
            ukazCiselnikInfo(this.txtVykonovaStruktura, dr, "kodCinnosti", "popisCinnosti");
            ukazInfo(this.txtCisloZadosti, dr["cisloZadosti"]);
            ukazInfo(this.txtIdentCisloEds, dr["cisloEDS"]);
            ukazInfo(this.txtIdentCisloSf, dr["strukturalniFond"]);
            ukazInfo(this.txtRok, dr["rok"]);
            ukazInfo(this.txtPrioritaSpravce, dr["priorita"]);
            ukazInfo(this.txtPrioritaSpravce2, dr["prioritaII"]);
            ukazInfo(this.txtNazev, dr["nazev"]);
            // txtTyp was already filled from "typ" above; this later write replaces it, so the
            // control shows typDokumentu.
            ukazInfo(this.txtTyp, dr["typDokumentu"]);

            ukazInfo(this.txtUlice, dr["adresa"]);
            ukazInfo(this.txtPsc, dr["psc"]);

            ukazInfo(this.txtFormaPoskytnuteDotace, dr["formaDotace"]);

            ukazDatumInfo(this.txtVypracovano, dr["datumVypracovani"]);
            ukazDatumInfo(this.txtPosledniZmena, dr["datumZapisu"]);
            ukazInfo(this.txtDoAplikaceVlozil, dr["vypracoval"]);
            ukazInfo(this.txtNaZaklade, dr["vstupNaZaklade"]);

        }

        /// <summary>
        /// Convert.ToString turns DBNull and null into an empty string, so missing values clear the
        /// box rather than failing.
        /// </summary>
        private void ukazInfo(TextBox txt, object hodnota)
        {
            txt.Text = Convert.ToString(hodnota);
        }

        /// <summary>
        /// If parsing fails, for example on DBNull, the box keeps its previous text.
        /// </summary>
        private void ukazDatumInfo(TextBox txt, object hodnota)
        {
            DateTime dt = DateTime.MinValue;
            // TryParse reads the value with the current culture; only the output uses cs-CZ.
            if (DateTime.TryParse(Convert.ToString(hodnota), out dt))
            {
                System.Globalization.CultureInfo Cinfo = new System.Globalization.CultureInfo("cs-CZ", true);

                txt.Text = dt.ToString(Cinfo.DateTimeFormat.ShortDatePattern);
            }
        }

        /// <summary>
        /// Joins code and description, e.g. "312" and "Doprava" give "312 - Doprava"; if both are
        /// DBNull the box shows " - ".
        /// </summary>
        private void ukazCiselnikInfo(TextBox txt, DataRow dr, string kodKlic, string popisKlic)
        {
            string kod = dr[kodKlic].ToString();
            string popis = dr[popisKlic].ToString(); 
            txt.Text =  kod + " - " + popis;
        }
        #endregion
        #region EDSFormPanel Members

        /// <summary>
        /// Always throws; this panel is filled only through DataDoFormulare.
        /// </summary>
        public override void Nacti(CYVETOFramework.DBGuid businessId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override T VratBusiness<T>()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Disposes the designer's component container before the base class releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
