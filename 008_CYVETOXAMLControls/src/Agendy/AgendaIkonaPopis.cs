/*
 * A WPF button that shows an image above or beside a text label, with a small close button laid
 * over its top-right corner, and that tracks selection, running state and loading state for an
 * agenda. The constructor builds a Grid holding a StackPanel (image, then label) and the close
 * button, then sizes the control for the default icon size. Setting PozicePopisku or Ikony re-lays
 * out the children and overwrites Width and Height, so whichever of the two is set last decides
 * the final size. Focus changes toggle Selected unless the item is among the running agendas, and
 * Enter raises AgendaEnterEvent. Some plain fields are mirrored into dependency properties so
 * styles can react to them.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using CYVETO.XAMLControls.Agendy;
using System.Windows.Input;
using System.Xml;
using System.Threading;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Agendy {
  /// <summary>
  /// Control pro zobrazení obrázku (nemusí být nutně ikona) s popiskem a hyperlinkem pro reakci myší. Je možné
  /// nastavit umístění popisku pod nebo vedle obrázku.
  /// </summary>
  public class AgendaIkonaPopis : Button {

    /// <summary>
    /// Typ pozice popisku u ikony.
    /// </summary>
    public enum TypPozicePopisku { 
      Bottom,
      Right
    }

    /// <summary>
    /// Výčtový typ, která udává velikost ikony a následovné rozložení popisku a ikony.
    /// </summary>
    public enum VelikostIkon { 
      Velka,
      Mala,
      MalaSpusteneAgendy
    }

    #region POLOZKY
    /// <summary>
    /// Registered in the static constructor without metadata, so all three default to false; the
    /// first two are written by LoadingStyle and VeSpustenychAgendach, while CYVETOIsPodAgenda
    /// changes only through its own wrapper.
    /// </summary>
    public static readonly DependencyProperty CYVETOIsLoadingProperty;
    public static readonly DependencyProperty CYVETOIsSpustenaAgendaProperty;
    public static readonly DependencyProperty CYVETOIsPodAgendaProperty;

    #region XmlElement

    /// <summary>
    /// Only stored and returned here; nothing in this control reads it.
    /// </summary>
    private System.Xml.XmlElement mXmlElement;

    public System.Xml.XmlElement XmlElement
    {
      get { return this.mXmlElement; }
      set { this.mXmlElement = value; }
    }
   
    #endregion

    #region POZICE IKONY
    /// <summary>
    /// Defaults to Dock.Left. The layout code in this class never reads it; label placement comes
    /// from pozicePopisku instead.
    /// </summary>
    public static readonly DependencyProperty CYVETOPoziceIkonyProperty;
    /// <summary>
    /// Starts as Bottom, the first enum value, and the constructor's initial settings already match
    /// the Bottom layout, so zmenaPozicePopisku is not called until the property is set.
    /// </summary>
    private TypPozicePopisku pozicePopisku;
    #endregion

    #region ZOBRAZENI TLACITKA
    private bool showCloseButton = false;
    private bool veSpustenychAgendach = false;
    /// <summary>
    /// Because this defaults to Velka, the zmenaVelikostiIkony call in the constructor gives a
    /// 30x30 image and a 100x95 control.
    /// </summary>
    private AgendaIkonaPopis.VelikostIkon ikony = AgendaIkonaPopis.VelikostIkon.Velka;
    private bool selected = false;
    private bool loadingStyle = false;
    private TextBlock lblPopis;
    private CYVETOImage ikona;
    public StackPanel myStackPanel;
    private CloseButton btnClose;
    #endregion

    #endregion POLOZKY

    #region KONSTRUKTORY
    /// <summary>
    /// Konstruktor, který sestaví ikonu, popisek a skryté tlačítko (x) pro uzavření agendy.
    /// </summary>
    public AgendaIkonaPopis() {

      myStackPanel = new StackPanel();
      this.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch;
      this.VerticalContentAlignment = System.Windows.VerticalAlignment.Stretch;

      lblPopis = new TextBlock();
      lblPopis.TextTrimming = System.Windows.TextTrimming.CharacterEllipsis;
      lblPopis.TextWrapping = TextWrapping.WrapWithOverflow;
      lblPopis.TextAlignment = TextAlignment.Center;
      lblPopis.Foreground = Brushes.Black;
      lblPopis.VerticalAlignment = System.Windows.VerticalAlignment.Center;
      lblPopis.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
      // 40 is the unselected height; Selected raises it to 80 in the vertical layout and puts it
      // back to 40.
      lblPopis.MaxHeight = 40;
      lblPopis.Text = "";

      ikona = new CYVETOImage();
      ikona.Margin = new Thickness(2, 15, 2, 2);
      ikona.VerticalAlignment = System.Windows.VerticalAlignment.Center;
      ikona.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
      

      myStackPanel.Children.Add(ikona);
      myStackPanel.Children.Add(lblPopis);

      btnClose = new CloseButton();
      btnClose.Width = 11;
      btnClose.Height = 11;
      btnClose.Margin = new Thickness(2);
      btnClose.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
      btnClose.VerticalAlignment = System.Windows.VerticalAlignment.Top;
      // Starts Hidden, whereas ShowCloseButton = false later uses Collapsed instead.
      btnClose.Visibility = System.Windows.Visibility.Hidden;
      btnClose.Click+=new RoutedEventHandler(btnClose_Click);

      // The StackPanel and the close button share the same single Grid cell, so the button
      // overlays the content, aligned to the top right.
      Grid gr = new Grid();
      
      gr.Children.Add(myStackPanel);
      gr.Children.Add(btnClose);
      this.Content = gr;    

      zmenaVelikostiIkony();
      this.Cursor = Cursors.Hand;
      this.GotFocus += new RoutedEventHandler(AgendaIkonaPopis_GotFocus);
      this.LostFocus +=new RoutedEventHandler(AgendaIkonaPopis_LostFocus);
      this.MouseDown += new MouseButtonEventHandler(AgendaIkonaPopis_MouseDown);
      this.KeyDown += new KeyEventHandler(AgendaIkonaPopis_KeyDown);
      this.MouseEnter += new MouseEventHandler(AgendaIkonaPopis_MouseEnter);
    }

    void btnClose_Click(object sender, RoutedEventArgs e)
    {
            // The agenda to close is identified only by this control's Guid property.
            MainFrame.RefToME.ZavriAgenduSeVsimVsudy(this.Guid);
    }

    #endregion KONSTRUKTORY

    static AgendaIkonaPopis() {

      CYVETOIsSpustenaAgendaProperty = DependencyProperty.Register("CYVETOIsSpustenaAgenda", typeof(bool), typeof(AgendaIkonaPopis));
      CYVETOPoziceIkonyProperty = DependencyProperty.Register("CYVETOPoziceIkony", typeof(Dock), typeof(AgendaIkonaPopis), new PropertyMetadata(Dock.Left));
      CYVETOIsPodAgendaProperty = DependencyProperty.Register("CYVETOIsPodAgenda", typeof(bool), typeof(AgendaIkonaPopis));
      CYVETOIsLoadingProperty = DependencyProperty.Register("CYVETOIsLoading", typeof(bool), typeof(AgendaIkonaPopis));
    }

    public bool CYVETOIsLoading {
      get {
        return (bool)GetValue(CYVETOIsLoadingProperty);
      }
      set {
        SetValue(CYVETOIsLoadingProperty, value);
      }
    }

    public bool CYVETOIsSpustenaAgenda {
      get {
        return (bool)GetValue(CYVETOIsSpustenaAgendaProperty);
      }
      set {
        SetValue(CYVETOIsSpustenaAgendaProperty, value);
      }
    }

    public bool CYVETOIsPodAgenda {
      get {
        return (bool)GetValue(CYVETOIsPodAgendaProperty);
      }
      set {
        SetValue(CYVETOIsPodAgendaProperty, value);
      }
    }

  
    public Dock PoziceIkony {
      get {
        return (Dock)GetValue(CYVETOPoziceIkonyProperty);
      }
      set {
        SetValue(CYVETOPoziceIkonyProperty, value);
      }
    }

    public TypPozicePopisku PozicePopisku { 
      
      get {
        return pozicePopisku;
      }
      
      set {
        this.pozicePopisku = value;  

        // The layout is re-applied as soon as the value is set.
        zmenaPozicePopisku();
      }
    }

    /// <summary>
    /// V závislosti na jaký typ pozice popisku se upraví nastavení ostatních konrolů. Popisek se buď nachází pod nebo napravo od ikony.
    /// </summary>
    private void zmenaPozicePopisku() {
      // Right uses a fixed 200x32 whatever the icon size. For example, setting Ikony = Mala and
      // then PozicePopisku = Right gives 200x32, while the reverse order gives 200x27 from
      // zmenaVelikostiIkony.
      switch (pozicePopisku) {
        case TypPozicePopisku.Right:

          lblPopis.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
          lblPopis.TextWrapping = TextWrapping.NoWrap;

          ikona.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
          ikona.Margin = new Thickness(2, 0, 4, 0);


          myStackPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;

          this.Width = 200;
          this.Height = 32;
          break;
        
        case TypPozicePopisku.Bottom:

          lblPopis.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
          lblPopis.TextWrapping = TextWrapping.WrapWithOverflow;

          ikona.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
          ikona.Margin = new Thickness(2, 15, 2, 2);

          myStackPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
          this.Height = 95;
          this.Width = 100;
          break;
      }
    }

    /// <summary>
    /// Zaškrtávací buttom, zda zobrazit tlačítko určené pro uzavření agendy.
    /// </summary>
    public bool ShowCloseButton {
      get {
        return showCloseButton;
      }
      set {
        // true shows the button; false collapses it, so it takes no layout space.
        btnClose.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        showCloseButton = value;
      }
    }

    void AgendaIkonaPopis_MouseEnter(object sender, MouseEventArgs e) {
      // A new tooltip is built on every mouse enter from the current label text, so later Text
      // changes appear in it.
      ToolTip toolTip1 = new ToolTip();
      toolTip1.Content = lblPopis.Text;
      this.ToolTip = toolTip1;
    }

    protected override void OnToolTipOpening(ToolTipEventArgs e) {
      // Waits 500 ms on the calling thread before the tooltip opens.
      Thread.Sleep(500);
      base.OnToolTipOpening(e);
    }

    #region AgendaEnterEvent
    /// <summary>
    /// Umožnuje reagovat na udalost, která nastane v momentě kdy se stiskne ENTER na tlačítku.
    /// </summary>
    public event System.EventHandler AgendaEnterEvent;
    #endregion AgendaEnterEvent

    void AgendaIkonaPopis_KeyDown(object sender, KeyEventArgs e) {
      // Only Enter (Key.Return) raises the event, passing the KeyEventArgs through as the
      // EventArgs argument.
      if (e.Key == Key.Return) {
        if (AgendaEnterEvent != null) {
          AgendaEnterEvent(this, e);
        }
      }
    }

    void AgendaIkonaPopis_MouseDown(object sender, MouseButtonEventArgs e) {
      // Taking focus here fires GotFocus, which is what marks the item as selected on a click.
      this.Focus();
    }

    /// <summary>
    /// Pro danou agendu, která je buď otevřená jako první (není to podagenda další agendy) se mění status vyšších agend a jejich stylů. 
    /// </summary>
    public bool VeSpustenychAgendach {
      get {
        return veSpustenychAgendach;
      }
      // CYVETOIsSpustenaAgenda mirrors the field so that styles can bind to it.
      set {
        // The field drives the focus handlers; the dependency property is the styled copy.
        veSpustenychAgendach = value;
        CYVETOIsSpustenaAgenda = value; 
      }
    }

    void AgendaIkonaPopis_LostFocus(object sender, RoutedEventArgs e) {
      // Items in the running agendas list keep their Selected state when focus moves away, so
      // their selection is changed only by setting Selected directly.
      if(!veSpustenychAgendach)
        this.Selected = false;
    }

    void AgendaIkonaPopis_GotFocus(object sender, RoutedEventArgs e) {
      if (!veSpustenychAgendach)
        this.Selected = true;
    }

    /// <summary>
    /// Text v popisku.
    /// </summary>
    public string Text {
      get {
        return lblPopis.Text;
      }
      set {
        lblPopis.Text = value;
      }
    }

    /// <summary>
    /// Read by the close button handler to name the agenda to close.
    /// </summary>
    private string guid;
    /// <summary>
    /// Atribut pro uložení guidu agendy.
    /// </summary>
    public string Guid {
      get {
        return guid;
      }
      set {
        guid = value;
      }
    }

    /// <summary>
    /// Stored separately from Text; setting it does not change the visible label.
    /// </summary>
    private string description;
    /// <summary>
    /// Atribut sloužící k uložení textu popisku agendy.
    /// </summary>
    public string Description {
      get {
        return description;
      }
      set {
        description = value;
      }
    }

    /// <summary>
    /// Cesta k souboru ikony.
    /// </summary>
    public string ICOFile {
      get {
        return ikona.CYVETOImageSource;
      }
      set {
        ikona.CYVETOImageSource = value;
      }
    }

    /// <summary>
    /// Nastavuje velikost ikony podle enumu VelikostIkony.
    /// </summary>
    public VelikostIkon Ikony{
      // Write-only, and setting it resizes at once using the current PozicePopisku.
      set {
        ikony = value;
        zmenaVelikostiIkony(); 
      }
    }

    /// <summary>
    /// The enum values are exclusive, so only one of the three blocks runs on each call.
    /// </summary>
    private void zmenaVelikostiIkony() {

      if (ikony == VelikostIkon.Mala) {
        ikona.Height = 18;
        ikona.Width = 18;
        switch (PozicePopisku) {
          
          case TypPozicePopisku.Bottom:
            this.Height = 73;
            this.Width = 75;
            break;
          
          case TypPozicePopisku.Right:
            this.Width = 200;
            this.Height = 27;
            break;
        }       
      }

      if (ikony == VelikostIkon.MalaSpusteneAgendy) {
        ikona.Height = 18;
        ikona.Width = 18;
        // Only this size sets the image margin. Switching afterwards to Mala or Velka keeps the
        // 10,0,10,0 margin until PozicePopisku is set again.
        ikona.Margin = new Thickness(10, 0, 10, 0); 
        
        switch (PozicePopisku) {          
          case TypPozicePopisku.Bottom:
            this.Height = 73;
            this.Width = 75;
            break;
          
          case TypPozicePopisku.Right:
            // Narrower than the 200 used by the other sizes, so running-agenda items take less
            // room in a horizontal layout.
            this.Width = 130;
            this.Height = 35;
            break;
        }
      }

      if (ikony == VelikostIkon.Velka) {
        ikona.Height = 30;
        ikona.Width = 30;

        switch (PozicePopisku) {

          case TypPozicePopisku.Bottom:
            this.Height = 95;
            this.Width = 100;
            break;

          case TypPozicePopisku.Right:
            this.Width = 200;
            this.Height = 32;
            break;
        }
      }
    }

    private string nadAgenda;
    /// <summary>
    /// GUID nadřazené agendy.
    /// </summary>
    public string GuidNadAgenda {
      get { return this.nadAgenda; }
      set { this.nadAgenda = value; }
    }
    
    /// <summary>
    /// Zaškrtávací vlastnost, zda je daný prvek vybraný. Vybraný prvek je stisknutý a jeho popisek
    /// má při svislém rozložení větší maximální výšku.
    /// </summary>
    public bool Selected {
      get {
        return selected;
      }
      set {
        selected = value;

        if (selected) {
          // IsPressed drives the button's pressed look, so a selected item stays visually pushed
          // in.
          this.IsPressed = true;

          // The label height changes only when the panel is vertical (Bottom layout); in the Right
          // layout MaxHeight keeps its current value, for example 80 if the item was selected
          // before switching to Right.
          if (myStackPanel.Orientation == System.Windows.Controls.Orientation.Vertical)
            lblPopis.MaxHeight = 80;

        } else {
          this.IsPressed = false;
          // Deselecting forces the label back to black, while selecting leaves its color
          // unchanged.
          lblPopis.Foreground = Brushes.Black;
          
          if (myStackPanel.Orientation == System.Windows.Controls.Orientation.Vertical)
            lblPopis.MaxHeight = 40;
        }

      }
    }
    /// <summary>
    /// Zaškrtávací boolean pro nastavení roztočeného kolečka.
    /// </summary>
    public bool LoadingStyle {
      // CYVETOIsLoading is kept equal to this value so that styles can show the loading
      // animation.
      get {
        return loadingStyle;
      }
      set {
        // Keeps CYVETOIsLoading equal to the new value before the field is stored.
        if (value)
          CYVETOIsLoading = true;
        else
          CYVETOIsLoading = false;

        loadingStyle = value; 
      }
    }
  }
}
