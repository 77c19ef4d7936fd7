/*
 * Shows a stored document's details from a grid row in a dialog and lets the user rename it. Nacti
 * fills the controls from the DataRow and picks which text box holds the editable name: the
 * primary document name or the attachment name. The save menu item calls Uloz, which validates
 * through CheckControl, reloads the document and acts only when the name has changed. On a change
 * it renames the ELO container (unless documents are kept in SQL), saves the record and requeries
 * the calling list. Nacti must run first, because rowId and editovatelnejBox are set only there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using System.Data;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;


namespace CYVETO.DMS
{
  public class frmDokumentyDetail : frmUlozAPridej, IDetailForm
  {
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// List that is requeried after a successful rename; when null, no refresh happens.
    /// </summary>
    public ISeznamSCudly objektProRefresh;
    /// <summary>
    /// Text box whose Text becomes the new name; it stays null until Nacti loads a row.
    /// </summary>
    AvTextBox editovatelnejBox = null;
    /// <summary>
    /// Id passed to ClientLoad in Uloz; when null or empty, Uloz stores nothing but still returns
    /// true.
    /// </summary>
    string rowId = null;

    public frmDokumentyDetail()
    {
      InitializeComponent();
      this.btnUloz.ItemUloz.Click += new System.EventHandler(this.ItemUloz_Click);
      // The form renames an existing document only, so the save-and-add choice is hidden.
      this.btnUloz.ItemUlozAPridej.Visible = false;
    }

    private void ItemUloz_Click(object sender, EventArgs e)
    {
      // The form stays open when validation fails or an exception was caught in Uloz.
      if (this.Uloz())
        Thisform.Close();
    }

    private bool Uloz()
    {
      bool result = CheckControl();
      if (result)
      {
        // The returned id must be handed back to ShodOkno, which the finally block does even after
        // an exception.
        string id_okna = CekaciOkno.NahodOkno("Probíhá ukládání dokumentu...");
        try
        {
          if (!string.IsNullOrEmpty(rowId))
          {
            cDokumentDMS tmpDok = new cDokumentDMS(Session.Current.ID);
            tmpDok = (cDokumentDMS)tmpDok.ClientLoad(rowId);
            // Appending "" turns a null name into an empty string, so a null name compared with
            // "a.pdf" counts as different.
            string jmenoVeCZCZ = tmpDok.Jmeno + "";
            string nazevSoubNove = editovatelnejBox.Text;
            // Equal names skip the ELO update, the save and the list refresh.
            if (string.CompareOrdinal(jmenoVeCZCZ, nazevSoubNove) != 0) // pokud je rozdílné jméno dokumentu oproti kontejneru na ELO
            {
              if (!DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID))
              {
                // If no container is returned, only the database record is renamed.
                BaseDocContainer dok = EloClientSingle_Proxy.GetDocumentById(Session.Current.ID, tmpDok.DmsID, null);
                if (dok != null)
                {
                  ((EloDocumentContainer)dok).Name = nazevSoubNove;
                  EloClientSingle_Proxy.CheckInDocument(Session.Current.ID, (EloDocumentContainer)dok, null);
                }
              }
              // This runs after the check-in, so an exception there reaches the catch and leaves
              // the record unsaved.
              tmpDok.Jmeno = nazevSoubNove;
              tmpDok.ClientSave();
              // objektProRefresh is an ISeznamSCudly, which extends IDataGridProAgendu, so its
              // Requery is called directly.
              if (objektProRefresh != null)
              {
                objektProRefresh.Requery();
              }
            }
          }
        }

        catch (Exception ex)
        {
          // The error is reported to the user and false keeps the form open.
          result = false;
          CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
        }
        finally
        {
          CekaciOkno.ShodOkno(id_okna);
        }
      }
      return result;
    }


    public void Nacti(string uid, System.Data.DataRow dr)
    {
      // Reset so that a null row leaves nothing to save.
      rowId = null;
      if (dr != null)
      {
        // A DBNull value concatenates to an empty string, so an empty parent id marks a primary
        // document.
        rowId = "" + dr["id"];
        string dokumentId = "" + dr["cDokumentDMS_Id"];
        if (string.IsNullOrEmpty(dokumentId)) // pokud je data null znamená to, že jde o hlavní dokument, při přejmenování lze šáhnout na název
        {
          txtAttachmentName.Visible = false;
          lblAttachmentName.Visible = false;
          editovatelnejBox = txtPrimaryDocName;
          txtPrimaryDocName.Text = "" + dr["jmeno"];
        }
        else
        { // jde o doplňujici dokument, který už nelze přejmenovat
          txtAttachmentName.Visible = true;
          lblAttachmentName.Visible = true;
          txtPrimaryDocName.Enabled = false;
          editovatelnejBox = txtAttachmentName;
          txtAttachmentName.Text = "" + dr["jmeno"];
          // Finds the parent row in the same table. Apostrophes are doubled to escape the Select
          // filter literal, and anything other than exactly one match leaves the primary name
          // empty.
          DataRow[] rows = dr.Table.Select("[id] = '" + dokumentId.Replace("'", "''") + "'");
          if (rows.Length == 1)
          {
            txtPrimaryDocName.Text = "" + rows[0]["jmeno"];
          }
          else
          {
            txtPrimaryDocName.Text = "";
          }
        }

        string typDokum = ("" + dr["typ"]);
        EloDocumentType dt;
        try
        {
          // An unrecognised type abbreviation throws; the empty catch leaves the title and type
          // box unchanged.
          dt = BaseDocContainer.AbbrevAsDocumentType(typDokum);
          NadpisNadForm = "Dokument " + BaseDocContainer.DocumentTypeAsStringGenitive(dt) + " - přejmenování";
          txtTypDokumentu.Text = BaseDocContainer.DocumentTypeAsString(dt);
        }
        catch { }

        // The number column is optional, so its box and label appear only when it exists.
        int iCis = dr.Table.Columns.IndexOf("cislo");
        if (iCis > -1)
        {
          txtCislo.Visible = true;
          lblCislo.Visible = true;
          txtCislo.Text = "" + dr[iCis];
        }
        else
        {
          txtCislo.Visible = false;
          lblCislo.Visible = false;
        }

        txtDatum.Datum = Convert.ToDateTime(dr["cas"]);
        chckZarazenoDoElVypravny.Visible = dr.Table.Columns.Contains("cSsElektronickaVypravnaDokumentDMS_id");
        lblZarazenoDoElVypravny.Visible = chckZarazenoDoElVypravny.Visible;
        if (chckZarazenoDoElVypravny.Visible)
          chckZarazenoDoElVypravny.Checked = !(dr["cSsElektronickaVypravnaDokumentDMS_id"] is DBNull);

        // Short-circuiting returns false for a missing column without reading the row.
        chckElPodpis.Checked = dr.Table.Columns.Contains("elektronickyPodpis") && (bool)dr["elektronickyPodpis"];
        chckTimeStamp.Checked = dr.Table.Columns.Contains("casoveRazitko") && (bool)dr["casoveRazitko"];
        lblStampObtainedDatetime.Visible = chckTimeStamp.Checked && dr.Table.Columns.Contains("datumObdrzeniCasovehoRazitka");
        chckVystupniFormat.Checked = dr.Field<bool>("vystupniFormat");
        if (lblStampObtainedDatetime.Visible)
        {
          lblStampObtainedDatetime.Text = "obdrženo: ";
          if (!(dr["datumObdrzeniCasovehoRazitka"] is DBNull))
            lblStampObtainedDatetime.Text += ((DateTime)dr["datumObdrzeniCasovehoRazitka"]).ToString("dd.MM.yyyy HH:mm:ss");
          else
            lblStampObtainedDatetime.Text += "-";
        }
        // A substring test: type "F" or "VL" hides the flags and "X" does not; an empty type also
        // matches because IndexOf returns 0. Nothing is hidden in read-only mode.
        if ("BFVLTMR".IndexOf(dr["typ"].ToString()) != -1 && !ReadOnly)
        {
          lblZarazenoDoElVypravny.Visible = false;
          chckZarazenoDoElVypravny.Visible = false;
          lblElPodpis.Visible = false;
          chckElPodpis.Visible = false;
          lblTimeStamp.Visible = false;
          chckTimeStamp.Visible = false;
        }
        avChbZniceno.Checked = (dr["deleted"].ToString() == CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted.Zniceny);
      }
    }


    /// <summary>
    /// Kontrola obsahu kontrolních prvků.
    /// </summary>
    /// <returns></returns>
    public override bool CheckControl()
    {
      bool result = base.CheckControl();
      // Base validation runs first; the name check follows only if it passes.
      if (result)
      {
        // editovatelnejBox is set only in Nacti with a row; without one there is no name to
        // validate.
        if (editovatelnejBox != null && string.IsNullOrEmpty(editovatelnejBox.Text))
        {
          CYVETOAplication.MessageBox.Show("Musíte vyplnit název dokumentu!", "Chyba");
          editovatelnejBox.CYVETOFocus();
          result = false;
        }
      }
      return result;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Only the two name boxes start enabled; Nacti disables the primary name box when the row is
    /// an attachment.
    /// </summary>
    private void InitializeComponent()
    {
      this.txtAttachmentName = new CYVETO.WinControls.Basic.AvTextBox();
      this.lblAttachmentName = new CYVETO.WinControls.Basic.AvLabel();
      this.txtPrimaryDocName = new CYVETO.WinControls.Basic.AvTextBox();
      this.txtTypDokumentu = new CYVETO.WinControls.Basic.AvTextBox();
      this.txtCislo = new CYVETO.WinControls.Basic.AvTextBox();
      this.lblCislo = new CYVETO.WinControls.Basic.AvLabel();
      this.txtDatum = new CYVETO.WinControls.Basic.AvTextBoxDatum();
      this.chckElPodpis = new CYVETO.WinControls.Basic.AvCheckBox();
      this.chckTimeStamp = new CYVETO.WinControls.Basic.AvCheckBox();
      this.chckZarazenoDoElVypravny = new CYVETO.WinControls.Basic.AvCheckBox();
      this.lblStampObtainedDatetime = new CYVETO.WinControls.Basic.AvLabel();
      this.lblTimeStamp = new CYVETO.WinControls.Basic.AvLabel();
      this.lblZarazenoDoElVypravny = new CYVETO.WinControls.Basic.AvLabel();
      this.lblElPodpis = new CYVETO.WinControls.Basic.AvLabel();
      this.lblVystupniFormat = new CYVETO.WinControls.Basic.AvLabel();
      this.chckVystupniFormat = new CYVETO.WinControls.Basic.AvCheckBox();
      this.avLabelZniceno = new CYVETO.WinControls.Basic.AvLabel();
      this.avChbZniceno = new CYVETO.WinControls.Basic.AvCheckBox();
      CYVETO.WinControls.Basic.AvLabel lblPrimaryDocName = new CYVETO.WinControls.Basic.AvLabel();
      CYVETO.WinControls.Basic.AvLabel lblTypDokumentu = new CYVETO.WinControls.Basic.AvLabel();
      CYVETO.WinControls.Basic.AvLabel avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
      this.DolniPanel.SuspendLayout();
      this.HorniPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnUloz
      // 
      this.btnUloz.Location = new System.Drawing.Point(197, 9);
      // 
      // btnZrus
      // 
      this.btnZrus.Location = new System.Drawing.Point(322, 9);
      // 
      // DolniPanel
      // 
      this.DolniPanel.Location = new System.Drawing.Point(0, 252);
      this.DolniPanel.Size = new System.Drawing.Size(595, 40);
      // 
      // HorniPanel
      // 
      this.HorniPanel.Controls.Add(this.avChbZniceno);
      this.HorniPanel.Controls.Add(this.avLabelZniceno);
      this.HorniPanel.Controls.Add(this.lblVystupniFormat);
      this.HorniPanel.Controls.Add(this.chckVystupniFormat);
      this.HorniPanel.Controls.Add(this.lblElPodpis);
      this.HorniPanel.Controls.Add(this.lblZarazenoDoElVypravny);
      this.HorniPanel.Controls.Add(this.lblTimeStamp);
      this.HorniPanel.Controls.Add(this.lblStampObtainedDatetime);
      this.HorniPanel.Controls.Add(this.chckZarazenoDoElVypravny);
      this.HorniPanel.Controls.Add(this.chckTimeStamp);
      this.HorniPanel.Controls.Add(this.chckElPodpis);
      this.HorniPanel.Controls.Add(this.txtDatum);
      this.HorniPanel.Controls.Add(avLabel1);
      this.HorniPanel.Controls.Add(this.txtCislo);
      this.HorniPanel.Controls.Add(this.lblCislo);
      this.HorniPanel.Controls.Add(this.txtTypDokumentu);
      this.HorniPanel.Controls.Add(lblTypDokumentu);
      this.HorniPanel.Controls.Add(this.txtPrimaryDocName);
      this.HorniPanel.Controls.Add(lblPrimaryDocName);
      this.HorniPanel.Controls.Add(this.txtAttachmentName);
      this.HorniPanel.Controls.Add(this.lblAttachmentName);
      this.HorniPanel.Size = new System.Drawing.Size(595, 252);
      // 
      // lblPrimaryDocName
      // 
      lblPrimaryDocName.Location = new System.Drawing.Point(20, 25);
      lblPrimaryDocName.Name = "lblPrimaryDocName";
      lblPrimaryDocName.Size = new System.Drawing.Size(142, 13);
      lblPrimaryDocName.TabIndex = 12;
      lblPrimaryDocName.Text = "Název hlavního dokumentu:";
      lblPrimaryDocName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblTypDokumentu
      // 
      lblTypDokumentu.Location = new System.Drawing.Point(20, 77);
      lblTypDokumentu.Name = "lblTypDokumentu";
      lblTypDokumentu.Size = new System.Drawing.Size(84, 13);
      lblTypDokumentu.TabIndex = 16;
      lblTypDokumentu.Text = "Typ dokumentu:";
      lblTypDokumentu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // avLabel1
      // 
      avLabel1.Location = new System.Drawing.Point(382, 77);
      avLabel1.Name = "avLabel1";
      avLabel1.Size = new System.Drawing.Size(79, 13);
      avLabel1.TabIndex = 20;
      avLabel1.Text = "Datum uložení:";
      avLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtAttachmentName
      // 
      this.txtAttachmentName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtAttachmentName.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
      this.txtAttachmentName.Location = new System.Drawing.Point(185, 48);
      this.txtAttachmentName.Name = "txtAttachmentName";
      this.txtAttachmentName.NenastavovatNahodnouHodnotu = false;
      this.txtAttachmentName.ObjektVyplneneHodnoty = null;
      this.txtAttachmentName.Size = new System.Drawing.Size(374, 20);
      this.txtAttachmentName.CYVETOWinFormHost = null;
      this.txtAttachmentName.TabIndex = 11;
      // 
      // lblAttachmentName
      // 
      this.lblAttachmentName.Location = new System.Drawing.Point(20, 51);
      this.lblAttachmentName.Name = "lblAttachmentName";
      this.lblAttachmentName.Size = new System.Drawing.Size(160, 13);
      this.lblAttachmentName.TabIndex = 10;
      this.lblAttachmentName.Text = "Název doplňujícího dokumentu:";
      this.lblAttachmentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtPrimaryDocName
      // 
      this.txtPrimaryDocName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtPrimaryDocName.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
      this.txtPrimaryDocName.Location = new System.Drawing.Point(185, 22);
      this.txtPrimaryDocName.Name = "txtPrimaryDocName";
      this.txtPrimaryDocName.NenastavovatNahodnouHodnotu = false;
      this.txtPrimaryDocName.ObjektVyplneneHodnoty = null;
      this.txtPrimaryDocName.Size = new System.Drawing.Size(374, 20);
      this.txtPrimaryDocName.CYVETOWinFormHost = null;
      this.txtPrimaryDocName.TabIndex = 13;
      // 
      // txtTypDokumentu
      // 
      this.txtTypDokumentu.Enabled = false;
      this.txtTypDokumentu.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
      this.txtTypDokumentu.Location = new System.Drawing.Point(185, 74);
      this.txtTypDokumentu.Name = "txtTypDokumentu";
      this.txtTypDokumentu.NenastavovatNahodnouHodnotu = false;
      this.txtTypDokumentu.ObjektVyplneneHodnoty = null;
      this.txtTypDokumentu.Size = new System.Drawing.Size(165, 20);
      this.txtTypDokumentu.CYVETOWinFormHost = null;
      this.txtTypDokumentu.TabIndex = 17;
      // 
      // txtCislo
      // 
      this.txtCislo.Enabled = false;
      this.txtCislo.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
      this.txtCislo.Location = new System.Drawing.Point(185, 100);
      this.txtCislo.Name = "txtCislo";
      this.txtCislo.NenastavovatNahodnouHodnotu = false;
      this.txtCislo.ObjektVyplneneHodnoty = null;
      this.txtCislo.Size = new System.Drawing.Size(165, 20);
      this.txtCislo.CYVETOWinFormHost = null;
      this.txtCislo.TabIndex = 19;
      // 
      // lblCislo
      // 
      this.lblCislo.Location = new System.Drawing.Point(20, 103);
      this.lblCislo.Name = "lblCislo";
      this.lblCislo.Size = new System.Drawing.Size(101, 13);
      this.lblCislo.TabIndex = 18;
      this.lblCislo.Text = "Iden. číslo dokladu:";
      this.lblCislo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtDatum
      // 
      this.txtDatum.DalsiWhere = null;
      this.txtDatum.Enabled = false;
      this.txtDatum.Location = new System.Drawing.Point(472, 74);
      this.txtDatum.MenuAgendy = null;
      this.txtDatum.ModAddParams = false;
      this.txtDatum.Name = "txtDatum";
      this.txtDatum.NenastavovatNahodnouHodnotu = false;
      this.txtDatum.ObjektVyplneneHodnoty = null;
      this.txtDatum.PictureBoxProNevyplneny = null;
      this.txtDatum.ReadOnly = false;
      this.txtDatum.SelectionLength = 0;
      this.txtDatum.Size = new System.Drawing.Size(87, 21);
      this.txtDatum.CYVETOWinFormHost = null;
      this.txtDatum.TabIndex = 0;
      this.txtDatum.VsechnyVyrazy = false;
      // 
      // chckElPodpis
      // 
      this.chckElPodpis.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chckElPodpis.Enabled = false;
      this.chckElPodpis.GuidProText = null;
      this.chckElPodpis.Location = new System.Drawing.Point(183, 152);
      this.chckElPodpis.Name = "chckElPodpis";
      this.chckElPodpis.SelectionLength = 0;
      this.chckElPodpis.Size = new System.Drawing.Size(15, 14);
      this.chckElPodpis.CYVETOWinFormHost = null;
      this.chckElPodpis.TabIndex = 21;
      this.chckElPodpis.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chckTimeStamp
      // 
      this.chckTimeStamp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chckTimeStamp.Enabled = false;
      this.chckTimeStamp.GuidProText = null;
      this.chckTimeStamp.Location = new System.Drawing.Point(183, 175);
      this.chckTimeStamp.Name = "chckTimeStamp";
      this.chckTimeStamp.SelectionLength = 0;
      this.chckTimeStamp.Size = new System.Drawing.Size(15, 14);
      this.chckTimeStamp.CYVETOWinFormHost = null;
      this.chckTimeStamp.TabIndex = 22;
      this.chckTimeStamp.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chckZarazenoDoElVypravny
      // 
      this.chckZarazenoDoElVypravny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chckZarazenoDoElVypravny.Enabled = false;
      this.chckZarazenoDoElVypravny.GuidProText = null;
      this.chckZarazenoDoElVypravny.Location = new System.Drawing.Point(183, 129);
      this.chckZarazenoDoElVypravny.Name = "chckZarazenoDoElVypravny";
      this.chckZarazenoDoElVypravny.SelectionLength = 0;
      this.chckZarazenoDoElVypravny.Size = new System.Drawing.Size(15, 14);
      this.chckZarazenoDoElVypravny.CYVETOWinFormHost = null;
      this.chckZarazenoDoElVypravny.TabIndex = 24;
      this.chckZarazenoDoElVypravny.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblStampObtainedDatetime
      // 
      this.lblStampObtainedDatetime.Location = new System.Drawing.Point(216, 174);
      this.lblStampObtainedDatetime.Name = "lblStampObtainedDatetime";
      this.lblStampObtainedDatetime.Size = new System.Drawing.Size(60, 13);
      this.lblStampObtainedDatetime.TabIndex = 25;
      this.lblStampObtainedDatetime.Text = "obdrženo: -";
      this.lblStampObtainedDatetime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblTimeStamp
      // 
      this.lblTimeStamp.Location = new System.Drawing.Point(20, 174);
      this.lblTimeStamp.Name = "lblTimeStamp";
      this.lblTimeStamp.Size = new System.Drawing.Size(82, 13);
      this.lblTimeStamp.TabIndex = 26;
      this.lblTimeStamp.Text = "Časové razítko:";
      this.lblTimeStamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblZarazenoDoElVypravny
      // 
      this.lblZarazenoDoElVypravny.Location = new System.Drawing.Point(20, 128);
      this.lblZarazenoDoElVypravny.Name = "lblZarazenoDoElVypravny";
      this.lblZarazenoDoElVypravny.Size = new System.Drawing.Size(131, 13);
      this.lblZarazenoDoElVypravny.TabIndex = 27;
      this.lblZarazenoDoElVypravny.Text = "Zařazeno do el. výpravny:";
      this.lblZarazenoDoElVypravny.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblElPodpis
      // 
      this.lblElPodpis.Location = new System.Drawing.Point(20, 151);
      this.lblElPodpis.Name = "lblElPodpis";
      this.lblElPodpis.Size = new System.Drawing.Size(102, 13);
      this.lblElPodpis.TabIndex = 28;
      this.lblElPodpis.Text = "Elektronický podpis:";
      this.lblElPodpis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblVystupniFormat
      // 
      this.lblVystupniFormat.Location = new System.Drawing.Point(20, 198);
      this.lblVystupniFormat.Name = "lblVystupniFormat";
      this.lblVystupniFormat.Size = new System.Drawing.Size(84, 13);
      this.lblVystupniFormat.TabIndex = 30;
      this.lblVystupniFormat.Text = "Výstupní formát:";
      this.lblVystupniFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chckVystupniFormat
      // 
      this.chckVystupniFormat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.chckVystupniFormat.Enabled = false;
      this.chckVystupniFormat.GuidProText = null;
      this.chckVystupniFormat.Location = new System.Drawing.Point(183, 199);
      this.chckVystupniFormat.Name = "chckVystupniFormat";
      this.chckVystupniFormat.SelectionLength = 0;
      this.chckVystupniFormat.Size = new System.Drawing.Size(15, 14);
      this.chckVystupniFormat.CYVETOWinFormHost = null;
      this.chckVystupniFormat.TabIndex = 29;
      this.chckVystupniFormat.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // avLabelZniceno
      // 
      this.avLabelZniceno.Location = new System.Drawing.Point(20, 221);
      this.avLabelZniceno.Name = "avLabelZniceno";
      this.avLabelZniceno.Size = new System.Drawing.Size(93, 13);
      this.avLabelZniceno.TabIndex = 31;
      this.avLabelZniceno.Text = "Dokument zničen:";
      this.avLabelZniceno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // avChbZniceno
      // 
      this.avChbZniceno.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.avChbZniceno.Enabled = false;
      this.avChbZniceno.GuidProText = null;
      this.avChbZniceno.Location = new System.Drawing.Point(183, 223);
      this.avChbZniceno.Name = "avChbZniceno";
      this.avChbZniceno.SelectionLength = 0;
      this.avChbZniceno.Size = new System.Drawing.Size(15, 14);
      this.avChbZniceno.CYVETOWinFormHost = null;
      this.avChbZniceno.TabIndex = 32;
      this.avChbZniceno.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // frmDokumentyDetail
      // 
      this.Name = "frmDokumentyDetail";
      this.Size = new System.Drawing.Size(595, 292);
      this.DolniPanel.ResumeLayout(false);
      this.HorniPanel.ResumeLayout(false);
      this.HorniPanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
    private AvTextBox txtAttachmentName;
    private AvTextBox txtPrimaryDocName;
    private AvTextBox txtTypDokumentu;
    private AvLabel lblAttachmentName;
    private AvTextBox txtCislo;
    private AvLabel lblCislo;
    private AvTextBoxDatum txtDatum;
    private AvCheckBox chckElPodpis;
    private AvCheckBox chckTimeStamp;
    private AvCheckBox chckZarazenoDoElVypravny;
    private AvLabel lblStampObtainedDatetime;
    private AvLabel lblElPodpis;
    private AvLabel lblZarazenoDoElVypravny;
    private AvLabel lblTimeStamp;
    private AvLabel lblVystupniFormat;
    private AvCheckBox chckVystupniFormat;
    private AvCheckBox avChbZniceno;
    private AvLabel avLabelZniceno;
  }
}
