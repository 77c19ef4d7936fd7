/*
 * Edit form that stores one or more chosen files as attachments of BaseObjekt. After Nacti has
 * loaded an existing row, it instead replaces that attachment's file or changes only its validity
 * range. AdjustControls and pripravaNaNovyZaznam put the form in its new-record state, Nacti
 * switches it to editing by setting opravujiID, and the chckNovySoubor check box decides whether a
 * file is chosen at all. Both save buttons go through ulozObjekt, which runs CheckControl, calls
 * CYVETOFileManagementSystem and refreshes the agenda's grid. Uloz then closes the form, while
 * UlozAPridej resets it.
 */
using System;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.CYVETOFramework;
using System.Data;

namespace CYVETO.Sys.FileManagementSystem
{
  using System.Windows.Markup;
  using System.Windows;
  using System.ComponentModel;
  using static CYVETO.Prizpusobeni.CYVETOAplication;

  /// <summary>
  /// Formulář pro seznam file management file.
  /// </summary>
  public partial class frmFMSSouborVDB : CYVETO.XAMLControls.BasicForms.CYVETOBaseEditForm, CYVETO.WinControls.Interfaces.IDetailForm
  {
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="agenda">Agenda na které editační formulář pracuje</param>
    public frmFMSSouborVDB(CYVETOFramework.PraAgenda agenda)
      : base(agenda) {
      InitializeComponent();
      ReadLookups();
    }

    protected override void setVisibleButtons()
    {
    }

    protected override void adjustControlsMDA()
    {
    }
    #region private
    /// <summary>
    /// Null while a new record is entered; Nacti sets it to the edited row's id, which switches
    /// ulozObjekt from SaveNewFile to OverrideExistingFile or SetValidity.
    /// </summary>
    private string opravujiID = null;
    /// <summary>
    /// Name of the file being replaced; CheckControl compares the newly chosen name with it, and
    /// Nacti puts it in the warning label.
    /// </summary>
    private string opravujiNazevSouboru = null;

    public SmallBaseObject baseObjekt = null;

    /// <summary>
    /// Multi-select is turned on each time this runs; Nacti turns it off when an existing row is
    /// loaded.
    /// </summary>
    protected override void AdjustControls()
    {
      base.AdjustControls();
      pripravaNaNovyZaznam();
      AllowFileMultiSelect = true;
      
    }

    private void pripravaNaNovyZaznam()
    {
      txtNazevSouboru.Text = "";

      // opravujiID is cleared before the handler call below, so the handler keeps the replace
      // warning hidden.
      mainGrid.CYVETOSuppressRow(lblOpravaVarovani);
      opravujiID = null;
      opravujiNazevSouboru = null;

      mainGrid.CYVETOSuppressRow(chckNovySoubor);
      chckNovySoubor.Checked = true;
      // Called directly because CheckedChanged is raised only on a change of value; if the box was
      // already checked, the file box would otherwise keep its old state.
      chckNovySoubor_CheckedChanged(null, null);
      



      this.NadpisNadForm = "Přiložené soubory - zadání nového";
      
    }

    protected override void AddEventsToControls()
    {
      base.AddEventsToControls();
      this.btnUloz.ItemUloz.Click += new EventHandler(ItemUloz_Click);
      this.btnUloz.ItemUlozAPridej.Click += new EventHandler(ItemUlozAPridej_Click);
      this.chckNovySoubor.CheckedChanged += new EventHandler(chckNovySoubor_CheckedChanged);
      this.Loaded += new System.Windows.RoutedEventHandler(frmFMSSouborVDB_Loaded);
    }

    /// <summary>
    /// An existing record opens with the box unchecked, so the file picker and warning stay hidden
    /// and a plain save updates only the validity.
    /// </summary>
    private void frmFMSSouborVDB_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
      if (opravujiID != null) chckNovySoubor.Checked = false;
    }

