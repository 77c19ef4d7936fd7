using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls;

namespace CYVETO.WinControls.Custom{	
  /// <summary>
  /// Pouzivam jako vzor pro agendy. Nutno vymenit button1, panel1 a dalsi prvky...
  /// </summary>
  [Serializable]
  public class AvFormBasedOnUserControl : AvUserControl, ICloneable, CYVETOFramework.IKontrolaPameti, IDisposable, IKontrolaSoubehu, IFormBasedOnUserControl, CYVETOFramework.Interfaces.IWPFHostable
  {    
    private double
      userActivityLog_formInitedTimespan = 0;

    private LanbeVan.Servis.cUserActivity
      userActivityLog = null;

    private String
      guid = Guid.NewGuid().ToString();
    #region Variables
    private bool ukazSpodniCudlyOnForm = true;

    // odted nova prom neni potreba s tempVlaknaAno = true
    private static bool tempVlaknaAno = true;

    #region Events
    public event System.EventHandler
      FocusChanged;

    public event System.EventHandler
      ReadOnlyChanged;
    #endregion

    public AvPanelButtonPodForm DolniPanel;
    public Basic.AvPanel HorniPanel;

    private AvLine Line1;

    private System.ComponentModel.Container components = null;
    private PraAgenda agenda;
    private Basic.AvErrorProvider errorProvider;
    private System.Drawing.Icon newIcon;
    private System.Drawing.Icon oldIcon;

    protected object refreshObject;
    #region Properties for form
    protected string nadpisNadForm;
    private FormStartPosition startPosition = FormStartPosition.CenterScreen;
    private Form thisform = null;
    private string posledniKontrolniSoucetSoubeh;
    private bool kontrolovatSoubeh = false;
    private string uidProKontroluSoubehu = null;
    private Guid guidProMereniCasuNaVykresleni = Guid.Empty;
    private CYVETO.Prizpusobeni.CYVETODialogResult cyvetoDialogResult = CYVETO.Prizpusobeni.CYVETODialogResult.Nahodnou;
    private bool closeWithDialogResultVolano = false;
    private bool zmensiFormPokudSeNevejdeNaObrazovku = false;

    #endregion

    #region Events for form
    private CancelEventHandler
      formClosing;

    private FormWindowState
      windowState = FormWindowState.Normal;

    private bool
      topMost = false;
    #endregion


    private bool panna = true;
    private bool readOnly = false;
    private bool hromadneNenastavovatNePovinneVSetReadOnly = true;

    private String
      guidProPravo = null;

    private bool
      uzProbehlSetGuidProText = false;

    private string
      errorMessagePovinnaPolozka = "Povinná položka.";

    bool
      zobrazCasNacteniCiselnikuVReadLookups = false;

    private string guidProShozeniFrmWorkingInterni = null;
    private string guidProShozeniFrmWorking = null;

    private CYVETO.XAMLControls.Agendy.MenuItemType
      itemType;

    int
      selectionLength;

    CYVETO.Sys.XamlPrizpusobeni.ISSWWinFormsHost
      cyvetoWinFormHost;

    string
      uidFieldName;

    #endregion

    #region Properties and selected functions
    public AvFormBasedOnUserControl() : this((PraAgenda)null) { }

		public AvFormBasedOnUserControl(PraAgenda agenda)
		{
      this.userActivityLog = null;
      // In the designer no log is started, so userActivityLog stays null and all later uses check
      // for that.
      if (this.NotDesignMode)
        this.userActivityLog = LanbeVan.Servis.cUserActivity.ZahajitLogovani(
          Session.Current.ID, this.ToString(),
          "Otevření - zavření", "Formulář (WinForms)",
          "agenda: " + (agenda == null ? "nezjištěno" : agenda.Label));

      this.agenda = agenda;
      if (this.agenda != null)
        this.refreshObject = agenda.Seznam;
			InitializeComponent();
      KontrolaPameti.ZapisObjektDoTabulky(this.guid, "AvFormBasedOnUserControl ");

      try
      {
        // If the icon cannot be loaded, newIcon stays null and the required-field mark uses the
        // default icon.
        newIcon = IcoManager.LoadIconFromResource("Images", "sediva.ico");
      }
      catch (System.Exception)
      {
      }
      oldIcon = errorProvider.Icon;

      // Load records how long it took from the start of logging until the screen was initialised;
      // ReadLookups may overwrite the value later.
      this.Load += delegate(object o, EventArgs e)
      {
        if (this.userActivityLog != null)
          this.userActivityLog_formInitedTimespan = this.userActivityLog.ElapsedMillisecondsFromStart;
      };
		}

    /// <summary>
    /// If true - Spodní část fromu s OK cudlama je na formuláři
    /// </summary>
    [System.ComponentModel.DefaultValue(true)]
    public bool UkazSpodniCudlyOnForm
    {
      get { return ukazSpodniCudlyOnForm; }
      set { ukazSpodniCudlyOnForm = value; }
    }

    public void HodSeDoPoprediSHlaskou(string _hlaska)
    {
      this.HodSeDoPopredi(_hlaska);
    }

    public void HodSeDoPopredi()
    {
      this.HodSeDoPopredi(null);
    }

    public void HodSeDoPopredi(string _hlaska)
    {
      if (Thisform != null)
      {
        Thisform.Activate();
        if (Thisform.WindowState == FormWindowState.Minimized)
          Thisform.WindowState = FormWindowState.Normal;

        if (!String.IsNullOrEmpty(_hlaska))
          CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(_hlaska, "Upozornění", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Information);
      }
    }


    public void UkonciSeZAutomat()
    {
      if (Thisform != null)
        Thisform.Close();
    }

    [Obsolete("Zmenit na CYVETOFocus", true)]
    public new bool Focus()
    {
      return base.Focus();
    }

    protected virtual void OnFocusChanged(System.EventArgs e)
    {
      if(this.FocusChanged != null)
      {
        FocusChanged(this, e);
      }
    }

    public bool CYVETOFocus()
    {
      bool result = base.Focus();
      OnFocusChanged(new System.EventArgs());
      return result;
    }

    public int SelectionLength
    {
      get { return this.selectionLength; }
      set { this.selectionLength = value; }
    }

    public CYVETO.Sys.XamlPrizpusobeni.ISSWWinFormsHost CYVETOWinFormHost
    {
      get { return this.cyvetoWinFormHost; }
      set { this.cyvetoWinFormHost = value; }
    }

    /// <summary>
    /// Agenda ve kterem uzivatel zadal vytvoreni modu AvForm
    /// </summary>
    public PraAgenda Agenda
    {
      get { return agenda; }
    }

    public AvErrorProvider ErrorProvider
    {
      get { return errorProvider; }
    }

    /// <summary>
    /// Datovy objekt pouzity pro vysledne zobrazeni v gridu
    /// A bude v Agende pouzit pro refresh gridu a detailu
    /// </summary>
    public virtual object RefreshObject
    {
      get { return refreshObject; }
      set { refreshObject = value; }
    }

    /// <summary>
    /// Definice sestavy, do jejiho filtru je prvek vlozen (nastavi ji filtr pri vytvoreni prvku).
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy { get; set; }

    public virtual string NadpisNadForm
    {
      get { return nadpisNadForm; }
      set { 
        // The description is refreshed before the new title is assigned, so the memory table gets
        // the old title.
        obnovPopisVKontrPam();
        nadpisNadForm = value;
        // Jen pokud uz existuje
        if (Thisform != null)
          Thisform.Text = nadpisNadForm;
      }
    }

    private void obnovPopisVKontrPam()
    {
      try
      {
        Control rodic = this.Parent;
        string cesta = this.Name;
        while (rodic != null)
        {
          cesta = rodic.Name + "." + cesta;
          rodic = rodic.Parent;
        }
        KontrolaPameti.ObnovPopisVTabulce(this.guid, "AvFormBasedOnUserControl | " + this.nadpisNadForm + " | " + cesta);
      }
      catch (System.Exception ex)
      {
        if (Enviroment.JsemNaProseku())
          CYVETOErrors.UserErrors(ex);
      }
    }

