/*
 * Hosts one agenda screen. A list control sits in SeznamPanel and an optional detail control sits
 * in DetailPanel, with splitter1 between them, a header panel on top, and a button group, toolbar,
 * menu-bar item and context menu built from an AvSeznamMenu. Every hosted object is registered in
 * the Hashtable TabulkaObjektu under UID plus a one-letter suffix, and most methods find their
 * targets through those keys. Layout preferences are read from the user configuration when UID is
 * set and in ReadOptionFromXML, and written back by SaveOptionToXML. A hidden detail can be built
 * later by DetailShow. Loading and processing states disable menus and change cursors until they
 * end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Windows.Forms.Integration;

using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Interfaces;

using CYVETO.Sys;

namespace CYVETO.WinControls.Agendy
{
  /// <summary>
  /// Implements IOptionToXML through SaveOptionToXML and ReadOptionFromXML. Both build their
  /// configuration path from uid, or from uidXML when that is set.
  /// </summary>
  public class AvFramesSeznamDetail : AvUserControl, IOptionToXML, IOdstranSiObjekty
  {
    #region Atributy

    /// <summary>
    /// Vytvoren is set once addToDetail has placed a detail control in DetailPanel. Nevytvoren
    /// means sestavDetail put off building because the detail was hidden. Neni is the initial
    /// state, and is also set when the agenda returns no detail.
    /// </summary>
    public enum HasDetailEnum { Vytvoren, Nevytvoren, Neni }

    /// <summary>
    /// Used by RemoveMenu and SwitchTo to take menu items off the hosting form or put them back.
    /// SwitchTo calls it without a null check, so it must be set before SwitchTo runs while any
    /// AvMenuItem is registered.
    /// </summary>
    public IFormProAgendu thisform;
    /// <summary>
    /// Separates list and detail. UmistiDetail always docks it to the same edge as DetailPanel, and
    /// detailShow shows and hides it together with DetailPanel.
    /// </summary>
    AvSplitter splitter1;
    AvPanel SeznamPanel;
    AvPanel DetailPanel;

    /// <summary>
    /// Header strip above the list. It shows the title text, the loading or processing text, the
    /// assembly state and the close button, whose CloseClick is wired to btnClose_Click.
    /// </summary>
    panelProNadpis panelNadpis;
    

    public AvButtonGroup AvButtonGroup1;
    public AvStatusBar statusBar;
    /// <summary>
    /// Passed to AvButtonGroup1 in the constructor through OdkazNaSplitter.
    /// </summary>
    AvSplitter SplitterAvButtonGroup1;

    /// <summary>
    /// Raised by btnClose_Click with uid as its argument. RemoveFromAll detaches every handler.
    /// </summary>
    public event AvSeznamMenu.ClickDelegate EndButtonClick;
    string uid;
    /// <summary>
    /// Agenda given to the constructor. It supplies DetailSizeDefault and DetailLocationDefault.
    /// RemoveFromAll and Dispose clear it.
    /// </summary>
    PraAgenda agendaProNastaveniDefaultuDetailu;
    /// <summary>
    /// Holds an agenda only while building its detail is put off. The deferred branch of
    /// sestavDetail sets it, DetailShow later reads it, and a completed build clears it again.
    /// </summary>
    PraAgenda agenda;

    /// <summary>
    /// Nearly every method returns at once while this flag is true, so calls arriving during
    /// teardown leave controls and state untouched.
    /// </summary>
    bool odstranSiObjektyVolano = false;
    public bool OdstranSiObjektyVolano { get { return odstranSiObjektyVolano; } }

    /// <summary>
    /// Used by the designer. Passing null means the fallback size of 250 and the Bottom location
    /// apply.
    /// </summary>
    public AvFramesSeznamDetail() : this(null)
    {
    }

    public AvFramesSeznamDetail(PraAgenda agenda)
    {
      // Must be stored before preberDefaultUmisteniDetailuZAgendy runs a few lines below, which
      // reads it.
      agendaProNastaveniDefaultuDetailu = agenda;
      Visible = false;
      InitializeComponent();
      preberDefaultUmisteniDetailuZAgendy();
      // Passes true when there is no agenda, or when the agenda's UzivatelMuzeZavritAgendu is
      // true.
      panelNadpis.Init(agenda == null || agenda.UzivatelMuzeZavritAgendu);
      panelNadpis.Hide();
      nastavSiXPStyle();
      // In WinForms docking, the front-most control is laid out last. Bringing the Fill-docked
      // list panel to the front makes it take only the space left by the docked header, splitter
      // and detail.
      SeznamPanel.BringToFront();
      AvButtonGroup1.OdkazNaSplitter = SplitterAvButtonGroup1;
      if (agenda != null)
      {
        // The lambda drops lzeUkoncitAgendu and zvyraznit and forwards the rest to the loading
        // handler. Agenda processing is therefore shown as loading text, and the handler always
        // passes true to nastavNacZpracDat, so the cursor and menu state are refreshed too.
        agenda.ZmenaProbihaZpracovaniDatEvent += (agendaId, probiha, text, lzeUkoncitAgendu, zvyraznit) =>
          AvFramesSeznamDetail_ProbihaNacitaniDatEvent(agendaId, probiha, text);
        // Assigning NadpisNadAgendou also asks for the header to be shown.
        agenda.ZmenaNadpisNadAgendouEvent += nadpis => NadpisNadAgendou = nadpis;
      }
    }

    bool jeSchovanyNadpis = false;

    /// <summary>
    /// When the global NadpisNadAgendouPovolen is off, the getter reports the header as hidden and
    /// latches the field to true. The setter ignores every assignment in that case, and also once
    /// teardown has started.
    /// </summary>
    public bool JeSchovanyNadpis
    {
      get
      {
        if (!Prizpusobeni.HlavniTrida.Instance.NadpisNadAgendouPovolen)
          jeSchovanyNadpis = true;

        return jeSchovanyNadpis;
      }
      set
      {
        if (Prizpusobeni.HlavniTrida.Instance.NadpisNadAgendouPovolen)
        {
          if (!odstranSiObjektyVolano)
          {
            if (value)
            {
              panelNadpis.Hide();
              jeSchovanyNadpis = true;
            }
            else
            {
              panelNadpis.Show();
              jeSchovanyNadpis = false;
            }
          }
        }
      }
    }

    /// <summary>
    /// Starts true. AddToSeznam sets it from whether the list control implements
    /// ISeznamSCudlySeVsemaVlastnostmaWin.
    /// </summary>
    bool jeToSeznamSCudly = true;
    public bool SeznamJeAvSeznamSCudly { get { return jeToSeznamSCudly; } }
    /// <summary>
    /// Three-state value. The getter yields a null DBBool when the list is not the grid kind, is
    /// not registered, or has grouping disabled. Otherwise it yields the inverse of GroupPanelShow,
    /// so true means the group panel is hidden.
    /// </summary>
    public DBBool JeSchovanyGrupovani
    {
      get
      {
        // Starts from the DBBool made from a null string, and that value is returned when none of
        // the conditions below apply.
        DBBool toret = (DBBool)(string)null;
        if (jeToSeznamSCudly && TabulkaObjektu[UID + "S"] != null)
        {
          ISeznamSCudlySeVsemaVlastnostma seznam = (ISeznamSCudlySeVsemaVlastnostma)TabulkaObjektu[UID + "S"];
          if(seznam.GroupingEnabled)
            toret = (DBBool)(!seznam.GroupPanelShow);
        }
        return toret;
      }
      set
      {
        if (!odstranSiObjektyVolano)
        {
          // A null value is ignored, so a null read from the getter can be written back without
          // effect.
          if (!value.IsNull)
            if (jeToSeznamSCudly && TabulkaObjektu[UID + "S"] != null)
            {
              ISeznamSCudlySeVsemaVlastnostma seznam = (ISeznamSCudlySeVsemaVlastnostma)TabulkaObjektu[UID + "S"];
              if(seznam.GroupingEnabled)
                seznam.GroupPanelShow = !value.ToBoolean();
            }
        }
      }
    }        

    /// <summary>
    /// InitializeComponent assigns the designer-created status bar through this property.
    /// </summary>
    public AvStatusBar StatusBar { get { return statusBar; } set { statusBar = value; } }

    /// <summary>
    /// Keys are UID plus a suffix: S for the list, D for the detail, O for the AvSeznamMenu, M for
    /// the menu-bar item, C for the context menu and T for the toolbar. The indexer returns null
    /// for a missing key. Add throws ArgumentException when the key already exists.
    /// </summary>
    Hashtable TabulkaObjektu = new Hashtable();
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// When set, it replaces uid in the configuration path, so several frames can share or separate
    /// their stored settings independently of UID.
    /// </summary>
    string uidXML = null;
    public string UIDXML { get { return uidXML; } set { uidXML = value; } }

    /// <summary>
    /// Setting UID outside design mode immediately loads the stored sizes and position, so they are
    /// ready before the detail is first docked. A null UID loads nothing, because
    /// ReadOptionFromXMLBefore requires uid.
    /// </summary>
    public string UID
    {
      get { return uid; }
      set
      {
        uid = value;

        if (NotDesignMode)
          ReadOptionFromXMLBefore();
      }
    }

    string nadpisNadAgendou = null;
    [System.ComponentModel.DefaultValue(null)]
    public string NadpisNadAgendou
    {
      get { return nadpisNadAgendou; }
      set
      {
        if (!odstranSiObjektyVolano)
        {
          nadpisNadAgendou = value;
          panelNadpis.NadpisNadAgendou = nadpisNadAgendou;
          // Every new title asks for the header to be shown. The JeSchovanyNadpis setter still
          // refuses when headers are globally disabled.
          JeSchovanyNadpis = false;
        }
      }
    }

    /// <summary>
    /// Returns the AvSeznamMenu that AddToGridMenu registered for this uid, or null when none is
    /// registered.
    /// </summary>
    public AvSeznamMenu GetAvMenu(string uid)
    {
      return ((AvSeznamMenu)TabulkaObjektu[uid + "O"]);
    }

    #region DetailIsHidden/DetailIsShowed
    /// <summary>
    /// Current visibility of the detail. detailIsShowed below is the preference that
    /// SaveOptionToXML stores, and it can differ from this field.
    /// </summary>
    bool detailIsHidden = false;
    public bool DetailIsHidden { get { return detailIsHidden; } }
    /// <summary>
    /// detailIsShowed - schovani detailu = na zavreni agendy ma vliv, zda byl detail zobrazen
    /// PRI SKRYTI DETAILU (priZavreniAgUlozitTentoStav = false) DETAIL ZE XMLka NENACITAM
    /// </summary>
    bool detailIsShowed = true;
    #endregion

    public void SetDetailHeight(int heig) { DetailPanel.Height= heig; }
    /// <summary>
    /// Shorthand that also records the new state as the preference saved on close.
    /// </summary>
    public void DetailShow(bool show) { DetailShow(show, true); }
    /// <summary>
    /// If detailIsHidden differs from show, the panel is already in the requested state, so only
    /// the saved preference is updated. Example: show true and detailIsHidden false just record
    /// true. Otherwise a put-off detail is built now, with sestavVzdy forced to true, and
    /// addToDetail then applies the visibility. An existing detail is toggled by detailShow.
    /// </summary>
    public void DetailShow(bool show, bool priZavreniAgUlozitTentoStav)
    {
      if (!odstranSiObjektyVolano)
      {
        if (detailIsHidden != show)
        {
          if (priZavreniAgUlozitTentoStav)
            detailIsShowed = show;
        }
        else
        {
          if (hasDetail == HasDetailEnum.Nevytvoren)
          {
            detailIsHidden = !show;
            sestavDetail(agenda, true, priZavreniAgUlozitTentoStav);
          }
          else
            detailShow(show, priZavreniAgUlozitTentoStav);
        }
      }
    }
    /// <summary>
    /// Moves the panel only when a detail exists or was put off. With Nevytvoren and show true, the
    /// else branch still runs and keeps the panel hidden until the build happens. The detail's
    /// IsHidden flag and the list's selected row are updated afterwards in every case.
    /// </summary>
    void detailShow(bool show, bool priZavreniAgUlozitTentoStav)
    {
      if (!odstranSiObjektyVolano)
      {
        if (hasDetail != HasDetailEnum.Neni)
        {
          detailIsHidden = !show;

          if (priZavreniAgUlozitTentoStav)
            detailIsShowed = show;

          if (show && hasDetail == HasDetailEnum.Vytvoren)
          {
            // Passing true forces UmistiDetail to re-dock even when the location has not changed,
            // which restores the remembered height or width before the panel appears.
            UmistiDetail(umisteniDetailu, true);
            Utils.Utils.AvApplicationDoEvents();
            splitter1.Show();
            DetailPanel.Show();
            Utils.Utils.AvApplicationDoEvents();
          }
          else
          {
            Utils.Utils.AvApplicationDoEvents();
            DetailPanel.Hide();
            splitter1.Hide();
            Utils.Utils.AvApplicationDoEvents();
          }
        }

        if (hasDetail == HasDetailEnum.Vytvoren)
        {
          // A detail implementing AvISynchronize is told whether it is hidden.
          object o = TabulkaObjektu[UID + "D"];
          if (o is AvISynchronize)
            ((AvISynchronize)o).IsHidden = !show;
        }

        if (show)
        {
          // On showing, the list scrolls back to its selected row.
          object o = TabulkaObjektu[UID + "S"];
          if (o is ISeznamSCudlySeVsemaVlastnostma)
            ((ISeznamSCudlySeVsemaVlastnostma)o).ShowSelectedRow();
        }
      }
    }
    #endregion
    /// <summary>
    /// Fallback for the stored DetailHeight and DetailWidth: the agenda's DetailSizeDefault when it
    /// has one, otherwise 250.
    /// </summary>
    double vratDefaultVelikostDetailuZAgendy()
    {
      if (agendaProNastaveniDefaultuDetailu != null && agendaProNastaveniDefaultuDetailu.DetailSizeDefault.HasValue)
        return agendaProNastaveniDefaultuDetailu.DetailSizeDefault.Value;
      else
        return 250;
    }

    /// <summary>
    /// Copies the agenda's DetailLocationDefault only when its text exactly names a DetailLocation
    /// member. Enum.IsDefined with a string is case-sensitive. Otherwise the current value,
    /// initially Bottom, is kept.
    /// </summary>
    void preberDefaultUmisteniDetailuZAgendy()
    {
      if (agendaProNastaveniDefaultuDetailu != null && Enum.IsDefined(typeof(DetailLocation), agendaProNastaveniDefaultuDetailu.DetailLocationDefault.ToString()))
        umisteniDetailu = (DetailLocation)Enum.Parse(typeof(DetailLocation), agendaProNastaveniDefaultuDetailu.DetailLocationDefault.ToString());
    }

    #region UmistiDetail
    public enum DetailLocation { Top, Bottom, Right, Left }
    /// <summary>
    /// Current or requested location. UmistiDetail uses it, SaveOptionToXML writes it as
    /// DetailPosition, and nastavUmisteniDetailu sets it from configuration.
    /// </summary>
    DetailLocation umisteniDetailu = DetailLocation.Bottom;

    public void UmistiDetail(DetailLocation kam)
    {
      UmistiDetail(kam, false);
    }

    /// <summary>
    /// Does nothing unless the detail exists and either the location changes or vzdy is true.
    /// Before re-docking, it remembers the size of the current orientation. A panel docked left or
    /// right gives its width. A panel already docked top or bottom gives its height, unless
    /// pannaUmDet says the loaded value must be kept. The new dimension is then clamped to the
    /// control's size.
    /// </summary>
    public void UmistiDetail(DetailLocation kam, bool vzdy)
    {
      if (!odstranSiObjektyVolano)
      {
        if ((kam != umisteniDetailu || vzdy) && hasDetail == HasDetailEnum.Vytvoren)
        {
          // Layout is suspended so the four dock changes below produce one layout pass in
          // ResumeLayout instead of one per assignment.
          this.SuspendLayout();
          umisteniDetailu = kam;

          switch (kam)
          {
            case DetailLocation.Top:
              if (DetailPanel.Dock != DockStyle.Top && DetailPanel.Dock != DockStyle.Bottom)
                xmlCSirkaDetailu = DetailPanel.Width;
              else
              {
                if (!pannaUmDet)
                  xmlCVyskaDetailu = DetailPanel.Height;
              }
              panelNadpis.Dock = DockStyle.Top;
              DetailPanel.Dock = DockStyle.Top;
              splitter1.Dock = DockStyle.Top;
              SeznamPanel.Dock = DockStyle.Fill;

              // Leaves at least 150 pixels of height for the rest. Example: Height 400 with a
              // stored 300 gives 300+150 ≥ 400, so the detail becomes 250. A result below 1 falls
              // back to defaultDetailHeight.
              if (xmlCVyskaDetailu + 150 >= this.Height)
                xmlCVyskaDetailu = this.Height - 150;
              if (xmlCVyskaDetailu < 1)
                xmlCVyskaDetailu = defaultDetailHeight;

              DetailPanel.Height = xmlCVyskaDetailu;
              break;

            case DetailLocation.Bottom:
              if (DetailPanel.Dock != DockStyle.Top && DetailPanel.Dock != DockStyle.Bottom)
                xmlCSirkaDetailu = DetailPanel.Width;
              else
              {
                if (!pannaUmDet)
                  xmlCVyskaDetailu = DetailPanel.Height;
              }
              panelNadpis.Dock = DockStyle.Top;
              DetailPanel.Dock = DockStyle.Bottom;
              splitter1.Dock = DockStyle.Bottom;
              SeznamPanel.Dock = DockStyle.Fill;

              // Same clamp as for Top. Example: Height 300 with a stored 200 gives 150.
              if (xmlCVyskaDetailu + 150 >= this.Height)
                xmlCVyskaDetailu = this.Height - 150;
              if (xmlCVyskaDetailu < 1)
                xmlCVyskaDetailu = defaultDetailHeight;

              DetailPanel.Height = xmlCVyskaDetailu;
              break;

            case DetailLocation.Left:
              if (DetailPanel.Dock != DockStyle.Left && DetailPanel.Dock != DockStyle.Right)
                xmlCVyskaDetailu = DetailPanel.Height;
              else
              {
                if (!pannaUmDet)
                  xmlCSirkaDetailu = DetailPanel.Width;
              }
              panelNadpis.Dock = DockStyle.Top;
              DetailPanel.Dock = DockStyle.Left;
              splitter1.Dock = DockStyle.Left;
              SeznamPanel.Dock = DockStyle.Fill;

              // Leaves at least 110 pixels of width. Example: Width 600 with a stored 550 gives
              // 490. A result below 1 falls back to 250 rather than to defaultDetailHeight.
              if (xmlCSirkaDetailu + 110 >= this.Width)
                xmlCSirkaDetailu = this.Width - 110;

              if (xmlCSirkaDetailu < 1)
                xmlCSirkaDetailu = 250;

              DetailPanel.Width = xmlCSirkaDetailu;
              break;

            case DetailLocation.Right:
              if (DetailPanel.Dock != DockStyle.Left && DetailPanel.Dock != DockStyle.Right)
                xmlCVyskaDetailu = DetailPanel.Height;
              else
              {
                if (!pannaUmDet)
                  xmlCSirkaDetailu = DetailPanel.Width;
              }
              panelNadpis.Dock = DockStyle.Top;
              DetailPanel.Dock = DockStyle.Right;
              splitter1.Dock = DockStyle.Right;
              SeznamPanel.Dock = DockStyle.Fill;

              // Same clamp as for Left.
              if (xmlCSirkaDetailu + 110 >= this.Width)
                xmlCSirkaDetailu = this.Width - 110;

              if (xmlCSirkaDetailu < 1)
                xmlCSirkaDetailu = 250;

              DetailPanel.Width = xmlCSirkaDetailu;
              break;
          }
          // After the first docking, later calls capture the panel's live size instead of keeping
          // the configured one.
          pannaUmDet = false;
          // This z-order makes DetailPanel dock first at the edge, splitter1 next to it, and the
          // Fill list panel last into the remaining space.
          DetailPanel.BringToFront();
          splitter1.BringToFront();
          SeznamPanel.BringToFront();

          this.ResumeLayout(true);
        }
      }
    }

    /// <summary>
    /// True on creation and after every ReadOptionFromXMLBefore, so the first UmistiDetail uses the
    /// loaded dimension instead of overwriting it with the panel's designer size.
    /// </summary>
    bool pannaUmDet = true;
    #endregion

    /// <summary>
    /// Registers the list under UID plus S. A second call with the same UID makes Hashtable.Add
    /// throw; the catch reports it, and SeznamPanel stays hidden because the final Visible
    /// assignment is skipped.
    /// </summary>
    public void AddToSeznam(Control o, string UID)
    {
      if (!odstranSiObjektyVolano)
      {
        AvTrace.WriteToTrace("Begin AddToSeznam", this, Session.Current.ID.ToString());

        #region try
        try
        {
          // The panel stays hidden while the control is configured and docked. It is shown again
          // only when everything succeeds.
          SeznamPanel.Visible = false;
          TabulkaObjektu.Add(UID + "S", o);

          if (o is ISeznamSCudlySeVsemaVlastnostmaWin)
          {
            jeToSeznamSCudly = true;
            ((ISeznamSCudlySeVsemaVlastnostmaWin)o).MainFrame = this;
          }
          else
            jeToSeznamSCudly = false;

          if (o is AvTreeViewSCudly)
            ((AvTreeViewSCudly)o).MainFrame = this;
          if (o is IDataGridProAgendu)
            ((IDataGridProAgendu)o).UID = UID;

          if (o is ISeznamSCudlySeVsemaVlastnostma)
          {
            ((ISeznamSCudly)o).ProbihaNacitaniDatEvent += AvFramesSeznamDetail_ProbihaNacitaniDatEvent;
            // Subscribes to the list's loading event, then calls the handler once with the current
            // ProbihaNacitaniDat so a load already under way shows at once. This cast requires the
            // control to also implement IDataGridProAgendu; if it does not, the catch below
            // reports the error.
            AvFramesSeznamDetail_ProbihaNacitaniDatEvent(null, ((IDataGridProAgendu)o).ProbihaNacitaniDat, null);
          }

          // Fill docking plus BringToFront makes the list lay out last inside SeznamPanel, after
          // the right-docked button group and its splitter.
          o.Dock = DockStyle.Fill;
          SeznamPanel.Controls.Add(o);
          o.BringToFront();
          SeznamPanel.Visible = true;
        }
        catch (Exception eThrown)
        {
          CYVETOErrors.UserErrors(eThrown);
        }
        #endregion

        AvTrace.WriteToTrace("End AddToSeznam", this, Session.Current.ID.ToString());
      }
    }

    /// <summary>
    /// False means the agenda is still being assembled. NastavCursorVlakno then shows the wait
    /// cursor, whatever the loading state.
    /// </summary>
    bool agendaJeHotova = true;


    #region AvFramesSeznamDetail_ProbihaNacitaniDatEvent
    /// <summary>
    /// A non-null text means loading or processing is under way. When both are set,
    /// nastavNacZpracDat shows the processing text.
    /// </summary>
    string probihaNacitaniDatText = null;
    string probihaZpracovaniDatText = null;
    /// <summary>
    /// The uid argument is ignored. A null or empty text while loading is replaced by the built-in
    /// message, and the end of loading clears the text.
    /// </summary>
    void AvFramesSeznamDetail_ProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
    {
      if (!odstranSiObjektyVolano)
      {
        if (probihaNacitaniDat)
        {
          if (text == null || text == "")
            probihaNacitaniDatText = "probíhá načítání dat agendy...";
          else
            probihaNacitaniDatText = text;
        }
        else
          probihaNacitaniDatText = null;
        nastavNacZpracDat(true);
      }
    }

    /// <summary>
    /// Public counterpart for processing. Only zvyraznitTextAOstatni decides whether the cursor and
    /// menu enabling are refreshed.
    /// </summary>
    public void NastavProbihaZpracovaniDat(bool probihaZpracovaniDat, string text, bool zvyraznitTextAOstatni)
    {
      if (!odstranSiObjektyVolano)
      {
        if (probihaZpracovaniDat)
        {
          if (text == null || text == "")
            probihaZpracovaniDatText = "probíhá zpracování dat agendy";
          else
            probihaZpracovaniDatText = text;
        }
        else
          probihaZpracovaniDatText = null;
        nastavNacZpracDat(zvyraznitTextAOstatni);
      }
    }

    /// <summary>
    /// Combines both states into one header text, with processing taking precedence. Example: if
    /// both are set, the processing text shows; when processing ends, the loading text returns.
    /// With zvyraznitTextAOstatni false, only the header is updated and the cursor and menus stay
    /// as they were.
    /// </summary>
    void nastavNacZpracDat(bool zvyraznitTextAOstatni)
    {
      if (!odstranSiObjektyVolano)
      {
        #region try
        try
        {
          if (zvyraznitTextAOstatni)
            NastavCursor();
          string text = null;
          if (probihaNacitaniDatText != null)
            text = probihaNacitaniDatText;
          if (probihaZpracovaniDatText != null)
            text = probihaZpracovaniDatText;
          panelNadpis.NastavProbihaNacitani((text != null), text, zvyraznitTextAOstatni);
          if (zvyraznitTextAOstatni)
            nastavEnableMenu();
        }
        catch (Exception eThrown)
        {
          CYVETOErrors.UserErrors(eThrown);
        }
        #endregion
      }
    }
    #endregion

    /// <summary>
    /// Runs NastavCursorVlakno through AvInvoke, and only once the window handle exists. Before
    /// that, the call is skipped.
    /// </summary>
    public void NastavCursor()
    {
      if (this.IsHandleCreated)
      {
        AvInvoke(new EmptyDelegate(NastavCursorVlakno));
      }
    }

    /// <summary>
    /// A not-ready agenda gets WaitCursor. A ready agenda that is loading or processing gets
    /// AppStarting; otherwise Default. The chosen cursor is copied to both panels and to the
    /// registered list control.
    /// </summary>
    public void NastavCursorVlakno()
    {
      if (!odstranSiObjektyVolano)
      {
        if (agendaJeHotova)
        {
          if (probihaNacitaniDatText != null || probihaZpracovaniDatText != null)
            this.Cursor = Cursors.AppStarting;
          else
            this.Cursor = Cursors.Default;
        }
        else
          this.Cursor = Cursors.WaitCursor;

        if (DetailPanel != null)
          DetailPanel.Cursor = this.Cursor;
        if (SeznamPanel != null)
          SeznamPanel.Cursor = this.Cursor;

        if (TabulkaObjektu.ContainsKey(UID + "S"))
        {
          object o = TabulkaObjektu[UID + "S"];
          if (o != null)
          {
            if (o is ISeznamSCudly)
              ((Control)o).Cursor = this.Cursor;
          }
        }
      }
    }

    /// <summary>
    /// Tells the header whether assembly is still running, stores the state for NastavCursorVlakno,
    /// and refreshes the cursor.
    /// </summary>
    public void AgendaJeHotova(bool hotova)
    {
      if (!odstranSiObjektyVolano)
      {
        panelNadpis.NastavProbihaSestaveniAgendy(!hotova);
        agendaJeHotova = hotova;
        NastavCursor();
      }
    }

    /// <summary>
    /// Set only inside nastavEnableMenu. It lets SetEnableOnMenuItem act even though loading or
    /// processing is in progress.
    /// </summary>
    bool nastavujuZevnitr = false;
    #region NastavEnableMenu
    /// <summary>
    /// While loading or processing, it first records the top-level items of the M menu that are
    /// already disabled, then disables every top-level item through SetEnableOnMenuItem, which also
    /// reaches the toolbar, context menu and buttons. When both states end, it re-enables every
    /// top-level item that was not recorded. Only direct children of the menu are visited.
    /// </summary>
    void nastavEnableMenu()
    {
      if (!odstranSiObjektyVolano)
      {
        nastavujuZevnitr = true;
        #region try
        try
        {
          AvMenuItem menu = null;
          if (TabulkaObjektu.ContainsKey(uid + "M"))
            menu = (AvMenuItem)TabulkaObjektu[uid + "M"];

          if (probihaNacitaniDatText != null || probihaZpracovaniDatText != null)
          {
            // Replaces the list that AddToGridMenu filled with initially disabled items by the
            // items disabled right now.
            disableMenuItems.Clear();
            if (menu != null)
            {
              foreach (object o in menu.MenuItems)
              {
                if (o is AvMenuItem)
                {
                  if (!((AvMenuItem)o).Enabled)
                    disableMenuItems.Add(((AvMenuItem)o).UID);

                  SetEnableOnMenuItem(uid, ((AvMenuItem)o).UID, false);
                }
              }
            }
          }
          else
          {
            if (menu != null)
            {
              foreach (object o in menu.MenuItems)
              {
                if (o is AvMenuItem)
                {
                  if (!disableMenuItems.Contains(((AvMenuItem)o).UID))
                    SetEnableOnMenuItem(uid, ((AvMenuItem)o).UID, true);
                }
              }
            }
          }
        }
        catch (Exception eThrown)
        {
          CYVETOErrors.UserErrors(eThrown);
        }
        #endregion
        finally
        {
          // Reset in finally so an exception cannot leave SetEnableOnMenuItem permanently
          // bypassing its guard.
          nastavujuZevnitr = false;
        }
      }
    }
    #endregion

    HasDetailEnum hasDetail = HasDetailEnum.Neni;
    /// <summary>
    /// Updated by addToDetail to the detail control's height plus 25. UmistiDetail falls back to it
    /// when the stored height clamps below 1.
    /// </summary>
    int defaultDetailHeight = 250;

    // WPF typy jen zde: pod Mono WPF neni a metoda s nimi se neprelozi.
    private static void nactiOptionsWpfDetailu(PraAgenda agenda)
    {
                  // The caller has checked that the first child is an ElementHost. The hosted WPF
                  // element gets the same two option-reading calls as a WinForms detail.
                  System.Windows.UIElement wpfUC = ((ElementHost)(agenda.Detail.Controls[0])).Child;
                  if (wpfUC != null)
                  {
                    if (wpfUC is IOptionToXML)
                      ((IOptionToXML)wpfUC).ReadOptionFromXML();
                    if (wpfUC is IOptionToXMLParam)
                      ((IOptionToXMLParam)wpfUC).ReadOptionFromXML(agenda.IDForUserSettings);
                  }
    }

    /// <summary>
    /// Public entry point. The resulting visibility is recorded as the preference saved on close.
    /// </summary>
    public void SestavDetail(PraAgenda agenda, bool sestavVzdy)
    {
      if (!odstranSiObjektyVolano)
        sestavDetail(agenda, sestavVzdy, true);
    }
    /// <summary>
    /// When the detail is hidden and sestavVzdy is false, it only marks Nevytvoren and keeps the
    /// agenda for a later DetailShow. Otherwise it builds the detail through the agenda, reads its
    /// options, adds it to DetailPanel and runs the first synchronization. A null detail leaves the
    /// frame marked as having no detail.
    /// </summary>
    void sestavDetail(PraAgenda agenda, bool sestavVzdy, bool priZavreniAgUlozitTentoStav)
    {
      if (!odstranSiObjektyVolano)
      {
        // The agenda must not be null. Its ID is read outside the try block, both here and in the
        // closing trace.
        AvTrace.WriteToTrace("Begin AvFramesSeznamDetail.SestavDetail, agenda: " + agenda.ID, this, Session.Current.ID.ToString());

        #region try
        try
        {
          if (detailIsHidden && !sestavVzdy)
          {
            hasDetail = HasDetailEnum.Nevytvoren;
            this.agenda = agenda;
          }
          else
          {
            // The Guid returned by BeginHeader pairs it with EndHeader, so the timing log covers
            // only agenda.SestavDetail.
            Guid ids = CYVETOOptimalizationLog.BeginHeader(this, "sestavDetail", "Sestavování detailu agendy", false);
            agenda.Detail = agenda.SestavDetail();
            CYVETOOptimalizationLog.EndHeader(ids);
            AvTrace.WriteToTrace("End agenda.SestavDetail(), agenda: " + agenda.ID, this, Session.Current.ID.ToString());
            Utils.Utils.AvApplicationDoEvents();

            // Tab details adjust their current page before options are read and before the detail
            // is placed in the panel.
            if (agenda.Detail is AvDetailTab)
              ((AvDetailTab)agenda.Detail).HideOrShowCurrentTabPage();

            if (agenda.Detail != null)
            {
              #region Cteni options from XML
              // Options are read before addToDetail, so the detail's own stored state is in place
              // before it is shown.
              if (agenda.Detail is IOptionToXML)
                ((IOptionToXML)agenda.Detail).ReadOptionFromXML();
              if (agenda.Detail is IOptionToXMLParam)
                ((IOptionToXMLParam)agenda.Detail).ReadOptionFromXML(agenda.IDForUserSettings);

              // WPF prvek v Integration.ElementHost
              if (agenda.Detail.Controls.Count > 0)
              {
                // The first child is matched by its full type name, so the ElementHost cast only
                // happens inside nactiOptionsWpfDetailu.
                if (WinControls.Utils.Utils.JeTypu(agenda.Detail.Controls[0], "System.Windows.Forms.Integration.ElementHost"))
                  nactiOptionsWpfDetailu(agenda);
              }
              #endregion

              #region Pridavani controlu do TabulkaObjektu
              Utils.Utils.AvApplicationDoEvents();
              // Registers the detail under agenda.ID plus D. detailShow and SwitchTo look it up
              // under UID plus D, so they find it only when agenda.ID equals UID.
              addToDetail(agenda.Detail, agenda.ID, priZavreniAgUlozitTentoStav);
              Utils.Utils.AvApplicationDoEvents();
              #endregion

              object os = TabulkaObjektu[UID + "S"];

              #region AvISynchronize a ISeznamSCudly
              // Synchronizes only once, for a fully assembled agenda whose detail has not yet
              // synchronized. The key is read from the list's current row using the list's
              // IDIdentifier column. A present, non-DBNull value is passed as a string together
              // with the row; otherwise both arguments are null. The list must also implement
              // ISeznamProMenu and IDataGridProAgendu for these casts.
              if (agenda.AgendaJeHotovaSestavena)
              {
                if (agenda.Detail is AvISynchronize && os is ISeznamSCudly)
                {
                  if (!((AvISynchronize)agenda.Detail).PrvniSynchronizaceProbehla)
                  {
                    DataRow dr = ((ISeznamProMenu)os).CurrentDataRow;
                    if (dr != null && dr[((IDataGridProAgendu)os).IDIdentifier] != null && dr[((IDataGridProAgendu)os).IDIdentifier] != System.DBNull.Value)
                      ((AvISynchronize)agenda.Detail).Synchronize(dr[((IDataGridProAgendu)os).IDIdentifier].ToString(), dr);
                    else
                    {
                      ((AvISynchronize)agenda.Detail).Synchronize(null, null);
                    }
                  }
                }
              }
              #endregion

              // uvolneni reference, 
              // reference je uvolnena i kvuli pripadu, kde se nemuze uvolnit agenda1 (do XF pres komponentu, nově do WPF pres checkbox np. ve wizardu), protoze je zarazena pres Agenda2
              // Pokud pak zrusim Agendu1 v XFU, pokud by tato reference agenda nebyla zde null, pak by to "agenda" zarazelo jeste do "Agenda2"
              this.agenda = null;
            }
            else
            {
              // With no detail returned, the frame is treated as detail-less and its visibility
              // flags are set to hidden.
              detailIsHidden = true;
              detailIsShowed = false;
              hasDetail = HasDetailEnum.Neni;
            }
          }
        }
        catch (Exception eThrown)
        {
          CYVETOErrors.UserErrors(eThrown, Session.Current.ID, Session.Current.LoginName);
        }
        #endregion

        // The trace records the resulting HasDetailEnum value.
        AvTrace.WriteToTrace("End AvFramesSeznamDetail.SestavDetail, " + hasDetail.ToString() + ", agenda: " + agenda.ID, this, Session.Current.ID.ToString());
      }
    }

    public HasDetailEnum HasDetail { get { return hasDetail; } }

    /// <summary>
    /// Public entry point that also records the resulting visibility as the preference saved on
    /// close.
    /// </summary>
    public void AddToDetail(Control o, string UID)
    {
      if (!odstranSiObjektyVolano)
        addToDetail(o, UID, true);
    }

    /// <summary>
    /// Registers the control, and a duplicate key throws ArgumentException to the caller. The panel
    /// height is taken from the control before Fill docking ties the control's size to the panel.
    /// Example: a 200-pixel control gives a 225-pixel panel and defaultDetailHeight of 225. Marking
    /// Vytvoren before detailShow lets detailShow dock and show it.
    /// </summary>
    void addToDetail(Control o, string UID, bool priZavreniAgUlozitTentoStav)
    {
      if (!odstranSiObjektyVolano)
      {
        AvTrace.WriteToTrace("Begin AddToDetail", this, Session.Current.ID.ToString());

        TabulkaObjektu.Add(UID + "D", o);
        DetailPanel.Height = o.Height + 25;
        defaultDetailHeight = o.Height + 25;
        o.Dock = DockStyle.Fill;
        DetailPanel.Controls.Add(o);
        o.BringToFront();
        hasDetail = HasDetailEnum.Vytvoren;
        detailShow(!detailIsHidden, priZavreniAgUlozitTentoStav);

        AvTrace.WriteToTrace("End AddToDetail", this, Session.Current.ID.ToString());
      }
    }

    /// <summary>
    /// Registers the context menu under the C key and assigns it to every child of SeznamPanel
    /// except the button group. That includes the list and the button-group splitter. When the
    /// panel has no children, it is set on the panel itself.
    /// </summary>
    private void AddToPopupMenu(AvContextMenu cmenu, string UID)
    {
      if (!odstranSiObjektyVolano)
      {
        TabulkaObjektu.Add(UID + "C", cmenu);
        if (SeznamPanel.Controls.Count > 0)
        {
          foreach (Control o in SeznamPanel.Controls)
            if (o != AvButtonGroup1)
              o.ContextMenuStrip = cmenu;
        }
        else
          SeznamPanel.ContextMenuStrip = cmenu;
      }
    }

    /// <summary>
    /// Only registers the menu-bar item. The hosting form receives it later through SwitchTo.
    /// </summary>
    private void AddToMenu(AvMenuItem menu, string UID)
    {
      if (!odstranSiObjektyVolano)
        TabulkaObjektu.Add(UID + "M", menu);
    }

    /// <summary>
    /// Container that receives the toolbars. It must be set before AddToGridMenu builds a non-empty
    /// toolbar, and before RemoveMenu removes one. RemoveMenu and RemoveFromAll set it back to
    /// null.
    /// </summary>
    Control controlProAddToToolbar;
    public Control ControlProAddToToolbar { get { return controlProAddToToolbar; } set { controlProAddToToolbar = value; } }
    /// <summary>
    /// An empty toolbar is neither registered nor added. The first registration for a UID reads the
    /// toolbar's stored options. The toolbar is added to the container only if it is not already
    /// there.
    /// </summary>
    private void AddToToolbar(AvToolBar tb, string UID)
    {
      if (!odstranSiObjektyVolano)
      {
        if (tb.Items.Count > 0)
        {
          if (!TabulkaObjektu.ContainsKey(UID + "T"))
          {
            tb.ReadOptionFromXML();
            TabulkaObjektu.Add(UID + "T", tb);
          }
          if (!controlProAddToToolbar.Controls.Contains(tb))
            controlProAddToToolbar.Controls.Add(tb);
        }
      }
    }

    /// <summary>
    /// An item without a parent goes to the top level. An item with a parent goes under the first
    /// direct child whose UID equals the parent's ID, or to the top level when none is found. Only
    /// direct children are searched, and items arrive in array order, so a parent must come earlier
    /// in menu.Items than its children to be found.
    /// </summary>
    void doplnPolozkuDoPodmenu(AvSeznamMenu.Item menu, AvMenuItem myMenu, ToolStripItem myItem)
    {
      if (!odstranSiObjektyVolano)
      {
        if (menu.NadrizeneMenu == null)
        {
          myMenu.MenuItems.Add(myItem);
        }
        else
        {
          AvMenuItem podSoucast = null;
          foreach (object o in myMenu.MenuItems)
            if (o is AvMenuItem)
            {
              if (((AvMenuItem)o).UID == menu.NadrizeneMenu.ID)
              {
                podSoucast = (AvMenuItem)o;
                break;
              }
            }

          if (podSoucast == null)
          {
            podSoucast = myMenu;
          }
          podSoucast.MenuItems.Add(myItem);
        }
      }
    }

    /// <summary>
    /// Same placement rule as doplnPolozkuDoPodmenu, applied to the context menu.
    /// </summary>
    void doplnPolozkuContextMenu(AvSeznamMenu.Item menu, AvContextMenu myMenu, ToolStripItem myItem)
    {
      if (!odstranSiObjektyVolano)
      {
        if (menu.NadrizeneMenu == null)
        {
          myMenu.MenuItems.Add(myItem);
        }
        else
        {
          AvMenuItem podSoucast = null;
          foreach (object o in myMenu.MenuItems)
            if (o is AvMenuItem)
            {
              if (((AvMenuItem)o).UID == menu.NadrizeneMenu.ID)
              {
                podSoucast = (AvMenuItem)o;
                break;
              }
            }

          if (podSoucast == null)
            myMenu.MenuItems.Add(myItem);
          else
            podSoucast.MenuItems.Add(myItem);
        }
      }
    }

    /// <summary>
    /// Linear scan that returns true when any item names hledaneUID as its parent. AddToGridMenu
    /// uses it to keep parent items off the button group and the toolbar.
    /// </summary>
    bool maPodmenu(AvSeznamMenu menu, string hledaneUID)
    {
      bool ret = false;
      for (int i = 0; i < menu.Items.Length; i++)
      {
        if (menu.Items[i].NadrizeneMenu != null)
          if (menu.Items[i].NadrizeneMenu.ID == hledaneUID)
          {
            ret = true;
            break;
          }
      }
      return ret;
    }

    /// <summary>
    /// Sestavi nové menu a toolbar(s)
    /// </summary>
    /// <param name="menu"> Menu agedny z PraAgenda</param>
    /// <param name="UID"></param>
    public void AddToGridMenu(AvSeznamMenu menu, string UID)
    {
      // Walks menu.Items in order and adds each item to every target its Group flags name: menu
      // bar, context menu, button group and toolbar, each tested with a bitwise AND. A label of
      // "-" becomes a separator in the menus. After the loop, the four results are registered, and
      // the current loading state is applied to them.
      if (!odstranSiObjektyVolano)
      {
        AvTrace.WriteToTrace("Begin AddToGridMenu", this, Session.Current.ID.ToString());
        // Lets the AvSeznamMenu request enable changes, which are routed through
        // SetEnableOnMenuItem to every registered target.
        menu.SetEnableOnMenuItemEvent += new AvSeznamMenu.ZmenaEnableNaMenuDelegate(SetEnableOnMenuItem);
        // A second AddToGridMenu for the same UID makes this Add throw, and nothing here catches
        // it.
        TabulkaObjektu.Add(UID + "O", menu);

        AvMenuItem avMenu = new AvMenuItem(menu.Caption);
        avMenu.UID = UID;

        AvToolBar avToolbar = new AvToolBar();
        avToolbar.UID = UID;
        avToolbar.PopiskyVzdy = menu.PopiskyToolbarVzdy;
        // The toolbar keeps ImageList, SmallImageList and LargeImageList side by side. Images are
        // appended to all three together, so one ImageIndex taken from ImageList is valid in each.
        avToolbar.ImageList = new ImageList();
        avToolbar.ImageList.ImageSize = new System.Drawing.Size(32, 32);

        // One handler serves both menu items and buttons. MenuClick finds the owning AvSeznamMenu
        // from the sender's ParentUID.
        EventHandler handler = new EventHandler(MenuClick);

        GridContextMenu avContextMenu = new GridContextMenu(menu.Agenda);
        avContextMenu.Popup += new EventHandler(menu.OnPopup);

        avToolbar.ItemClicked += new ToolStripItemClickedEventHandler(ToolBarClick);

        // AutoScroll is off while buttons are added. It is turned back on after the loop, before
        // the buttons are arranged and the minimum width is set.
        AvButtonGroup1.AutoScroll = false;

        AvTrace.WriteToTrace("Begin Smycka v AddToGridMenu", this, Session.Current.ID.ToString());
        for (int i = 0; i < menu.Items.Length; i++)
        {
          // Initially disabled IDs are recorded so that a later nastavEnableMenu pass, run after
          // loading, leaves them disabled.
          if (!menu.Items[i].Enabled)
            disableMenuItems.Add(menu.Items[i].ID);

          // Bitmaps are made at 32, 24 and 16 pixels, from IcoFile alone or through
          // IcoManager.SpojDveIkony with IcoFileNad when that is set. File and I/O errors are
          // traced and the item is still built; any bitmap not produced stays null.
          System.Drawing.Bitmap img = null, imgImage24 = null, imgImage32 = null;
          try
          {
            if (menu.Items[i].IcoFileNad != null)
            {
              imgImage32 = IcoManager.SpojDveIkony(Enviroment.GetAppPath() + menu.Items[i].IcoFile, Enviroment.GetAppPath() + menu.Items[i].IcoFileNad, 32);
              imgImage24 = IcoManager.SpojDveIkony(Enviroment.GetAppPath() + menu.Items[i].IcoFile, Enviroment.GetAppPath() + menu.Items[i].IcoFileNad, 24);
              img = IcoManager.SpojDveIkony(Enviroment.GetAppPath() + menu.Items[i].IcoFile, Enviroment.GetAppPath() + menu.Items[i].IcoFileNad, 16);
            }
            else
            {
              imgImage32 = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + menu.Items[i].IcoFile, 32);
              imgImage24 = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + menu.Items[i].IcoFile, 24);
              img = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + menu.Items[i].IcoFile, 16);
            }
          }
          catch (System.IO.FileNotFoundException)
          {
            AvTrace.WriteToTrace("FileNotyFound v SpojovaniIkon v AddToGridMenu", this, Session.Current.ID.ToString());
          }
          catch (System.IO.IOException)
          {
            AvTrace.WriteToTrace("Chyba v SpojovaniIkon v AddToGridMenu", this, Session.Current.ID.ToString());
          }
          catch (UnauthorizedAccessException) { }
          catch (Exception eThrown)
          {
            CYVETOErrors.UserErrors(eThrown, Session.Current.ID, Session.Current.LoginName);
          }

          // Menu-bar entries are placed under their parent by doplnPolozkuDoPodmenu.
          if ((menu.Items[i].Group & AvSeznamMenu.Item.ItemLocation.MenuBar) > 0)
          {
            if (menu.Items[i].Label == "-")
            {
              doplnPolozkuDoPodmenu(menu.Items[i], avMenu, new AvToolStripSeparator());
            }
            else
            {
              AvMenuItem avMenuItem = new AvMenuItem(menu.Items[i].Label, handler);
              avMenuItem.UID = menu.Items[i].ID;
              avMenuItem.ParentUID = UID;
              if (!menu.Items[i].Shortcut.Equals(null))
              {
                avMenuItem.Shortcut = menu.Items[i].Shortcut;
                avMenuItem.ShowShortcutKeys = true;
                avMenuItem.Enabled = menu.Items[i].Enabled;
              }

              if (img != null)
                avMenuItem.Icon = img;

              doplnPolozkuDoPodmenu(menu.Items[i], avMenu, avMenuItem);
            }
          }

          // Context-menu entries always copy the item's Enabled state and the 16-pixel icon.
          if ((menu.Items[i].Group & AvSeznamMenu.Item.ItemLocation.Grid) > 0)
          {
            if (menu.Items[i].Label == "-")
            {
              doplnPolozkuContextMenu(menu.Items[i], avContextMenu, new AvToolStripSeparator());
            }
            else
            {
              AvMenuItem avMenuItem = new AvMenuItem(menu.Items[i].Label, handler);
              avMenuItem.UID = menu.Items[i].ID;
              avMenuItem.ParentUID = UID;
              avMenuItem.Enabled = menu.Items[i].Enabled;
              if (img != null)
                avMenuItem.Icon = img;
              doplnPolozkuContextMenu(menu.Items[i], avContextMenu, avMenuItem);
            }
          }

          // Parents of submenus get no button. Each button carries the item ID, the parent UID,
          // the shared handler and the initial enabled state.
          if ((menu.Items[i].Group & AvSeznamMenu.Item.ItemLocation.ButtonGroup1) > 0)
          {
            if (!maPodmenu(menu, menu.Items[i].ID))
              AvButtonGroup1.AddButton(menu.Items[i].Label, menu.Items[i].ID, UID, handler, menu.Items[i].Enabled);
          }

          // Parents of submenus get no toolbar button. The tooltip comes from the item's
          // Description.
          if ((menu.Items[i].Group & AvSeznamMenu.Item.ItemLocation.Toolbar) > 0)
          {
            if (!maPodmenu(menu, menu.Items[i].ID))
            {
              AvToolBarButton avMenuItem = new AvToolBarButton();
              avMenuItem.UID = menu.Items[i].ID;
              avMenuItem.ToolTipText = menu.Items[i].Description;
              avMenuItem.ParentUID = UID;
              avMenuItem.Enabled = menu.Items[i].Enabled;
              // An image is attached only when the 24-pixel bitmap exists. The small list gets the
              // 24- or 16-pixel version according to AvToolBar.SmallSize. ImageIndex is the last
              // position in ImageList; for example, the third image added gets index 2.
              if (imgImage24 != null)
              {
                avToolbar.ImageList.Images.Add(imgImage32);

                if (AvToolBar.SmallSize == 24)
                  avToolbar.SmallImageList.Images.Add(imgImage24);
                else
                  avToolbar.SmallImageList.Images.Add(img);

                avToolbar.LargeImageList.Images.Add(imgImage32);

                avMenuItem.ImageIndex = avToolbar.ImageList.Images.Count - 1;
                avMenuItem.SkrytyText = menu.Items[i].Label;
              }
              avToolbar.Items.Add(avMenuItem);
            }
          }

          // An item whose Group is at least Separator always appends a separator to the menu bar.
          // The context menu and the toolbar get one only when they already hold entries, so
          // neither starts with a separator.
          if (menu.Items[i].Group >= AvSeznamMenu.Item.ItemLocation.Separator)
          {
            AvToolStripSeparator avMenuItemS = new AvToolStripSeparator();
            avMenu.MenuItems.Add(avMenuItemS);
            AvToolStripSeparator avMenuSkrozS = new AvToolStripSeparator();
            if (avContextMenu.MenuItems.Count > 0)
              avContextMenu.MenuItems.Add(avMenuSkrozS);
            ToolStripSeparator avMenuItemSeparator = new ToolStripSeparator();
            if (avToolbar.Items.Count > 0)
              avToolbar.Items.Add(avMenuItemSeparator);
          }
        }
        AvTrace.WriteToTrace("End Smycka v AddToGridMenu", this, Session.Current.ID.ToString());
        AvButtonGroup1.AutoScroll = true;
        AvButtonGroup1.SrovnejCudly();
        AvButtonGroup1.SetMinWidth();
        // A width loaded by ReadOptionFromXMLBefore, at least 30, overrides the computed one. It
        // is then reset to -1, so it applies only to the first menu built after a read.
        if (xmlCAvButtonGroup1Width != -1)
          AvButtonGroup1.Width = xmlCAvButtonGroup1Width;
        xmlCAvButtonGroup1Width = -1;
        // Registration has to come before nastavEnableMenu, which looks the menu up under the M
        // key.
        AddToMenu(avMenu, UID);
        AddToPopupMenu(avContextMenu, UID);
        AddToToolbar(avToolbar, UID);
        nastavEnableMenu();

        AvTrace.WriteToTrace("End AddToGridMenu", this, Session.Current.ID.ToString());
      }
    }

    /// <summary>
    /// The last menu item or button that MenuClick received. Toolbar clicks do not update it.
    /// </summary>
    object cyvetoPosledniZmacknuteTlacitko;
    public object CYVETOPosledniZmacknuteTlacitko { get { return cyvetoPosledniZmacknuteTlacitko; } }

    /// <summary>
    /// For menu items and buttons, the sender's ParentUID plus O finds the AvSeznamMenu. The menu's
    /// Click runs first, then the matching item's ItemClick, both with the sender's UID.
    /// </summary>
    private void MenuClick(object sender, EventArgs e)
    {
      if (!odstranSiObjektyVolano)
      {
        #region try
        try
        {
          cyvetoPosledniZmacknuteTlacitko = sender;
          if (sender is AvMenuItem)
          {
            AvMenuItem menuItem = (AvMenuItem)sender;
            object o = TabulkaObjektu[menuItem.ParentUID + "O"];
            AvSeznamMenu a = (AvSeznamMenu)o;
            a.Click(menuItem.UID);
            a.UIDToItem(menuItem.UID).ItemClick(menuItem.UID);
          }
          if (sender is AvButton)
          {
            AvButton butt = (AvButton)sender;
            object o = TabulkaObjektu[butt.ParentUID + "O"];
            AvSeznamMenu a = (AvSeznamMenu)o;
            a.Click(butt.UID);
            a.UIDToItem(butt.UID).ItemClick(butt.UID);
          }
        }
        catch (Exception eThrown)
        {
          CYVETOErrors.UserErrors(eThrown, Session.Current.ID, Session.Current.LoginName);
        }
        #endregion
      }
    }

    /// <summary>
    /// Same dispatch as MenuClick, for toolbar buttons. An exception is rethrown, except while the
    /// teardown flag is set, when it is dropped.
    /// </summary>
    private void ToolBarClick(object sender, ToolStripItemClickedEventArgs e)
    {
      #region try
      try
      {
        if (!odstranSiObjektyVolano)
        {
          if (e.ClickedItem is AvToolBarButton)
          {
            AvToolBarButton menuItem = (AvToolBarButton)e.ClickedItem;
            object o = TabulkaObjektu[menuItem.ParentUID + "O"];
            AvSeznamMenu a = (AvSeznamMenu)o;
            a.Click(menuItem.UID);
            a.UIDToItem(menuItem.UID).ItemClick(menuItem.UID);
          }
        }
      }
      catch (Exception)
      {
        if (!odstranSiObjektyVolano)
          throw;
      }
      #endregion
    }

    #region remove
    /// <summary>
    /// Unregisters every menu piece for UID. removeVse decides whether the context menu, the
    /// AvSeznamMenu and the toolbar are also disposed of, or only unregistered and detached. The
    /// context menu on SeznamPanel, the button-group buttons and the toolbar container reference
    /// are cleared either way, so a later AddToGridMenu needs ControlProAddToToolbar set again.
    /// </summary>
    public void RemoveMenu(string UID, bool removeVse)
    {
      #region MenuItem
      object o = TabulkaObjektu[UID + "M"];
      if (o != null)
      {
        // The menu-bar item leaves the hosting form only when a form is attached.
        if (thisform != null)
          thisform.OdeberItemZMenu(o);
        TabulkaObjektu.Remove(UID + "M");
      }
      #endregion

      #region ContextMenu
      o = TabulkaObjektu[UID + "C"];
      if (o != null)
      {
        TabulkaObjektu.Remove(UID + "C");
        if (removeVse)
        {
          GridContextMenu contextMenu = (GridContextMenu)o;
          contextMenu.OdstranSiObjekty();
        }
      }
      // Applies to whatever context menu SeznamPanel holds, whichever UID it came from. Only
      // non-AvContextMenu strips are disposed of and detached here.
      if (SeznamPanel.ContextMenuStrip != null)
      {
        if (SeznamPanel.ContextMenuStrip is AvContextMenu)
        {
          (SeznamPanel.ContextMenuStrip as AvContextMenu).OdstranSiObjekty();
        }
        else
        {
          SeznamPanel.ContextMenuStrip.Items.Clear();
          if (!SeznamPanel.ContextMenuStrip.IsDisposed)
            SeznamPanel.ContextMenuStrip.Dispose();
          SeznamPanel.ContextMenuStrip = null;
        }
      }
      #endregion

      #region AvSeznamMenu
      o = TabulkaObjektu[UID + "O"];
      if (o != null)
      {
        TabulkaObjektu.Remove(UID + "O");
        if (removeVse)
          (o as AvSeznamMenu).Dispose();
      }
      #endregion

      #region AvToolBar
      o = TabulkaObjektu[UID + "T"];
      if (o != null)
      {
        TabulkaObjektu.Remove(UID + "T");
        AvToolBar tb = (AvToolBar)o;
        controlProAddToToolbar.Controls.Remove(tb);
        if (removeVse)
          tb.OdstranSiObjekty();
      }
      #endregion
      AvButtonGroup1.OdeberCudly(UID);
      controlProAddToToolbar = null;
    }
    #endregion

    /// <summary>
    /// IDs of menu items that nastavEnableMenu must not re-enable when loading or processing ends.
    /// </summary>
    List<string> disableMenuItems = new List<string>();

    #region SetEnableOnMenuItem
    /// <summary>
    /// Ignored while loading or processing, unless nastavEnableMenu is the caller. The AvSeznamMenu
    /// item is updated first; if its Enabled does not take the new value, the method returns and no
    /// visible control changes. Otherwise the menu bar, context menu, toolbar and button group all
    /// receive the same state.
    /// </summary>
    public void SetEnableOnMenuItem(string AgendID, string UID, bool enable)
    {
      if (!odstranSiObjektyVolano)
      {
        if ((probihaNacitaniDatText == null && probihaZpracovaniDatText == null) || nastavujuZevnitr)
        {
          object o;
          int i = 0;

          //AvSeznamMenu
          o = TabulkaObjektu[AgendID + "O"];
          if (o != null)
          {
            AvSeznamMenu menu = (AvSeznamMenu)o;
            for (i = 0; i < menu.Items.Length; i++)
              if (menu.Items[i].ID == UID)
              {
                menu.Items[i].SetPropertyEnabled(enable);
                if (menu.Items[i].Enabled != enable)
                  return;
              }
          }

          #region MenuItem
          o = TabulkaObjektu[AgendID + "M"];
          if (o != null)
          {
            AvMenuItem menu = (AvMenuItem)o;
            projetiVsechPolozekMenu(menu, UID, enable);
          }
          #endregion

          #region ContextMenu
          o = TabulkaObjektu[AgendID + "C"];
          if (o != null)
          {
            AvContextMenu menu = (AvContextMenu)o;
            // Top-level context items are matched directly, and each one is also searched
            // recursively. The first match ends the scan.
            for (i = 0; i < menu.MenuItems.Count; i++)
              if (menu.MenuItems[i] is AvMenuItem)
              {
                if (((AvMenuItem)menu.MenuItems[i]).UID == UID)
                {
                  ((AvMenuItem)menu.MenuItems[i]).Enabled = enable;
                  break;
                }
                else
                {
                  if (projetiVsechPolozekMenu((AvMenuItem)menu.MenuItems[i], UID, enable))
                  {
                    break;
                  }
                }
              }
          }
          #endregion

          #region Toolbar
          o = TabulkaObjektu[AgendID + "T"];
          if (o != null)
          {
            AvToolBar tb = (AvToolBar)o;
            // Every toolbar button with a matching UID is updated, not only the first.
            for (i = 0; i < tb.Items.Count; i++)
              if (tb.Items[i] is AvToolBarButton)
                if (((AvToolBarButton)tb.Items[i]).UID == UID)
                  ((AvToolBarButton)tb.Items[i]).Enabled = enable;
          }
          #endregion

          AvButtonGroup1.SetEnableOnItem(UID, enable);
        }
      }
    }

    /// <summary>
    /// Depth-first search. It sets the first item whose UID matches and returns true, so callers
    /// can stop scanning.
    /// </summary>
    bool projetiVsechPolozekMenu(AvMenuItem menu, string UID, bool enable)
    {
      bool ret = false;
      for (int i = 0; i < menu.MenuItems.Count; i++)
      {
        if (menu.MenuItems[i] is AvMenuItem)
        {
          if (((AvMenuItem)menu.MenuItems[i]).UID == UID)
          {
            ((AvMenuItem)menu.MenuItems[i]).Enabled = enable;
            ret = true;
            break;
          }
          else
          {
            ret = projetiVsechPolozekMenu((AvMenuItem)menu.MenuItems[i], UID, enable);
            if (ret)
            {
              break;
            }
          }
        }
      }
      return ret;
    }
    #endregion

    #region RemoveFromAll
    /// <summary>
    /// Teardown in order: detach close handlers, clear the agenda references, hide, remove and
    /// dispose of the list, unregister the detail without disposing of it, destroy all menu pieces,
    /// call OdstranSiObjekty, then dispose of both panels. Any exception is reported for developers
    /// only. If nothing is registered under UID plus S, the Dispose call throws, and the remaining
    /// steps do not run.
    /// </summary>
    public void RemoveFromAll(string UID)
    {
      try
      {
        if (EndButtonClick != null)
        {
          // Each delegate in the invocation list is removed, so the event ends up with no
          // subscribers.
          foreach (AvSeznamMenu.ClickDelegate d in EndButtonClick.GetInvocationList())
            EndButtonClick -= d;
        }
        if (agendaProNastaveniDefaultuDetailu != null)
        {
          agendaProNastaveniDefaultuDetailu.Seznam = null;
          agendaProNastaveniDefaultuDetailu.Detail = null;
        }
        agendaProNastaveniDefaultuDetailu = null;
        if (agenda != null)
        {
          agenda.Seznam = null;
          agenda.Detail = null;
        }
        agenda = null;

        Visible = false;
        object o = TabulkaObjektu[UID + "S"];
        SeznamPanel.Controls.Remove((Control)o);
        (o as Control).Dispose();
        TabulkaObjektu.Remove(UID + "S");
        o = TabulkaObjektu[UID + "D"];
        if (o != null)
          TabulkaObjektu.Remove(UID + "D");
        RemoveMenu(UID, true);
        controlProAddToToolbar = null;
        OdstranSiObjekty();

        if (SeznamPanel != null)
          SeznamPanel.Dispose();
        if (DetailPanel != null)
          DetailPanel.Dispose();
      }
      catch (Exception eThrown)
      {
        CYVETOErrors.UserErrorsDeveloperOnly(eThrown);
      }
    }
    #endregion

    #region SwitchTo
    /// <summary>
    /// Brings the list and detail registered for UID to the front of their panels. Every registered
    /// menu-bar item is taken off the form, and only the item for UID is put back. The toolbar for
    /// UID is shown if it has items, and every other toolbar is hidden.
    /// </summary>
    public void SwitchTo(string UID)
    {
      int i = 0;
      for (i = 0; i < SeznamPanel.Controls.Count; i++)
      {
        if (SeznamPanel.Controls[i].Equals(TabulkaObjektu[UID + "S"]))
        {
          SeznamPanel.Controls[i].BringToFront();
        }
      }
      for (i = 0; i < DetailPanel.Controls.Count; i++)
      {
        if (DetailPanel.Controls[i].Equals(TabulkaObjektu[UID + "D"]))
        {
          DetailPanel.Controls[i].BringToFront();
        }
      }
      IDictionaryEnumerator e = TabulkaObjektu.GetEnumerator();
      while (e.MoveNext())
      {
        if (e.Value is AvMenuItem)
        {
          thisform.OdeberItemZMenu(TabulkaObjektu[e.Key]);
          if (UID + "M" == e.Key.ToString())
          {
            thisform.PrihodItemDoMenu((AvMenuItem)TabulkaObjektu[e.Key]);
          }
        }
        if (e.Value is AvToolBar)
        {
          AvToolBar avToolBar = (AvToolBar)TabulkaObjektu[e.Key];
          if (UID + "T" == e.Key.ToString())
          {
            if (avToolBar.Items.Count > 0)
              avToolBar.Show();
            else
              avToolBar.Hide();
          }
          else avToolBar.Hide();
        }
      }
      hideOrShow(UID);
    }
    #endregion


    #region BringToFront, Focus

    /// <summary>
    /// Declared without override, so this version runs only when called through an
    /// AvFramesSeznamDetail reference. After raising the frame, it focuses the registered list,
    /// makes it the active control, and then focuses the frame.
    /// </summary>
    public void BringToFront()
    {
      base.BringToFront();
      if (TabulkaObjektu[UID + "S"] != null)
      {
        ((Control)TabulkaObjektu[UID + "S"]).Focus();
        this.ActiveControl = (Control)TabulkaObjektu[UID + "S"];
        this.Focus();
      }
    }

    #endregion

    private void hideOrShow(string UID)
    {
      bool show = false;

      if (!detailIsHidden)
      {
        foreach (Control c in DetailPanel.Controls)
          if (c.Equals(TabulkaObjektu[UID + "D"])) show = true;
      }
    }

    #region nastavSiXPStyle
    /// <summary>
    /// XP and Office 2007 visual styles get borderless panels and button group. Every other style
    /// gets Fixed3D borders.
    /// </summary>
    private void nastavSiXPStyle()
    {
      if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.XPDesign || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office2007Design)
      {
        AvButtonGroup1.BorderStyle = BorderStyle.None;
        DetailPanel.BorderStyle = BorderStyle.None;
        SeznamPanel.BorderStyle = BorderStyle.None;
      }
      else
      {
        AvButtonGroup1.BorderStyle = BorderStyle.Fixed3D;
        DetailPanel.BorderStyle = BorderStyle.Fixed3D;
        SeznamPanel.BorderStyle = BorderStyle.Fixed3D;
      }
    }
    #endregion

    #region Save and Read - XML
    /// <summary>
    /// Collects key and value pairs under the frame's configuration path and writes them with one
    /// SetProperty call. Detail settings are written only when a detail exists. The toolbar saves
    /// its own options separately. Any failure is reported, and nothing is thrown to the caller.
    /// </summary>
    public void SaveOptionToXML()
    {
      #region try
      try
      {
        string cesta = "AvMainMdiContainer\\SeznamDetail\\" + uid;
        if (uidXML != null)
          cesta = "AvMainMdiContainer\\SeznamDetail\\" + uidXML;

        #region PoleProSetProperty
        CYVETO.CYVETOFramework.TransparentProxy.PoleProSetProperty pole = new CYVETO.CYVETOFramework.TransparentProxy.PoleProSetProperty();

        // struktura v XML :
        // <add key="AvMainMdiContainer\SeznamDetail\Hotovost_prijem.[Pokladní doklad příjem]frmMDIHotovostPrijem1.3f7f5953-0700-4180-9827-588b49da5b3b\SchovavatNadpisAGroup" value="True|False" />

        pole.PridejDoPoleProSetProperty(cesta + "\\SchovavatNadpisAGroup", JeSchovanyNadpis.ToString() + "|" + JeSchovanyGrupovani.ToString());

        // Detail
        if (hasDetail == HasDetailEnum.Vytvoren)
        {
          // Only the dimension that the current docking controls is refreshed from the panel. The
          // other keeps the value remembered from the last orientation change.
          if (DetailPanel.Dock != DockStyle.Top && DetailPanel.Dock != DockStyle.Bottom)
            xmlCSirkaDetailu = DetailPanel.Width;

          if (DetailPanel.Dock != DockStyle.Left && DetailPanel.Dock != DockStyle.Right)
            xmlCVyskaDetailu = DetailPanel.Height;

          // Stores the preference, not the current visibility, so a DetailShow with
          // priZavreniAgUlozitTentoStav false does not change what is saved.
          pole.PridejDoPoleProSetProperty(cesta + "\\ShowDetail", detailIsShowed.ToString().ToLower());
          pole.PridejDoPoleProSetProperty(cesta + "\\DetailHeight", xmlCVyskaDetailu.ToString());
          pole.PridejDoPoleProSetProperty(cesta + "\\DetailWidth", xmlCSirkaDetailu.ToString());
          pole.PridejDoPoleProSetProperty(cesta + "\\DetailPosition", umisteniDetailu.ToString());
        }

        // Toolbar
        object o = TabulkaObjektu[UID + "T"];
        if (o != null)
        {
          AvToolBar tb = (AvToolBar)o;
          tb.SaveOptionToXML();
        }

        pole.PridejDoPoleProSetProperty(cesta + "\\AvButtonGroup1Width", AvButtonGroup1.Width.ToString());

        // Keys and values come back as two string arrays, and SetProperty receives them in that
        // order.
        object[] pole2 = pole.VratPoleProSetProperty();
        pole = null; // GC
        CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty((string[])pole2[0], (string[])pole2[1]);
        #endregion
      }
      catch (Exception eThrown)
      {
        CYVETOErrors.UserErrors(eThrown, Session.Current.ID, Session.Current.LoginName);
      }
      #endregion
    }

    /// <summary>
    /// The agenda default is applied first and serves as the fallback when nothing was read. The
    /// stored text is then matched without regard to case, and any other value means Bottom.
    /// Example: "LEFT" gives Left; "center" gives Bottom.
    /// </summary>
    void nastavUmisteniDetailu()
    {
      preberDefaultUmisteniDetailuZAgendy();
      if (xmlCUmisteniDetailu == null)
        xmlCUmisteniDetailu = umisteniDetailu.ToString().ToLower();
      switch (xmlCUmisteniDetailu.ToLower())
      {
        case "top":
          umisteniDetailu = DetailLocation.Top;
          break;
        case "left":
          umisteniDetailu = DetailLocation.Left;
          break;
        case "right":
          umisteniDetailu = DetailLocation.Right;
          break;
        default:
          umisteniDetailu = DetailLocation.Bottom;
          break;
      }
    }

    /// <summary>
    /// Remembered detail width and height in pixels. Zero means nothing is remembered yet, and
    /// UmistiDetail then falls back to its defaults.
    /// </summary>
    int xmlCSirkaDetailu = 0;
    int xmlCVyskaDetailu = 0;
    /// <summary>
    /// -1 means no stored width. AddToGridMenu applies any other value once.
    /// </summary>
    int xmlCAvButtonGroup1Width = -1;
    string xmlCUmisteniDetailu = null;
    /// <summary>
    /// Lets ReadOptionFromXML skip a second read when setting UID has already loaded these values.
    /// </summary>
    bool uzProbehXMLBefore = false;
    /// <summary>
    /// Does nothing without uid. It loads the visibility preference, the detail height, width and
    /// position, and the button-group width from the configuration path. A stored ShowDetail that
    /// Convert.ToBoolean cannot parse throws here.
    /// </summary>
    public void ReadOptionFromXMLBefore()
    {
      if (!odstranSiObjektyVolano)
      {
        if (uid != null)
        {
          string cesta = "AvMainMdiContainer\\SeznamDetail\\" + uid;

          if (uidXML != null) cesta = "AvMainMdiContainer\\SeznamDetail\\" + uidXML;
          detailIsShowed = Convert.ToBoolean(CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(cesta + "\\ShowDetail", "true"));
          detailIsHidden = !detailIsShowed;
          bool procentoveCislo = false;
          // A value with a fractional part counts as a percentage of the control's current height:
          // the detail gets 100 minus the whole part. Example: Height 500 and a stored 40.5 give
          // 500*60/100 = 300. Whole values are raised to at least 180, so 120 becomes 180 and 300
          // stays 300.
          double vyska = Convert.ToDouble(CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(cesta + "\\DetailHeight", vratDefaultVelikostDetailuZAgendy()));
          double vyska2 = vyska - (int)vyska;
          if (vyska2 > 0 && vyska2 < 1) procentoveCislo = true;
          if (procentoveCislo)
            xmlCVyskaDetailu = (this.Height * (100 - (int)vyska)) / 100;
          else
            xmlCVyskaDetailu = (int)vyska < 180 ? 180 : (int)vyska;

          procentoveCislo = false;
          // Same rule as the height, applied to the current width.
          double sirka = Convert.ToDouble(CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(cesta + "\\DetailWidth", vratDefaultVelikostDetailuZAgendy()));
          double sirka2 = sirka - (int)sirka;
          if (sirka2 > 0 && sirka2 < 1) procentoveCislo = true;
          if (procentoveCislo)
            xmlCSirkaDetailu = (this.Width * (100 - (int)sirka)) / 100;
          else
            xmlCSirkaDetailu = (int)sirka < 180 ? 180 : (int)sirka;

          preberDefaultUmisteniDetailuZAgendy();
          xmlCUmisteniDetailu = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(cesta + "\\DetailPosition", umisteniDetailu.ToString().ToLower());
          // Protects the just-loaded dimensions from being overwritten by the next UmistiDetail.
          pannaUmDet = true;
          nastavUmisteniDetailu();

          // The text "neni" is the default returned when no width is stored, and it maps to -1. A
          // stored width below 30 is raised to 30; for example, 12 becomes 30.
          string buttonGroup1WidthTmp = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(cesta + "\\AvButtonGroup1Width", "neni");
          if (buttonGroup1WidthTmp == "neni")
            xmlCAvButtonGroup1Width = -1;
          else
          {
            xmlCAvButtonGroup1Width = Convert.ToInt32(buttonGroup1WidthTmp);
            if (xmlCAvButtonGroup1Width < 30)
              xmlCAvButtonGroup1Width = 30;
          }
          uzProbehXMLBefore = true;
        }
      }
    }
    /// <summary>
    /// Runs ReadOptionFromXMLBefore if it has not run yet, then applies the stored header and
    /// grouping flags and the detail visibility.
    /// </summary>
    public void ReadOptionFromXML()
    {
      if (!odstranSiObjektyVolano)
      {
        string cesta = "AvMainMdiContainer\\SeznamDetail\\" + uid;

        if (uidXML != null)
          cesta = "AvMainMdiContainer\\SeznamDetail\\" + uidXML;

        if (!uzProbehXMLBefore)
          ReadOptionFromXMLBefore();
        // The default "false|false" keeps both the header and the group panel visible when nothing
        // is stored.
        string[] nacti = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(cesta + "\\SchovavatNadpisAGroup", "false|false").Split(new char[] { '|' });
        bool jeSchovano1 = false;
        // The header flag must equal "true" exactly, ignoring case. The grouping flag only needs
        // to contain "true" once lowercased.
        if (nacti.Length > 0)
          if (nacti[0].ToLower() == "true") jeSchovano1 = true;
        JeSchovanyNadpis = jeSchovano1;
        jeSchovano1 = false;
        if (nacti.Length > 1)
          if (nacti[1].ToLower().IndexOf("true") > -1) jeSchovano1 = true;
        // Never null here, so the grouping state is applied whenever the list supports grouping.
        JeSchovanyGrupovani = (DBBool)jeSchovano1;

        // Applies the visibility loaded by ReadOptionFromXMLBefore. For an existing detail, this
        // docks it with the remembered size through UmistiDetail.
        detailShow(!detailIsHidden, true);
      }
    }
    #endregion

    /// <summary>
    /// The agenda references are dropped first. OdstranSiObjekty runs only if the application is
    /// not shutting down and teardown has not already run. Designer components are disposed of only
    /// on explicit disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      agendaProNastaveniDefaultuDetailu = null;
      agenda = null;
      if (!Enviroment.ZaviraniAplikaceZahajenoB && !odstranSiObjektyVolano)
        OdstranSiObjekty();
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.splitter1 = new AvSplitter();
      this.AvButtonGroup1 = new AvButtonGroup();
      this.DetailPanel = new AvPanel();
      this.SeznamPanel = new AvPanel();
      this.SplitterAvButtonGroup1 = new AvSplitter();
      this.panelNadpis = new panelProNadpis();
      this.StatusBar = new AvStatusBar();
      this.SeznamPanel.SuspendLayout();
      this.panelNadpis.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitter1
      // 
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter1.Location = new System.Drawing.Point(0, 90);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(400, 8);
      this.splitter1.TabIndex = 2;
      this.splitter1.Visible = false;
      this.splitter1.TabStop = false;
      // 
      // AvButtonGroup1
      // 
      this.AvButtonGroup1.Dock = System.Windows.Forms.DockStyle.Right;
      this.AvButtonGroup1.Location = new System.Drawing.Point(396, 0);
      this.AvButtonGroup1.Name = "AvButtonGroup1";
      this.AvButtonGroup1.Size = new System.Drawing.Size(0, 54);
      this.AvButtonGroup1.TabIndex = 0;
      // 
      // DetailPanel
      // 
      this.DetailPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.DetailPanel.Location = new System.Drawing.Point(0, 98);
      this.DetailPanel.Name = "DetailPanel";
      this.DetailPanel.Visible = false;
      this.DetailPanel.Size = new System.Drawing.Size(400, 280);
      this.DetailPanel.TabIndex = 1;
      // 
      // SeznamPanel
      // 
      this.SeznamPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.SplitterAvButtonGroup1,
																																	this.AvButtonGroup1});
      this.SeznamPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SeznamPanel.Location = new System.Drawing.Point(0, 32);
      this.SeznamPanel.Name = "SeznamPanel";
      this.SeznamPanel.Size = new System.Drawing.Size(400, 58);
      this.SeznamPanel.TabIndex = 0;
      // 
      // SplitterAvButtonGroup1
      // 
      this.SplitterAvButtonGroup1.Dock = System.Windows.Forms.DockStyle.Right;
      this.SplitterAvButtonGroup1.Location = new System.Drawing.Point(392, 0);
      this.SplitterAvButtonGroup1.Name = "SplitterAvButtonGroup1";
      this.SplitterAvButtonGroup1.Size = new System.Drawing.Size(4, 54);
      this.SplitterAvButtonGroup1.TabIndex = 1;
      this.SplitterAvButtonGroup1.TabStop = false;
      // 
      // panelNadpis
      // 
      this.panelNadpis.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelNadpis.Name = "panelNadpis";
      this.panelNadpis.TabIndex = 0;
      this.panelNadpis.CloseClick += new EventHandler(btnClose_Click);
      // 
      // StatusBar
      // 
      this.StatusBar.Location = new System.Drawing.Point(0, 378);
      this.StatusBar.Name = "StatusBar";
      this.StatusBar.ShowPanels = true;
      this.StatusBar.Size = new System.Drawing.Size(400, 22);
      this.StatusBar.TabIndex = 3;
      this.StatusBar.Text = "StatusBar";
      // 
      // AvFramesSeznamDetail
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.StatusBar,
																																	this.SeznamPanel,
                                                                  this.panelNadpis,
                                                                  this.splitter1,
																																	this.DetailPanel});
      this.Name = "AvFramesSeznamDetail";
      this.Size = new System.Drawing.Size(400, 400);
      this.SeznamPanel.ResumeLayout(false);
      this.panelNadpis.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Wired to the header's CloseClick. It passes uid to the EndButtonClick subscribers.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
      if (!odstranSiObjektyVolano)
        if (EndButtonClick != null) EndButtonClick(uid);
    }
  }
}