    public bool AllowFileMultiSelect
    {
      get { return this.txtNazevSouboru.Multiselect; }
      set { txtNazevSouboru.Multiselect = value; }
    }

    /// <summary>
    /// Enabled and Povinne follow the box, so an unchecked box makes a file neither selectable nor
    /// required; ZvyrazniPovinne reruns because the required state just changed.
    /// </summary>
    private void chckNovySoubor_CheckedChanged(object sender, EventArgs e)
    {
      this.txtNazevSouboru.Enabled = this.chckNovySoubor.Checked;
      this.txtNazevSouboru.Povinne = this.chckNovySoubor.Checked;

      if (this.chckNovySoubor.Checked)
      {
        mainGrid.CYVETOShowRow(txtNazevSouboru);

        if (!String.IsNullOrEmpty(opravujiID)) mainGrid.CYVETOShowRow(lblOpravaVarovani);

      }
      else
      {
        mainGrid.CYVETOSuppressRow(txtNazevSouboru);
        mainGrid.CYVETOSuppressRow(lblOpravaVarovani);

      }


      ZvyrazniPovinne(this, true);
    }


    private void ItemUlozAPridej_Click(object sender, EventArgs e)
    {
      if (ulozObjekt()) 
      {
        pripravaNaNovyZaznam();
      }
    }

    private void ItemUloz_Click(object sender, EventArgs e)
    {
      if (ulozObjekt()) this.Thisform.Close();
    }

    /// <summary>
    /// With a null dr, only uid is recorded and the dates are cleared; with a row, the name, dates
    /// and heading come from it and the controls switch to edit or read-only display.
    /// </summary>
    public void Nacti(string uid, DataRow dr)
    {
      opravujiID = uid;
      this.txtPlatnostOd.Od = null;
      this.txtPlatnostOd.Do = null;

      if (dr != null)
      {
        AllowFileMultiSelect = false;

        opravujiNazevSouboru = dr["nazevSouboru"].ToString();

        // DBNull is checked first because unboxing it to DateTime would throw.
        if (dr["platnostOd"] != DBNull.Value) this.txtPlatnostOd.Od = (DBDateTime)(DateTime)dr["platnostOd"];
        if (dr["platnostDo"] != DBNull.Value) this.txtPlatnostOd.Do = (DBDateTime)(DateTime)dr["platnostDo"];

        this.NadpisNadForm = "Přiložené soubory - oprava";

        if (!ReadOnly)
        {
          this.lblOpravaVarovani.Text = String.Format("Pozor. Zadaný dokument po uložení nahradí existující {0}.", opravujiNazevSouboru);
          this.chckNovySoubor.Checked = true;
          this.chckNovySoubor.Enabled = true;
          chckNovySoubor_CheckedChanged(null, null);

          mainGrid.CYVETOShowRow(chckNovySoubor);
          
        }
        else
        {
          // Read-only display hides the file box and shows only the name, so smlouva.pdf appears
          // as smlouva.pdf. in the label.
          this.txtNazevSouboru.Visible = false;
          mainGrid.CYVETOSuppressRow(chckNovySoubor);
          this.lblOpravaVarovani.Text = String.Format("{0}.", opravujiNazevSouboru);
          mainGrid.CYVETOShowRow(lblOpravaVarovani);

        }
        
      }
    }
    #endregion
    #region public
    public void NactiDoTextBoxuNewBusiness(Object sender, CancelEventArgs e)
    {}