    public FormStartPosition StartPosition
    {
      get { return startPosition; }
      set
      {
        startPosition = value;
        if (Thisform != null)
        {
          Thisform.StartPosition = this.StartPosition;
        }
      }
    }

    public Form Thisform
    {
      get { return thisform; }
      set { thisform = value; }
    }

    public virtual string IDFormulareProSoubeh
    {
      get { return "AvFormBasedOnUserControl"; }
    }

    public virtual string IDZaznamuProSoubeh
    {
      get 
      {
        // On the Prosek network a descendant that does not override this property gets an error;
        // elsewhere a shared key is used for every record.
        if (Enviroment.JsemNaProseku())
          throw new CYVETOFramework.Exceptions.OnlyMessageBoxException("Vlastnost IDZaznamuProSoubeh musí být přepsána.");
        return this.IDFormulareProSoubeh + "idZaznamu"; 
      }
    }

    /// <summary>
    /// Zustanou zde informace o tom, jak dopadl poslednei kontrolni soucet
    /// </summary>
    [System.ComponentModel.DefaultValue(null)]
    public string PosledniKontrolniSoucetSoubeh
    {
      get { return posledniKontrolniSoucetSoubeh; }
      set { posledniKontrolniSoucetSoubeh = value; }
    }

    /// <summary>
    /// Rika, zda chce uzivatel kontrolovat soubeh zaznamu
    /// Tim padem se da i vypnout kontrola lokalne pro jednotlive formulare.
    /// Defaultni hodnota je false.
    /// </summary>
    [System.ComponentModel.DefaultValue(null)]
    public bool KontrolovatSoubeh
    {
      get { return kontrolovatSoubeh; }
      set { kontrolovatSoubeh = value; }
    }

    /// <summary>
    /// UID, které bylo zadáno do SerVeru z dané stanice. Pokud je hodnota nastavena na NULL, pak se zatím
    /// Soubeh nekontroluje.
    /// Tato hodnota označuje, že se na zadaném zaznamu IDZaznamu, s prihlasenym loginem na teto staniced
    /// prace s tímto formulářen. 
    /// </summary>
    [System.ComponentModel.DefaultValue(null)]
    public string UidProKontroluSoubehu
    {
      get { return uidProKontroluSoubehu; }
      set { uidProKontroluSoubehu = value; }
    }
    #endregion

    


    /// <summary>
    /// Returns false only when KontrolujSoubeh throws InvisibleException, which the callers treat
    /// as "do not show the form". With the check turned off, the result is always true and no
    /// record is registered.
    /// </summary>
    private bool zapniKontroluSoubehu()
    {
      bool ok = true;
      if (this.kontrolovatSoubeh)
      {
        try
        {
          cSoubeh.KontrolujSoubeh(this);

          // A Zaznam do databaze
          uidProKontroluSoubehu = cServerSoubehSingl_Proxy.PridejZaznam(this.IDZaznamuProSoubeh, Session.Current.LoginName.ToString());
        }
        catch (CYVETOFramework.Exceptions.InvisibleException)
        {
          ok = false;
        }
      }

      return ok;
    }

    /// <summary>
    /// Zobrazí formulář jako Modeless
    /// </summary>
    /// <param name="agenda"></param>
    public virtual void ShowAsForm(PraAgenda agenda)
    {
      try
      {
        this.shodFrmWorking();

        //-----------------
        // Prenos agendy AV formem LanbeVan
        //-----------------
        if (agenda != null)
        {
          this.agenda = agenda;

          // Before creating of form
          // Must register dependency on control
          // to inform about all changes in this
          // control (complete refresh all datas in grid)
          this.agenda.AddDependency(this);
        }

        this.Thisform = this.sestavForm();
        Form opener = Form.ActiveForm;

        // Before ZapniKontroluSoubehu (umožňuje klonování)
        this.ZvyrazniPovinne(this, true);

        //-------------------
        // Kontrola Soubehu
        //-------------------
        if (this.zapniKontroluSoubehu())
        {
          guidProMereniCasuNaVykresleni = CYVETO.Sys.CYVETOOptimalizationLog.BeginHeader(this, "ShowAsForm", "ShowAsForm původní formulář");
          this.thisform.Shown += new EventHandler(thisform_Shown);
          // Show is not blocking; the handler registered on Shown ends the render-time
          // measurement. The handler is not removed, but the Guid.Empty check in it makes repeated
          // calls harmless.
          Thisform.Show();
          if (zmensiFormPokudSeNevejdeNaObrazovku)
            this.zkontrolujVelikostVsScreen();
        }
      }
      catch (System.Threading.ThreadAbortException)
      {
        Sys.SharedFramework.ResetAbort();
      }
    }

    void thisform_Shown(object sender, EventArgs e)
    {
      if(guidProMereniCasuNaVykresleni != Guid.Empty)
      {
        Sys.CYVETOOptimalizationLog.EndHeader(guidProMereniCasuNaVykresleni);
        guidProMereniCasuNaVykresleni = Guid.Empty;
      }
    }

    /// <summary>
    /// Zobrazí formulář jako Modal
    /// </summary>
    /// <returns>DialogResult</returns>
    public virtual DialogResult ShowAsDialog(bool ZvyraznitPovinne)
    {
      DialogResult result = DialogResult.Cancel;

      try
      {
        this.shodFrmWorking();

        this.Thisform = this.sestavForm();

        // Waiting windows are hidden so they do not cover the modal dialog. They are restored
        // after ShowDialog returns; if an exception other than an abort is thrown, they stay
        // hidden.
        Hashtable activeWindows = CekaciOkno.HideAllWorkingWindow();
        this.ZvyrazniPovinne(this, ZvyraznitPovinne);

        // Before ZapniKontroluSoubehu (umožňuje klonování)
        //-------------------
        // Kontrola Soubehu
        //-------------------
        if (this.zapniKontroluSoubehu())
        {
          if (zmensiFormPokudSeNevejdeNaObrazovku)
            this.Thisform.Shown += new EventHandler(Thisform_Shown_zkontrolujVelikostVsScreen);
          // Pokud funguji testy, tak vraciim, ze formular je v poradku zavren (aby se mohla volat okamzite metoda Grab na prislusne formulari)
          if (((CYVETO.WinControls.Utils.CYVETORunMode.RunMode)Sys.AvTrace.UserType) != CYVETO.WinControls.Utils.CYVETORunMode.RunMode.Testing)
          {
            // In Testing mode the form is only shown and OK is returned straight away, so a test
            // can keep working with the open form.
            result = this.Thisform.ShowDialog();

            if (closeWithDialogResultVolano)
              result = (DialogResult)Enum.Parse(typeof(DialogResult), CYVETODialogResult.ToString());
          }
          else
          {
            // Při testování Vracím, že vše probihlo v pořádku
            this.Thisform.Show();
            result = DialogResult.OK;
          }
        }
        CekaciOkno.ShowAllWorkingWindow(activeWindows);
      }
      catch (System.Threading.ThreadAbortException)
      {
        Sys.SharedFramework.ResetAbort();
      }
      catch (System.Exception)
      {
        throw;
      }
      return result;

    }


    public CYVETO.Prizpusobeni.CYVETODialogResult CYVETODialogResult
    {
      get { return this.cyvetoDialogResult; }
      set { this.cyvetoDialogResult = value; }
    }

    public void CloseWithDialogResult()
    {
      // The closing result is always Ano, so this assumes CYVETODialogResult.Ano has a matching
      // DialogResult name.
      this.cyvetoDialogResult = CYVETO.Prizpusobeni.CYVETODialogResult.Ano;
      this.closeWithDialogResultVolano = true;
      this.Thisform.Close();
    }

    void Thisform_Shown_zkontrolujVelikostVsScreen(object sender, EventArgs e)
    {
      // The handler unsubscribes itself so the size check runs only on the first Shown.
      this.Thisform.Shown -= new EventHandler(Thisform_Shown_zkontrolujVelikostVsScreen);
      this.zkontrolujVelikostVsScreen();
    }

