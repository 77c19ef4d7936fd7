using System.Diagnostics.CodeAnalysis;
namespace CYVETO.XAMLControls.Custom {
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Ink;
  using System.Windows.Media.Animation;
  using CYVETO.XAMLControls.Basic;
  
  
  /// <summary>
  /// Interaction logic for CYVETOCekaciOkno.xaml
  /// </summary>
  [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Reviewed. Suppression is OK here.")]
  public partial class CYVETOCekaciOkno : Window {
    
    /// <summary>
    /// Routed event raised after the window has been shown.
    /// </summary>
    public static readonly RoutedEvent CYVETOAfterShowEvent = EventManager.RegisterRoutedEvent("CYVETOAfterShow", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CYVETOCekaciOkno));
    
    /// <summary>
    /// Initializes a new instance of the <see cref="CYVETOCekaciOkno" /> class.
    /// </summary>
    public CYVETOCekaciOkno() {
      this.InitializeComponent();
    }

    /// <summary>
    /// Gets or sets the text.
    /// </summary>
    /// <value>The text.</value>
    public string CYVETOText {
      get {
        return this.LabelMain.Text;
      } 

      set {
        this.LabelMain.Text = value;
      }
    }

    /// <summary>
    /// Occurs after the window has been shown.
    /// </summary>
    public event RoutedEventHandler CYVETOAfterShow {
      add {
          this.AddHandler(CYVETOAfterShowEvent, value);
      }

      remove {
          this.RemoveHandler(CYVETOAfterShowEvent, value);
      }
    }

    /// <summary>
    /// Shows this instance.
    /// </summary>
    public new void Show() {
      // Show hides Window.Show instead of overriding it, so CYVETOAfterShow is raised only when
      // Show is called through this type. Called through a Window reference, the window appears
      // with no event.
      base.Show();

      // Raised only after base.Show returns, so handlers run once the window is already visible.
      RoutedEventArgs l_kde = new RoutedEventArgs(CYVETOAfterShowEvent);
      this.RaiseEvent(l_kde);
    }
  }
}