    public override bool CheckControl()
    {
      bool vr = base.CheckControl();
      // Asked only when replacing a file and the base checks passed. Names are compared without
      // path or case, so C:\Docs\Smlouva.PDF matches smlouva.pdf. With no file chosen there is no
      // question, and any answer but Yes fails the check.
      if (!String.IsNullOrWhiteSpace(opravujiNazevSouboru))
      {
        string nazevSouboru = System.IO.Path.GetFileName(txtNazevSouboru.Text);
        if (vr && !string.IsNullOrEmpty(opravujiNazevSouboru) && !string.IsNullOrEmpty(nazevSouboru))
          if (nazevSouboru.ToLower() != opravujiNazevSouboru.ToLower())
            if (CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Nový soubor, který zadáváte jako opravu původního se s původním neshoduje v názvu. Přejete si i přesto pokračovat?", "Dotaz", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.YesNo, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Question) != CYVETO.Prizpusobeni.CYVETODialogResult.Yes) vr = false;
      }
      return vr;
    }

    private AgendaGrid volajiciAgenda; 
    /// <summary> 
    /// Agenda, ze které byl formulář vyvolán.
    /// </summary>
    public AgendaGrid VolajiciAgenda {get { return volajiciAgenda; } set { volajiciAgenda = value; } }

    /// <summary>
    /// The form's own object wins; otherwise the owning AgendaFMSSouborVDB supplies its BaseObjekt,
    /// which may be the record of its selected row.
    /// </summary>
    public SmallBaseObject BaseObjekt
    {
      get
      {
        var vr = baseObjekt;
        if (vr == null && Agenda != null && Agenda is AgendaFMSSouborVDB) vr = ((AgendaFMSSouborVDB)Agenda).BaseObjekt;
        return vr;
      }
      set { baseObjekt = value; }
    }

    /// <summary>
    /// Returns true only if the checks passed and the save went through; errors are reported to
    /// the user and not passed on.
    /// </summary>
    private bool ulozObjekt()
    {
      bool vr = false;

      try
      {
        if (CheckControl())
        {
          // uid starts as the edited id, and each new file replaces it with the saved attachment's
          // id, so after several new files it holds the last one.
          var uid = opravujiID;
          // Every file name is counted, including ones ParseFile turns into null that are then
          // skipped for a new record.
          var pocetPriloz = 0;
          foreach (var file in txtNazevSouboru.FileNames)
          {
            pocetPriloz++;
            OneFile o = OneFile.ParseFile(file, null, null);

            // When editing, a null from ParseFile still yields an empty OneFile, so the override
            // runs with the validity dates.
            if (o == null && !String.IsNullOrEmpty(opravujiID))
            {
              o = new OneFile();
            }

            if (o != null)
            {
              o.PlatnostOd = this.txtPlatnostOd.Od;
              o.PlatnostDo = this.txtPlatnostOd.Do;

              if (string.IsNullOrEmpty(opravujiID)) uid = ((SmallBaseObject)CYVETOFileManagementSystem.SaveNewFile(BaseObjekt, o)).ID;
              else  CYVETOFileManagementSystem.OverrideExistingFile(BaseObjekt, opravujiID, o);
            }
          }

          // With no file names, only the validity of opravujiID is updated, and only that row is
          // refreshed; Guid.Parse throws unless opravujiID holds a GUID string, and the catch then
          // reports it.
          if (pocetPriloz > 0)
          {
            vr = true;
            if (Agenda != null && Agenda is AgendaGrid && ((AgendaGrid)Agenda).GridProZobrazeniDat != null)
              ((AgendaGrid)Agenda).GridProZobrazeniDat.RefreshDataset();
          }
          else
          {
            //aktualizuji jen platnost
            CYVETOFileManagementSystemSingle_Proxy.SetValidity(Guid.Parse(opravujiID), this.txtPlatnostOd.Od, this.txtPlatnostOd.Do, Session.Current.ID);

            if (Agenda != null && Agenda is AgendaGrid && ((AgendaGrid)Agenda).GridProZobrazeniDat != null)
              ((AgendaGrid)Agenda).GridProZobrazeniDat.RefreshRow(uid);
            vr = true;
          }
        }
      }
      catch (Exception e)
      {
        // A failed save leaves vr false, so the form stays open; a failed refresh after new files
        // were saved still returns true, so a second save does not store them twice.
        CYVETOErrors.UserErrors(e, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
      }

      return vr;
    }
    #endregion
  }
}