    /// <summary>
    /// Unlike the overload with a parameter, this one skips the concurrent-edit check and also does
    /// not wait in MetodaSpoustiZastupneProgramy mode.
    /// </summary>
    public virtual DialogResult ShowAsDialog()
    {
      DialogResult result = DialogResult.Cancel;
      
      try
      {
        this.shodFrmWorking();
        this.Thisform = this.sestavForm();
        Hashtable activeWindows = CekaciOkno.HideAllWorkingWindow();
        this.ZvyrazniPovinne(this, true);

        if(this.zmensiFormPokudSeNevejdeNaObrazovku)
          this.Thisform.Shown += new EventHandler(Thisform_Shown_zkontrolujVelikostVsScreen);

        // Pokud funguji testy, tak vraciim, ze formular je v poradku zavren (aby se mohla volat okamzite metoda Grab na prislusne formulari)
        if (((Utils.CYVETORunMode.RunMode)Sys.AvTrace.UserType) != Utils.CYVETORunMode.RunMode.Testing
          && ((Utils.CYVETORunMode.RunMode)Sys.AvTrace.UserType) != CYVETO.WinControls.Utils.CYVETORunMode.RunMode.MetodaSpoustiZastupneProgramy)
        {
          result = this.Thisform.ShowDialog();

          if (closeWithDialogResultVolano)
            result = (DialogResult)Enum.Parse(typeof(DialogResult),this.CYVETODialogResult.ToString());

        }
        else
        {
          // Při testování Vracím, že vše probihlo v pořádku
          this.Thisform.Show();
          result = DialogResult.OK;
        }

        CekaciOkno.ShowAllWorkingWindow(activeWindows);
      }
      catch (System.Threading.ThreadAbortException)
      {
        Sys.SharedFramework.ResetAbort();
      }

      return result;
    }

    [System.ComponentModel.DefaultValue(false)]
    public bool ZmensiFormPokudSeNevejdeNaObrazovku
    {
      get { return zmensiFormPokudSeNevejdeNaObrazovku; }
      set { zmensiFormPokudSeNevejdeNaObrazovku = value; }
    }

    /// <summary>
    /// Vycentruje okno na obrazovce, toto se centrovani udela POUZE na PrimaryScreen. Tzn.pokud je okno volano pri duplicite obrazovek, tak se okno nezobrazi na hlavni obrazovce, ale pouze ceka "za nejakou"
    /// Pres tuto metodu se tudiz nove vyresit centrovani na obrazovce
    /// </summary>
    protected void vycentrujOknoNaObr()
    {
      if(thisform != null)
      {
        try
        {
          // Centres on the primary screen only. Example: working area height 1040 and form height
          // 600 give Top = 520 - 300 = 220.
          thisform.Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2) - (thisform.Height / 2);
          thisform.Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2) - (thisform.Width / 2);
        }
        catch(Exception ex)
        {
          if (Enviroment.JsemNaProseku())
            CYVETOErrors.UserErrors(ex);
        }
      }
    }

    /// <summary>
    /// Zkontroluje, zda se formula nevejde, pokud se nevejde, nastavi pozici na 0,0 a nastavi SIZE na nejmensi max možný
    /// </summary>
    protected void zkontrolujVelikostVsScreen()
    {
      if(this.zmensiFormPokudSeNevejdeNaObrazovku && thisform != null)
      {
        try
        {
          int maxHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
          int maxWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;

          // A form taller than the working area is cut down to its height and widened by 20 px.
          // The width check below then runs on the widened value, so the width is still capped at
          // the screen width.
          if(thisform.Height > maxHeight)
          {
            this.HorniPanel.AutoScroll = true;
            thisform.Height = maxHeight;
            thisform.Width += 20;
          }
          if(thisform.Width > maxWidth)
          {
            this.HorniPanel.AutoScroll = true;
            thisform.Width = maxWidth;
          }
        }
        catch(Exception ex)
        {
          if (Enviroment.JsemNaProseku())
            CYVETOErrors.UserErrors(ex);
        }
      }
    }


    /// <summary>
    /// Pokud se ma sestavit nove okno, tak sesklada okno
    /// pro formular based on User Control
    /// virtual - mozny changeni pro potomstvo
    /// </summary>
    /// <returns>Form</returns>
    virtual protected AvForm sestavForm()
    {
      // The window is built only once. Later calls return the existing form together with its
      // handlers, so the Closing and Closed handlers are not added twice.
      AvForm form = ((AvForm)thisform);
      if(form == null)
      {
        form = new AvForm();

        form.WindowState = this.windowState;
        form.TopMost     = this.topMost;

        // The focused control is saved before the Add. Moving the control into a new form loses
        // ActiveControl, so it is set again afterwards.
        Control activatedControl = ActiveControl;

        form.Controls.Add(this);

        if (activatedControl != null)
        {
          form.ActiveControl = activatedControl;
        }

        // The form's client area takes the control's design size; only after that is Dock Fill
        // set, otherwise the size would be lost.
        form.ClientSize = this.Size;
        form.Text = NadpisNadForm;
        this.Dock = DockStyle.Fill;

        // Schovani dolnich ok cudliku
        this.UkazSpodniCudly(this.ukazSpodniCudlyOnForm);

        form.StartPosition = StartPosition;

        form.Closing += new CancelEventHandler(delegate(Object o, CancelEventArgs e) 
        {
          // Grid settings are saved before the closing handlers run, so they are saved even if
          // closing is then cancelled.
          shodFrmWorking();
          this.ulozNastaveniDoXMLProNekterePrvky(this);
          if (this.formClosing != null)
            formClosing(this.thisform, e);

          // The concurrent-edit record is released only when no handler cancelled closing;
          // otherwise the record stays locked while the form is still open.
          if (!e.Cancel)
          {
            if (uidProKontroluSoubehu != null)
            {
              this.PosledniKontrolniSoucetSoubeh = "VYPNUTO";
              CYVETOFramework.cServerSoubehSingl_Proxy.OdeberZaznam(this.uidProKontroluSoubehu);
            }
          }
        });

        /////-------------------------------
        /////   DISPOSE FORMU
        /////-------------------------------
        form.Closed += new EventHandler(
          delegate(Object o, EventArgs e)
          {
            if (this.userActivityLog != null)
            {
              // Detail grows in two steps, e.g. "agenda: X, inicializace: 350 [ms], název: Y". F0
              // rounds the milliseconds to a whole number.
              this.userActivityLog.Detail = (DBString)(this.userActivityLog.Detail.ToString() + ", inicializace: " + this.userActivityLog_formInitedTimespan.ToString("F0") + " [ms]");
              this.userActivityLog.Detail = (DBString)(this.userActivityLog.Detail.ToString() + ", název: " + (this.NadpisNadForm ?? "nezjištěno"));

              this.upravUserActivityLogPredDokoncenim(this.userActivityLog);

              this.userActivityLog.DokonciLogovani();
            }

            // Removes the dependency added in ShowAsForm, so the agenda keeps no reference to the
            // closed form.
            if (this.agenda != null)
              this.agenda.RemoveDependency(this);
          });

        this.SetGuidProText(); 
      }

      return form;
    }

    /// <summary>
    /// Zde si potomek muze upravit userActivityLog pred dokoncenim logu
    /// </summary>
    /// <param name="userActivityLog"></param>
    protected virtual void upravUserActivityLogPredDokoncenim(LanbeVan.Servis.cUserActivity userActivityLog)
    {
    }

    /// <summary>
    /// Called when user tries to close the form.
    /// </summary>
    public event CancelEventHandler ClosingForm
    {
      add { this.formClosing += value; }
      remove { this.formClosing -= value; }
    }

    /// <summary>
    /// Window state of formular
    /// </summary>
    public FormWindowState WindowState
    {
      get { return this.windowState; }
      set { this.windowState = value; }
    }

    /// <summary>
    /// Bring window to front
    /// </summary>
    public new void BringToFront()
    {
      if (this.thisform != null)
        this.thisform.BringToFront();
      base.BringToFront();
    }

    /// <summary>
    /// Window indikator TOPMOST
    /// </summary>
    public bool TopMost
    {
      get
      {
        // The value is synced from the real form because its TopMost can be changed directly on
        // the form.
        if (this.thisform != null)
          this.topMost = this.thisform.TopMost;
        return this.topMost;
      }
      set
      {
        this.topMost = value;
        if (this.thisform != null)
          this.thisform.TopMost = value;
      }
    }

    #region UlozNastaveniDoXMLProNekterePrvky
    private void ulozNastaveniDoXMLProNekterePrvky(Control _ctrl)
    {
      if (_ctrl.Controls != null)
      {
        foreach (Control ctrl in _ctrl.Controls)
        {
          if (ctrl is AvGrig2Grid)
          {
            ((AvGrig2Grid)ctrl).SaveOptionToXML();
          }
          else
          {
            this.ulozNastaveniDoXMLProNekterePrvky(ctrl);
          }
        }
      }
    }

    #endregion


    /// <summary>
    /// Metoda pro skryti - zobrazeni Spodnich cudliku s OK - Cancel
    /// </summary>
    /// <param name="ukaz">Zda se maji cudliky zobrazit</param>
    public void UkazSpodniCudly(bool ukaz)
    {
      this.DolniPanel.Visible = ukaz;
    }


    #region SetReadOnly
    /// <summary>
    /// Pro komunikaci s agendou, zda je aktuální form (control) v režimu READ ONLY 
    /// </summary>
    [System.ComponentModel.DefaultValue(false)]
    public bool ReadOnly
    {
      get { return this.readOnly; }
    }

    public virtual void SetReadOnly()
    {
      this.SetReadOnly(true);
      this.SetGuidProText();
      if (!this.hromadneNenastavovatNePovinneVSetReadOnly)
        this.NastavVseNePovinne();
    }

    public void SetReadOnlyPriznak(bool jak)
    {
      this.readOnly = jak;
    }

    /// <summary>
    /// Pokud je false, pak při metodě SetReadOnly budou vsechny prvky nastaveny na Povinne = false
    /// Jinak zustanou povinné, pokud tak v designeru nastavite.
    ///  Pokud pak po SetReadOnly pouzijete NastavVseNePovinne() je ctverec s vykricnikem pro nej smazan
    /// </summary>
    public bool HromadneNenastavovatNePovinneVSetReadOnly
    {
      get { return hromadneNenastavovatNePovinneVSetReadOnly; }
      set { hromadneNenastavovatNePovinneVSetReadOnly = value; }
    }

    public void NastavVseNePovinne()
    {
      nastavVseNePovinne(this);
    }

    private void nastavVseNePovinne(Control ctrl)
    {
      if (ctrl != null)
      {
        if (ctrl is ICheckable)
          ((ICheckable)ctrl).Povinne = false;
        foreach (Control c in ctrl.Controls)
          this.nastavVseNePovinne(c);
      }
    }

    /// <summary>
    /// Nastaví, formulář, nebo komponentu controlu
    /// Descendants: Read Only
    /// </summary>
    /// <param name="readOnly">Priznak zda if ReadOnly nebo ne</param>
    public virtual void SetReadOnly(bool readOnly)
    {
      // ReadOnlyChanged fires only on a real change, but the controls are set again on every call.
      bool readOnlyNeniZmenen = this.readOnly == readOnly;
      this.readOnly = readOnly;

      SetReadOnly(this, readOnly);

      if (this.ReadOnlyChanged != null && !readOnlyNeniZmenen)
        this.ReadOnlyChanged(this, new EventArgs());
    }

    public static void SetReadOnly(Control control, bool readOnly)
    {
      bool setOnControlYes = true;
      // A multi-line textbox stays enabled so its text can still be scrolled and copied;
      // single-line fields are disabled.
      if (control is Basic.AvTextBox)
      {
        if (((Basic.AvTextBox)control).Multiline)
          ((Basic.AvTextBox)control).ReadOnly = readOnly;
        else
          ((Basic.AvTextBox)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Basic.AvTextBoxMask)
      {
        ((Basic.AvTextBoxMask)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Basic.AvCheckBox)
      {
        ((Basic.AvCheckBox)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Basic.AvComboBox)
      {
        ((Basic.AvComboBox)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Basic.AvRadioButton)
      {
        ((Basic.AvRadioButton)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Basic.AvTextBoxDatum)
      {
        ((Basic.AvTextBoxDatum)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is AvCiselnik)
      {
        ((AvCiselnik)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Basic.AvUserControlProPrvky)
      {
        ((Basic.AvUserControlProPrvky)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Basic.AvTextBoxButton)
      {
        ((Basic.AvTextBoxButton)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Basic.AvCheckedListBox)
      {
        ((Basic.AvCheckedListBox)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Basic.AvNumericUpDown)
      {
        ((Basic.AvNumericUpDown)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is AvTextBoxDirectoryOpenDialog)
      {
        ((AvTextBoxDirectoryOpenDialog)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is AvTextBoxFileOpenDialog)
      {
        ((AvTextBoxFileOpenDialog)control).Enabled = !readOnly;
        setOnControlYes = false;
      }
      if (control is Sys.XamlPrizpusobeni.ICiselnik)
      {
        ((Sys.XamlPrizpusobeni.ICiselnik)control).Enabled = !readOnly;
        setOnControlYes = false;
      }



      // Recursion goes only into containers. The listed controls have their own children, which
      // are not touched here.
      if (setOnControlYes)
      {
        for (int i = 0; i < control.Controls.Count; i++)
        {
          SetReadOnly(control.Controls[i], readOnly);
        }

      }
    }
    #endregion

    [System.ComponentModel.DefaultValue(null)]
    public string GuidProPravo
    {
      get { return this.guidProPravo; }
      set { this.guidProPravo = value; }
    }

    public void SetGuidProText()
    {
      if (!this.uzProbehlSetGuidProText)
      {
        SetGuidProText(this, this.Name, this);
        this.uzProbehlSetGuidProText = true;
      }
    }

    public static void SetGuidProText(Control control, string nameOfVokno, Control parent)
    {
    }
    

    #region ZvyrazniPovinne
    /// <summary>
    /// Funkce, která vrátí instanci formulaře, ve kterém je daný ctrl položen. Pokud jsem v aplikaci, a na formuláři jsem volal komponentu druhého formuláře.
    /// Pak - privodní je vrácen ten nadřazený formulář, ten na kterém je používán prvek výchozí metody
    /// </summary>
    /// <param name="ctrl"></param>
    /// <returns></returns>
    public AvFormBasedOnUserControl GetBaseAvFormBasedOnUserControl(Control ctrl)
    {
      AvFormBasedOnUserControl form = this;
      // Climbs up to the nearest Form; among the nested forms of this type, the highest one wins.
      // With no ancestor of this type the result is this form.
      while (ctrl.Parent != null && !(ctrl.Parent is Form))
      {
        ctrl = ctrl.Parent;
        if (ctrl is AvFormBasedOnUserControl)
          form = (AvFormBasedOnUserControl)ctrl;
      }
      return form;
    }

    /// <summary>
    /// Pokud metoda existuje u objektu AvFormBasedOnUserControl, a reálny formular který je nadřazen daný prvek je stejný jako volání metody
    /// tak je volána metoda zvýrazni povinne na daném formuláři. Není směrodatné, v jaké objektové instanci je tento formular jako metoda 
    /// schován (pokud volám metody na komponente - detailu na hlavním formuláři)
    /// </summary>
    /// <param name="control"></param>
    /// <param name="zvyrazni"></param>
    public virtual void ZvyrazniPovinne(Control control, Boolean zvyrazni)
    {
      control.SuspendLayout();
      AvFormBasedOnUserControl form = GetBaseAvFormBasedOnUserControl(control);
      form.ZvyrazniPovinneOnbase(control, zvyrazni);
      control.ResumeLayout(false);
    }

    /// <summary>
    /// Vyznaci povinne polozky v controlu (jako ZvyrazniPovinne(control, true)).
    /// </summary>
    public void ZvyrazniPovinne(Control control)
    {
      ZvyrazniPovinne(control, true);
    }

    public virtual void ZvyrazniPovinneOnbase(Control control, bool zvyrazni)
    {
      this.zvyrazniPovinne(control, zvyrazni);
    }

    protected string ErrorMessagePovinnaPolozka
    {
      get { return errorMessagePovinnaPolozka; }
      set { errorMessagePovinnaPolozka = value; }
    }

    private void zvyrazniPovinne(Control control, Boolean zvyrazni)
    {
      // The required-field mark uses the grey icon. CheckControl switches back to the original
      // icon for validation errors.
      errorProvider.Icon = newIcon;

      // Prve REFRESH Ciselniku, aby znovu najel na DoplnHodnotuProPovinnePriJednomZaznamu
      if (control is AvCiselnik)
        ((AvCiselnik)control).DoplnHodnotuProPovinnePriJednomZaznamu();

      if (control is ICheckable)
      {
        ICheckable icheck = (ICheckable)control;
        if (icheck.Povinne == true)
        {
          if (zvyrazni)
          {
            try
            {
              // Exceptions from SetError are caught here and ignored.
              errorProvider.SetError(control, this.errorMessagePovinnaPolozka);
            }
            catch (Exception ex)
            {
              string s = ex.Message;
            }
          }
          else
            errorProvider.SetError(control, "");
        }
        else
          errorProvider.SetError(control, "");
      }
      if (WinControls.Utils.Utils.JeTypu(control, "CYVETO.Sys.XamlPrizpusobeni.CYVETOElementHost"))
        zvyrazniPovinneWpf(control, zvyrazni);

      for (int i = 0; i < control.Controls.Count; i++)
      {
        Control contr = control.Controls[i];
        zvyrazniPovinne(contr, zvyrazni);
      }
    }

    // WPF typy jen zde: pod Mono WPF neni a metoda s nimi se neprelozi.
    private static void zvyrazniPovinneWpf(Control control, Boolean zvyrazni)
    {
        System.Windows.UIElement element = ((Sys.XamlPrizpusobeni.CYVETOElementHost)control).Child;
        if (element is XAMLControls.Interfaces.IIsValid)
        {
          XAMLControls.Interfaces.IIsValid elem = (XAMLControls.Interfaces.IIsValid)element;
          if (elem.Povinne)
            if (zvyrazni)
              elem.NastavSe(XAMLControls.Interfaces.StavyPovinne.YellowYesNo);
            else
              elem.NastavSe(XAMLControls.Interfaces.StavyPovinne.None);
          else
            elem.NastavSe(XAMLControls.Interfaces.StavyPovinne.None);
        }
    }

    /// <summary>
    /// Zda je da dana komponenta povinna a pokud je povinna a není zadana hodnota, je označeno errorProvider.SetError
    /// </summary>
    /// <param name="control">Kontrolovaná CheckControl</param>
    public virtual void OznacPovinne(Control control)
    {
      if (control is ICheckable)
      {
        ICheckable icheck = (ICheckable)control;
        if (icheck.Povinne == true && icheck.IsValid() == false)
        {
          errorProvider.SetError(control, icheck.ErrorMessageToolTipNadVykricnikemProNevyplneny);
        }
        else
        {
          errorProvider.SetError(control, "");

        }
      }

      for (int i = 0; i < control.Controls.Count; i++)
      {
        OznacPovinne(control.Controls[i]);
      }
    }
    #endregion

    #region CheckControl
    /// <summary>
    /// Zda je control povinny a vyplneny (Bud rekurzivne ovlada vsechny TextBoxes na hlavnim controlu)
    /// vraci true pokud OK (nemusí provádět kontrolu jen na komponentě, pokud je zadana null, nebo jiná komponenta pak se provede checkControl pocitano od 
    /// baze parent u dané komponenty
    /// </summary>
    public virtual bool CheckControl()
    {
      errorProvider.Icon = oldIcon;
      // On failure DialogResult is set to None, which keeps a form closed by a button open.
      bool ret = CheckControl(this, this);

      if (!ret)
        if (this.thisform != null)
          this.thisform.DialogResult = DialogResult.None;

      return ret;
    }

    /// <summary>
    /// Zda je control povinny a vyplneny (Bud rekurzivne ovlada vsechny TextBoxes na hlavnim controlu)
    /// Staticka metoda
    /// ---- vraci true pokud OK
    /// </summary>
    /// <param name="control">Control</param>
    /// <returns>Success</returns>
    public static bool CheckControl(Control control, AvFormBasedOnUserControl thisForm)
    {
      string message = "";
      if (thisForm != null)
        thisForm.ErrorProvider.Icon = new Basic.AvErrorProvider().Icon;

      bool ret = checkControl(control, thisForm, true, ref message);
      if (!ret)
      {
        // If the field supplied no text, the global textbox message is used.
        if (message == null || message == "")
          message = Basic.AvTextBox.ErrorMessageProNevyplnenyGlobal;
        AvMessageBox.Show(message, "Info", System.Windows.Forms.MessageBoxButtons.OK,MessageBoxIcon.Hand);
      }

      return ret;
    }

    private static bool checkControl(Control control, AvFormBasedOnUserControl thisForm, bool vyhodMessage, ref string message)
    {
      // ok is carried through the recursion. Only the first invalid required field sets the
      // message and gets focus; later ones only get the error icon.
      bool ok = vyhodMessage;
      if (control is ICheckable)
      {
        ICheckable icheck = (ICheckable)control;
        if (icheck.Povinne == true && icheck.IsValid() == false)
        {
          if (thisForm != null)
            thisForm.errorProvider.SetError(control, icheck.ErrorMessageToolTipNadVykricnikemProNevyplneny);
          if (ok)
          {
            message = icheck.ErrorMessageProNevyplneny;

            // Info jen pro vyvoj, zakaznici ji nechteji.
            if (((CYVETO.WinControls.Utils.CYVETORunMode.RunMode)Sys.AvTrace.UserType) == CYVETO.WinControls.Utils.CYVETORunMode.RunMode.Development)
            {
              message += "\n\r" + control.Name + ", " + control.Text + ", " + control.ToString();
            }
            control.Focus();

            // A zde nastavím
            ok = false;
          }
        }
        else
        {
          if (thisForm != null)
          {
            thisForm.errorProvider.SetError(control, "");
          }
        }
      }

      if (WinControls.Utils.Utils.JeTypu(control, "CYVETO.Sys.XamlPrizpusobeni.CYVETOElementHost"))
        ok = checkControlWpf(control, ok, ref message);

      foreach (System.Windows.Forms.Control ctrl in control.Controls)
        ok = checkControl(ctrl, thisForm, ok, ref message);
      return ok;
    }

    // WPF typy jen zde: pod Mono WPF neni a metoda s nimi se neprelozi.
    private static bool checkControlWpf(Control control, bool ok, ref string message)
    {
        System.Windows.UIElement element = ((Sys.XamlPrizpusobeni.CYVETOElementHost)control).Child;
        if (element is XAMLControls.Interfaces.IIsValid)
        {
          XAMLControls.Interfaces.IIsValid elem = (XAMLControls.Interfaces.IIsValid)element;
          if (elem.Povinne && !elem.IsValid)
          {
            if (ok)
            {
              ok = false;
              message = elem.ErrorMessageProNevyplneny;
            }
          }
        }
        return ok;
    }
    #endregion

    #region CheckSecurity
    public virtual void CheckSecurity()
    {
      if (this.NotDesignMode)
      {
        CYVETO.CYVETOFramework.Security.ConditionList condList = CYVETO.CYVETOFramework.Security.ConditionList.Or;
        CheckSecurity(this, condList, false);
      }
    }

    public virtual void CheckSecurity(CYVETO.CYVETOFramework.Security.ConditionList condList)
    {
      // The condition list is applied only in edit mode; in read-only mode permissions are not
      // checked again.
      if (!this.ReadOnly)
        CheckSecurity(this, condList, true);
    }

    public static void CheckSecurity(Control control)
    {
      CYVETO.CYVETOFramework.Security.ConditionList condList = CYVETO.CYVETOFramework.Security.ConditionList.Or;
      CheckSecurity(control, condList, false);
    }

    public static void CheckSecurity(Control control, CYVETO.CYVETOFramework.Security.ConditionList condList, bool useCondList)
    {
      if (control is ISecurityWinControl)
      {
        ISecurityWinControl icontrol = (ISecurityWinControl)control;
        if (useCondList)
          icontrol.CondList = condList;
        icontrol.RefreshSecurityStatus();
      }

      for (int i = 0; i < control.Controls.Count; i++)
      {
        CheckSecurity(control.Controls[i], condList, useCondList);
      }
    }
    #endregion

    #region NactiDoTextBoxuNewBusiness
    /// <summary>
    /// Funkce ktera slouzi pro validaci a nacteni dat do bussiness
    /// objektu z daneho TextBoxu usercontrolu.
    /// </summary>
    public virtual void NactiDoTextBoxuNewBusiness(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }


    #endregion

    #region ReadLookups
    internal class lookupThread : CYVETO.CYVETOFramework.IOdstranSiObjekty
    {
      private Thread thread = null;
      private WinControls.Interfaces.AvICiselnik lookUp = null;
      private lookupThread lThread = null;
      private string identStr = null;
      private bool noWait = false;
      private AvUserControl mainControl;
      //
      protected bool
        odstranSiObjektyVolano = false;

      public lookupThread(AvUserControl control)
      {
        mainControl = control;
      }

      internal WinControls.Interfaces.AvICiselnik LookUp
      {
        get { return lookUp; }
      }

      public virtual void OdstranSiObjekty()
      {
        // The flag makes repeated calls do nothing, which stops endless recursion if two
        // lookupThread objects point at each other through lThread.
        if (!this.odstranSiObjektyVolano)
        {
          this.odstranSiObjektyVolano = true;

          try
          {
            if (this.thread != null && this.thread.IsAlive)
              this.thread.Abort();
          }
          catch (System.Exception ex)
          {
            CYVETO.CYVETOFramework.CYVETOErrors.UserErrorsDeveloperOnly(ex);
          }
          try
          {
            if (this.lThread != null && !this.lThread.OdstranSiObjektyVolano)
              this.lThread.OdstranSiObjekty();
          }
          catch (System.Exception ex)
          {
            CYVETO.CYVETOFramework.CYVETOErrors.UserErrorsDeveloperOnly(ex);
          }

          // Odstran objekty
          this.lThread = null;
          this.thread = null;
          this.lookUp = null;
          this.mainControl = null;
        }
      }

      public bool OdstranSiObjektyVolano
      {
        get { return this.odstranSiObjektyVolano; }
      }

      public void Start(ref WinControls.Interfaces.AvICiselnik lookup)
      {
        lookup.SetReadLookupsProbehlo();
        this.lookUp = lookup;
        this.noWait = lookup.NoWait;
        identStr = lookup.IdentString;

        // The worker thread is started before it is registered in ThreadList, so a ClearThreads
        // call that runs in between does not see it and cannot abort it.
        thread = new Thread(new ThreadStart(lookup.DoReadData));
        thread.Start();

        bool lockTaken = false;
        try
        {
          // Taking the lock on the owning control serialises additions to its ThreadList; the key
          // is the current Count, so two unlocked adds could compute the same key and the second
          // Add would throw on a duplicate key.
          System.Threading.Monitor.Enter(this.mainControl, ref lockTaken);
          mainControl.ThreadList.Add(mainControl.ThreadList.Count, this);
        }
        finally
        {
          if (lockTaken) System.Threading.Monitor.Exit(this.mainControl);
        }
      }

      private void joinedStart()
      {
        try
        {
          this.noWait = this.lookUp.NoWait;
          this.identStr = this.lookUp.IdentString;

          // The IsAlive result is not used here; the actual wait is the Join below.
          if (this.lThread.IsAlive)
          {
          }
          // Add to ThreadList

          bool lockTaken = false;
          try
          {
            System.Threading.Monitor.Enter(this.mainControl, ref lockTaken);
            mainControl.ThreadList.Add(mainControl.ThreadList.Count, this);
            // The increment happens in JoinedStart on the calling thread and the decrement happens
            // here under the lock, so the counter stays raised until this waiter has registered
            // itself in ThreadList.
            mainControl.JoinedThreadCountDecrement();
          }
          finally
          {
            if (lockTaken) System.Threading.Monitor.Exit(this.mainControl);
          }

          // Wait while thread ends
          lThread.Join();

          if (lookUp != null)
          {
            thread = new Thread(new ThreadStart(lookUp.DoReadData));
            thread.Start();
          }
        }
        catch (System.Threading.ThreadAbortException)
        {
          CYVETO.Sys.SharedFramework.ResetAbort();
        }
        catch (System.Threading.ThreadStartException)
        {
          //Abort na thread pokud se zavrely tři formy najednou v tetise... hlášení mi jen překáží.
        }
        catch (System.Exception ex)
        {
          CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
        }
      }

      public void JoinedStart(ref WinControls.Interfaces.AvICiselnik lookup, ref lookupThread lthread)
      {
        try
        {
          mainControl.JoinedThreadCountIncrement();
          lookup.SetReadLookupsProbehlo();
          this.lookUp = lookup;
          this.lThread = lthread;

          // The wait runs on its own thread so the calling thread never blocks on Join.
          // joinedStart then waits for lThread and only afterwards starts DoReadData of this
          // lookup.
          Thread wThread = new Thread(new ThreadStart(joinedStart));
          wThread.Start();
        }
        catch (System.NullReferenceException)
        {
          if(Enviroment.JsemNaProseku())
            MessageBox.Show("Objekt je null. Toto hlášení vyskakuje pouze v doméně Testlab. Dejte mi pls info. Karel (JoinedStart)");
        }
      }

      public bool NoWait
      {
        get { return noWait; }
      }

      public string IdentString
      {
        get { return identStr; }
      }

      public ThreadState State
      {
        get 
        { 
          // Throws NullReferenceException while the thread has not been created yet, unlike
          // IsAlive, which treats that state as alive.
          return thread.ThreadState; 
        }
      }

      public bool IsAlive
      {
        // With no thread yet (a joined start still waiting) this reports alive. A duplicate lookup
        // then joins instead of starting a new read, and ClearThreads calls Abort, which does
        // nothing when thread is null.
        get 
        {
          if (thread == null)
          {
            return true;
          }
          else
          {
            return thread.IsAlive; 
          }
        }
      }

      public void Abort()
      {
        if (thread != null) thread.Abort();
      }

      public void Join()
      {
        // Throws NullReferenceException if the thread has not been created yet.
        thread.Join();
      }
    }
    
    public static void ClearThreads(AvUserControl control)
    {
      AvFormBasedOnUserControl.lookupThread oneThread = null;

      bool lockTaken = false;
      try
      {
        // The same lock as Start and joinedStart, so the enumeration does not run at the same
        // moment as an Add to ThreadList; otherwise the enumerator would fail.
        System.Threading.Monitor.Enter(control, ref lockTaken);
        IDictionaryEnumerator lEnum = control.ThreadList.GetEnumerator();

        while (lEnum.MoveNext())
        {
          oneThread = (AvFormBasedOnUserControl.lookupThread)lEnum.Value;
          if (oneThread.IsAlive)
            oneThread.Abort();
        }
      }
      finally
      {
        if (lockTaken) System.Threading.Monitor.Exit(control);
      }
    }

    public virtual void ReadLookups()
    {
      this.ReadLookups(true);
    }

    /// <summary>
    /// Errors are written to the activity log and then rethrown to the caller.
    /// </summary>
    public virtual void ReadLookups(bool cekatNaDobehnuti)
    {
      try
      {
        ReadLookups(cekatNaDobehnuti, this);
      }
      catch (System.Exception ex)
      {
        if (this.userActivityLog != null)
          this.userActivityLog.ZalogujError(ex);
        throw;
      }
      finally
      {
        // The logged initialisation time is overwritten with the time at the end of the lookup
        // reads, even when the read fails. The Load handler sets the same value earlier.
        if (this.userActivityLog != null)
          this.userActivityLog_formInitedTimespan = this.userActivityLog.ElapsedMillisecondsFromStart;
      }
    }

    /// <summary>
    /// Read Lookups - nacte ciselniky controlu ve vlaknech, pri cekatNaDobehnuti ceka nejdele 5 minut na jejich dobehnuti
    /// </summary>
    /// <param name="control"></param>
    public static void ReadLookups(bool cekatNaDobehnuti, AvUserControl control)
    {
      try
      {
        CYVETO.Sys.Data.Utils.UseWaitCursor(true);

        Guid readLookupsHeaderGuid = CYVETO.Sys.CYVETOOptimalizationLog.BeginHeader(control, "ReadLookupsOld", "Původní načítání číselníků");

        DateTime threadReadStart = DateTime.Now;

      // Old threads are aborted and the join counter is reset before a new round, so reads from
      // the previous call do not mix with the new ones.
      ClearThreads(control);
      control.JoinedThreadCountReset();

      CYVETO.Sys.AvTrace.WriteToTrace("Start Threading Read.", control, Session.Current.ID.ToString());

      doReadLookups(control, control);

      Thread waitThread;

      // Contolled waiting of lookupThreads - cekatNaDobehnuti - rika, zda se mam uplilne dobrat na konec nebo ne.
      if (cekatNaDobehnuti)
      {
        // Processes pending messages before the blocking Join, because the UI thread does not
        // respond to the message loop while it waits.
        CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

        waitThread = new Thread(new ThreadStart(control.WaitReadLookups));
        waitThread.Start();

        // Wait 5minutes.
        if (!waitThread.Join(300000))
        {
          CYVETO.Sys.AvTrace.WriteToTrace("WaitThread aborted.", control, Session.Current.ID.ToString());
          waitThread.Abort();
        }

        CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
      }

      DateTime threadReadEnd = DateTime.Now;

      // Pokud bylo nastaveno, zobraz informace o dobe nacteni jednotlivych ciselniku
      if (control is AvFormBasedOnUserControl
        && ((AvFormBasedOnUserControl)control).ZobrazCasNacteniCiselnikuVReadLookups
        && ((CYVETO.WinControls.Utils.CYVETORunMode.RunMode)Sys.AvTrace.UserType) == CYVETO.WinControls.Utils.CYVETORunMode.RunMode.Development)
      {
        string messRead = null;

        AvCiselnik ciselnik = null; 

        // LookupList is read before it is cleared below, so the timing report covers only the
        // first thread of each IdentString. StartReadTime and EndReadTime are read through .Value,
        // which throws if a read has not finished.
        foreach (DictionaryEntry elem in control.LookupList)
        {
          ciselnik = (AvCiselnik)((AvFormBasedOnUserControl.lookupThread)elem.Value).LookUp; 

          messRead += "\r\n";
          messRead += ciselnik.SqlObjectName + ": " + ciselnik.StartReadTime.Value.ToString("HH:mm:ss.ffff");
          messRead += " - " + ciselnik.EndReadTime.Value.ToString("HH:mm:ss.ffff");

          messRead += " = " + ciselnik.ReadDuration.TotalSeconds.ToString();
          messRead += "\r\n";
        }

        // The total comes first, e.g. "10:00:02.5000 - 10:00:00.0000 = 2.5", followed by one line
        // per lookup.
        messRead = threadReadEnd.ToString("HH:mm:ss.ffff") + " - " + threadReadStart.ToString("HH:mm:ss.ffff") + " = " +
          (threadReadEnd - threadReadStart).TotalSeconds.ToString() + messRead;
        
        messRead += "\r\n\r\n";

        System.OnlyDevelopers.MessageBoxShow(messRead, "ReadLookups");
      }

        CYVETO.Sys.AvTrace.WriteToTrace("End Threading Read.", control, Session.Current.ID.ToString());
        // Cleared at the end of every round so that the next ReadLookups does not find finished
        // entries from the previous call.
        control.LookupList.Clear();

      CYVETO.Sys.CYVETOOptimalizationLog.EndHeader(readLookupsHeaderGuid);

      }
      finally
      {
        CYVETO.Sys.Data.Utils.UseWaitCursor(false);
      }
    }

    /// <summary>
    /// Pokud je true, pak se u CiselnikLike načítání v ReadLookups zobrazuje čas vstart používaného číselníku
    /// </summary>
    public bool ZobrazCasNacteniCiselnikuVReadLookups
    {
      get { return this.zobrazCasNacteniCiselnikuVReadLookups; }
      set { this.zobrazCasNacteniCiselnikuVReadLookups = value; }
    }

    private static void doReadLookups(Control control, AvUserControl mainControl)
    {
      // With the flag set to false, each lookup would be read in order on the calling thread.
      if (tempVlaknaAno)
      {
        if (control is WinControls.Interfaces.AvICiselnik)
        {
          WinControls.Interfaces.AvICiselnik
            lookup = (WinControls.Interfaces.AvICiselnik)control;

          string
            identStr = lookup.IdentString;

          // ReadLookupsProbehlo is set when the thread starts, so each lookup is read at most once
          // until something resets it.
          if (lookup.ThreadingRead && !lookup.ReadLookupsProbehlo)
          {
            AvFormBasedOnUserControl.lookupThread
              thread = null;

            // A lookup with the same IdentString is already registered. If its thread is still
            // alive, the new lookup waits for it through JoinedStart instead of reading the same
            // data twice in parallel. If it has finished, the old entry is replaced by a fresh
            // read.
            if (mainControl.LookupList.ContainsKey(identStr))
            {
              lookupThread oneThread = (lookupThread)mainControl.LookupList[identStr];
              bool alive = false;
              if (oneThread != null)
                alive = oneThread.IsAlive;
              if (alive)
              {
                if (mainControl != null)
                {
                  thread = new lookupThread(mainControl);
                  if (lookup != null && oneThread != null)
                  {
                    thread.JoinedStart(ref lookup, ref oneThread);
                  }

                }
              }
              else
              {
                // The finished entry must be removed first; otherwise the later Add of the same
                // key throws. In this branch the new thread is started but not added back to
                // LookupList.
                mainControl.LookupList.Remove(identStr);
                thread = new lookupThread(mainControl);
                thread.Start(ref lookup);
              }
            }
            else
            {
              thread = new lookupThread(mainControl);
              thread.Start(ref lookup);
              // Only the first thread for each IdentString is entered in LookupList. Joined
              // threads appear only in ThreadList, so LookupList holds at most one entry per
              // IdentString.
              mainControl.LookupList.Add(identStr, thread);
            }
          }
        }
      }
      else
      {
        if (control is WinControls.Interfaces.AvICiselnik)
        {
          WinControls.Interfaces.AvICiselnik
            lookup = (WinControls.Interfaces.AvICiselnik)control;

          lookup.DoReadData();
        }
      }

      // Recursion does not descend into lookups, grids with lookup-type columns, or the Where
      // controls; their children are not searched for further lookups.
      for (int i = 0; i < control.Controls.Count; ++i)
        if (!(control is WinControls.Interfaces.AvICiselnik)
          && !(control is AvROGrid) // Tohle je grid, ktery pouziva sloupce typu ciselnik
          && !(control is AvCiselnik) // toto je ciselnik, proto se na ni nechodi...
          && !(control is Basic.AvTextBoxButton)
          && !(control is CiselnikyWhere.TextBoxWhere)
          && !(control is CiselnikyWhere.TextBoxIntWhere)
          && !(control is CiselnikyWhere.TextBoxDecimalWhere)
          && !(control is CiselnikyWhere.TextBoxDatumWhere)
          && !(control is CiselnikyWhere.EMSeznamyWhere))
          doReadLookups(control.Controls[i], mainControl);
    }
    #endregion

    public object Clone()
    {
      // Creates a new empty instance of the same type using the parameterless constructor; no
      // state is copied.
      return Activator.CreateInstance(this.GetType());
    }

    public void NahodStandardFrmWorkingProOtevreniFormu()
    {
      try
      {
        guidProShozeniFrmWorkingInterni = CekaciOkno.NahodOkno("Probíhá načítání dat formuláře...");
      }
      catch (System.Exception ex)
      {
        CYVETOFramework.CYVETOErrors.UserErrors(ex);
      }
    }

    /// <summary>
    /// V poslední možnosti FrmWorkingGUID uložím, protože se třeba hned po otevření musí načítat FrmWorking...
    /// napr. v modulu statistik se ukazuje, ze je dulezité si uchovat guid a shazovat pokud je na form scéně...
    /// </summary>
    public string GuidProShozeniFrmWorking
    {
      get { return this.guidProShozeniFrmWorking; }
      set { this.guidProShozeniFrmWorking = value; }
    }

    /// <summary>
    /// Both waiting windows are closed independently, so a failure in the first does not stop the
    /// second. Their GUIDs are cleared so a repeated call does nothing.
    /// </summary>
    private void shodFrmWorking()
    {
      try
      {
        if (this.guidProShozeniFrmWorkingInterni != null && this.guidProShozeniFrmWorkingInterni != "")
        {
          CekaciOkno.ShodOkno(guidProShozeniFrmWorkingInterni);
          this.guidProShozeniFrmWorkingInterni = null;
        }
      }
      catch (System.Exception ex)
      {
        CYVETOFramework.CYVETOErrors.UserErrors(ex);
      }
      try
      {
        if (this.guidProShozeniFrmWorking != null && this.guidProShozeniFrmWorking != "")
        {
          CekaciOkno.ShodOkno(guidProShozeniFrmWorking);
          this.guidProShozeniFrmWorking = null;
        }
      }
      catch (System.Exception ex)
      {
        CYVETOFramework.CYVETOErrors.UserErrors(ex);
      }

    }

    public virtual void OdstransiPredDispose()
    {
    }

    #region Dispose/Destruktor
    protected override void Dispose( bool disposing )
    {
      // From the finalizer (disposing false) no window code runs: the panels and handlers are left alone.
      if (disposing)
      try
      {
        // Descendants clean up first, while the panels and the agenda still exist.
        this.OdstransiPredDispose();

        this.agenda = null;
        this.refreshObject = null;
        if (HorniPanel != null)
          HorniPanel.Dispose();
        this.HorniPanel = null;
        if (DolniPanel != null)
          DolniPanel.Dispose();
        this.DolniPanel = null;

        this.shodFrmWorking();

        // Disposing Events drops every handler registered on the control.
        this.Events.Dispose();

        KontrolaPameti.OdmazniObjektZTabulky(this.guid);
      }
      catch (System.Exception ex)
      {
        CYVETOErrors.UserErrorsDeveloperOnly(ex);
      }

      // components is disposed only on an explicit Dispose; base.Dispose always runs, even after
      // an error above.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.errorProvider = new Basic.AvErrorProvider();
      this.DolniPanel = new AvPanelButtonPodForm();
      this.HorniPanel = new Basic.AvPanel();
      this.Line1 = new AvLine();
      this.DolniPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // DolniPanel
      // 
      this.DolniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.Line1});
      this.DolniPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.DolniPanel.Location = new System.Drawing.Point(0, 272);
      this.DolniPanel.Name = "DolniPanel";
      this.DolniPanel.Size = new System.Drawing.Size(264, 40);
      this.DolniPanel.TabIndex = 10;
      this.DolniPanel.Visible = false;
      // 
      // HorniPanel
      // 
      this.HorniPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.HorniPanel.Name = "HorniPanel";
      this.HorniPanel.Size = new System.Drawing.Size(264, 272);
      this.HorniPanel.TabIndex = 1;
      // 
      // Line1
      // 
      this.Line1.Av3Defect = true;
      this.Line1.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.Line1.Dock = System.Windows.Forms.DockStyle.Top;
      this.Line1.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.Line1.Name = "Line1";
      this.Line1.Size = new System.Drawing.Size(264, 1);
      this.Line1.TabIndex = 5;
      this.Line1.TloustkaCary = AvLine.TypLinky.Tenka;
      // 
      // AvFormBasedOnUserControl
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
      this.Name = "AvFormBasedOnUserControl";
      this.Size = new System.Drawing.Size(264, 312);
      this.DolniPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #region Funkce pro Testovaci ucely

    /// <summary>
    /// Pokud byly jiz jednou nakazani pro pouzivani s testy, jsou pak vylepseni o nove prvky jako
    /// VyplnPovinne, nebo isValid - pokud narazim na neco neprotetového, ohlásím bugem a 
    /// extra řešením... Kvuli tomu tady tuto metodu mam...
    /// 
    /// Vyhoda - nemusím používat komplikované new a overide metody nebo vytvaret spravny prvek extra pro zatesovani
    /// a je to volitelne
    /// Nevyhoda - tato metoda existuje nemusi existovat na novych prvcich
    /// </summary>
    /// <returns></returns>
    public virtual bool VyplnPovinnePolozkyNahodHodn()
    {
      return this.VyplnPovinnePolozkyNahodHodn(true);
    }

    /// <summary>
    /// Pokud byly jiz jednou nakazani pro pouzivani s testy, jsou pak vylepseni o nove prvky jako
    /// VyplnPovinne, nebo isValid - pokud narazim na neco neprotetového, ohlásím bugem a 
    /// extra řešením... Kvuli tomu tady tuto metodu mam...
    /// 
    /// Vyhoda - nemusím používat komplikované new a overide metody nebo vytvaret spravny prvek extra pro zatesovani
    /// a je to volitelne
    /// Nevyhoda - tato metoda existuje nemusi existovat na novych prvcich
    /// </summary>
    /// <returns></returns>
    public virtual bool VyplnPovinnePolozkyNahodHodn(bool ptatSeCheckControl)
    {
      bool ok = false;
      byte i = 0;

      // At most 10 attempts, since random values may not always pass CheckControl. Exceptions only
      // use up an attempt.
      while (i < 10)
      {
        try
        {
          i++;
          ok = false;
          ok = this.vyplnPovinnePolozkyNahodHodn(this, true);
          if (ptatSeCheckControl)
          {
            if (ok)
            {
              if (this.CheckControl())
                break;
            }
            ok = false;
          }
          else
          {
            if (ok)
              break;
          }
        }
        catch
        {
        }
      }

      return ok;
    }

    private bool vyplnPovinnePolozkyNahodHodn(Control ctrl, bool vsechnyVyplneny)
    {
      // Children are filled first and the container after them. Once one child fails, the later
      // ones are still filled but the result stays false.
      foreach (Control c in ctrl.Controls)
        vsechnyVyplneny = vyplnPovinnePolozkyNahodHodn(c, vsechnyVyplneny);
      if (ctrl is ICheckable)
      {
        if (((ICheckable)ctrl).Povinne == true && ((ICheckable)ctrl).IsValid()==false)
        {
          if (vsechnyVyplneny)
            vsechnyVyplneny = ((Sys.XamlPrizpusobeni.IAutofillControl)(ICheckable)ctrl).NastavSiNahodnouHodnotu();
          else
            ((Sys.XamlPrizpusobeni.IAutofillControl)(ICheckable)ctrl).NastavSiNahodnouHodnotu();
        }
      }
      return vsechnyVyplneny;
    }

    #endregion

    public static IDetailForm VytvorFormZTypu(PraAgenda ag, Type t_form)
    {
      IDetailForm result = null;
      try
      {
        // A constructor taking the agenda is tried first; if there is none, the parameterless one
        // is used.
        result = (IDetailForm)Activator.CreateInstance(t_form, ag);
      }
      catch (MissingMethodException)
      {
        result = (IDetailForm)Activator.CreateInstance(t_form);
      }

      return result;
    }

    public CYVETO.XAMLControls.Agendy.MenuItemType ItemType
    {
      get { return this.itemType; }
      set { this.itemType = value; }
    }

    public string UID_fieldName
    {
      get { return this.uidFieldName; }
      set { this.uidFieldName = value; }
    }
  }
}
