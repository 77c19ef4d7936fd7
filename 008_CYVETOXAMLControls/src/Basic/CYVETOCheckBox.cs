/*
 * Builds a check box control out of a DockPanel that holds an AbsCheckBox and a CYVETOLabel
 * caption, plus a subclass that maps the checked state to the keys "A" and "N". The
 * TextAlignCYVETO dependency property decides which side of the panel each part docks to. Check
 * changes from the inner box are raised again as the control's own CheckedChanged event. The
 * highlight members and the access-driven refreshniZobrazeni listen to that event or act on the
 * inner box. Every CYVETOCheckBox constructor runs the parameterless one, so the panel and
 * handlers always exist before any property is used.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using CYVETO.XAMLControls.Utils;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.CYVETOFramework.Security;
using System.Windows.Media.Effects;
using System.Windows.Data;
using System.Drawing;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.XAMLControls.Basic
{
    [MDAName("CYVETOBasic:CYVETOCheckBox")]
    public class CYVETOCheckBox : CYVETOUserControl, CYVETO.WinControls.Interfaces.ISecurityWinControl, ISelfDescription, IHighlightControl
    {
        /// <summary>
        /// Layout root; the inner box is added first and the caption second, so the caption is the
        /// panel's last child.
        /// </summary>
        protected DockPanel zakladniDockPanel;
        protected CYVETOLabel popisek;
        protected AbsCheckBox checkBoxik;
        /// <summary>
        /// Registered once in the static constructor, with MiddleRight as the default and a change
        /// callback that reapplies the layout.
        /// </summary>
        private static DependencyProperty TextAlignCYVETOProperty;

        public CYVETOCheckBox()
        {
            // Fixed height of 24 units for the whole control.
            Height = 24;

            zakladniDockPanel = new DockPanel();
            popisek = new CYVETOLabel();
            checkBoxik = new AbsCheckBox();
            popisek.Text = "Popisek";

            checkBoxik.VerticalAlignment = VerticalAlignment.Center;

            // Both Checked and Unchecked go to one handler, so any change of state raises
            // CheckedChanged once.
            checkBoxik.Unchecked += new RoutedEventHandler(checkBoxik_CheckedChanged);
            checkBoxik.Checked += new RoutedEventHandler(checkBoxik_CheckedChanged);

            zakladniDockPanel.Children.Add(checkBoxik);
            zakladniDockPanel.Children.Add(popisek);

            AddChild(zakladniDockPanel);

            // MiddleRight is already the default, so SetValue here raises no change callback, but
            // the CLR setter still runs its switch and applies the initial docking.
            TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;

            //Aby se nám předával TabIndex
            Binding myBinding = new Binding();
            // Binds the inner box's TabIndex to this control's TabIndex, so keyboard order follows
            // whatever is set on the outer control.
            myBinding.Source = this;
            myBinding.Path = new PropertyPath("TabIndex");
            checkBoxik.SetBinding(Control.TabIndexProperty, myBinding);
        }

        public CYVETOCheckBox(string popisek)
            : this()
        {
            this.popisek.Text = popisek;
        }

        static CYVETOCheckBox()
        {
            TextAlignCYVETOProperty =
                 DependencyProperty.Register("TextAlignCYVETO", typeof(System.Drawing.ContentAlignment), typeof(CYVETOCheckBox),
                     new FrameworkPropertyMetadata(System.Drawing.ContentAlignment.MiddleRight,
                         FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnTextAlignCYVETOChanged)));
        }

        /// <summary>
        /// Runs when the value is set through a binding, a style or XAML, which skip the CLR
        /// setter; calling the setter again applies the docking, and WPF raises no second callback
        /// because the value is unchanged.
        /// </summary>
        private static void OnTextAlignCYVETOChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((CYVETOCheckBox)d).TextAlignCYVETO = (System.Drawing.ContentAlignment)e.NewValue;
        }

        public System.Drawing.ContentAlignment TextAlignCYVETO
        {
            get
            {
                return (System.Drawing.ContentAlignment)GetValue(TextAlignCYVETOProperty);
            }
            set
            {
                SetValue(TextAlignCYVETOProperty, value);
                try
                {
                    // Reads the value back after SetValue, so the switch sees what the property
                    // actually holds.
                    System.Drawing.ContentAlignment ca = (System.Drawing.ContentAlignment)GetValue(TextAlignCYVETOProperty);
                    switch (ca)
                    {
                        case System.Drawing.ContentAlignment.MiddleRight:
                            checkBoxik.HorizontalAlignment = HorizontalAlignment.Left;
                            DockPanel.SetDock(checkBoxik, Dock.Left);
                            DockPanel.SetDock(popisek, Dock.Right);
                            break;
                        case System.Drawing.ContentAlignment.MiddleLeft:
                            checkBoxik.HorizontalAlignment = HorizontalAlignment.Right;
                            DockPanel.SetDock(checkBoxik, Dock.Right);
                            DockPanel.SetDock(popisek, Dock.Left);
                            break;
                        // Only the box is docked; with LastChildFill on, the caption as last child
                        // fills the space that is left.
                        case System.Drawing.ContentAlignment.MiddleCenter:
                            checkBoxik.HorizontalAlignment = HorizontalAlignment.Center;
                            DockPanel.SetDock(checkBoxik, Dock.Left);
                            zakladniDockPanel.LastChildFill = true;
                            break;
                        default:
                            // Any other alignment, for example TopLeft, leaves the layout as it
                            // was and shows this message in the caption instead.
                            popisek.Text = "Nepodporovaná hodnota TextAlignCYVETOProperty - " + ca.ToString();
                            break;
                    }
                }
                catch (Exception e)
                {
                    // A layout failure also ends up as caption text instead of being thrown to the
                    // caller.
                    popisek.Text = e.ToString();
                }
            }
        }

        private void checkBoxik_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (CheckedChanged != null) CheckedChanged(this, new EventArgs());
        }

        public string Text
        {
            get
            {
                return popisek.Text;
            }
            set
            {
                popisek.Text = value;
            }
        }

        public event EventHandler CheckedChanged;

        /// <summary>
        /// Two-state view of the inner box's IsChecked; CYVETOThreeStateChecked gives the nullable
        /// value.
        /// </summary>
        public bool Checked
        {
            get
            {
                bool hodnota = false;
                // The third (null) state of a three-state checkbox reads as false here; use
                // CYVETOThreeStateChecked to tell null apart from false.
                if (checkBoxik.IsChecked.HasValue && checkBoxik.IsChecked == true) hodnota = true;
                return hodnota;
            }
            set
            {
                // Assigns only when the value differs; setting false while the box is in the null
                // state changes it to false.
                if (checkBoxik.IsChecked != value)
                {
                    checkBoxik.IsChecked = value;
                }
            }
        }

        private string uid;

        public string UID
        {
            get
            {
                return uid;
            }
            set
            {
                this.uid = value;
            }
        }

        /// <summary>
        /// Builds an HTML fragment: the caption in bold, an empty line, and a list with a fixed
        /// item plus a DocUpresneniPopisu item only when that text is not empty.
        /// </summary>
        public override string VratPopisProAnalytiky()
        {
            String hodnota = "<b>" + Text + "</b><br />";
            hodnota += " <br />";
            hodnota += "<ul>";
            hodnota += "<li>zaškrtávací pole - prostě checkBox</li>";
            if (!string.IsNullOrEmpty(this.DocUpresneniPopisu)) hodnota += string.Format("<li class='DocUpresneniPopisu'>{0}</li>", this.DocUpresneniPopisu);
            hodnota += "</ul>";

            return hodnota;
        }

        public override bool Vnorit
        {
            get
            {
                return false;
            }
        }

        protected override void refreshniZobrazeni()
        {
            // The inner box is enabled only when the control is enabled and access is full; any
            // other access level disables it.
            if (this.Enabled && Pristup.Equals(Pristupnosti.PRISTUP_POVOLEN_PLNY_PRISTUP))
            {
                checkBoxik.IsEnabled = true;
            }
            else
            {
                checkBoxik.IsEnabled = false;
            }
            if (Pristup.Equals(Pristupnosti.PRISTUP_ODMITNUT))
            {
                // Denied access switches the whole control to the style named PRISTUP_ODMITNUT;
                // the other branch makes the inner box visible again.
                ThemeUtils.SetStyle(this, "PRISTUP_ODMITNUT");
            }
            else
            {
                checkBoxik.Visibility = Visibility.Visible;
            }
        }

        bool cyvetoHighlight = false;

        public bool CYVETOHighlight
        {
            get
            {
                return this.cyvetoHighlight;
            }
            set
            {
                this.cyvetoHighlight = value;
                // The flag is also pushed to the inner box, which holds the visual highlight.
                checkBoxik.CYVETOZvyraznit = value;
            }
        }

        bool cyvetoHighlightAutomatic = false;

        public bool CYVETOHighlightAutomatic
        {
            get
            {
                return cyvetoHighlightAutomatic;
            }

            set
            {
                // The handler is added or removed only when the value actually changes, so this
                // property holds at most one valueChange handler of its own.
                if (value && !cyvetoHighlightAutomatic) this.CheckedChanged += new EventHandler(valueChange);
                else if (!value && cyvetoHighlightAutomatic) this.CheckedChanged -= new EventHandler(valueChange);
                cyvetoHighlightAutomatic = value;
            }
        }

        Action<IHighlightControl> cyvetoValueForHighlightDelegate;

        /// <summary>
        /// Each add also hooks one more valueChange handler to CheckedChanged, and each remove
        /// takes one off.
        /// </summary>
        public event Action<IHighlightControl> CYVETOValueForHighlightChanged
        {
            add
            {
                cyvetoValueForHighlightDelegate += value;
                this.CheckedChanged += new EventHandler(valueChange);
            }
            remove
            {
                cyvetoValueForHighlightDelegate -= value;
                this.CheckedChanged -= new EventHandler(valueChange);
            }
        }

        void valueChange(object sender, EventArgs e)
        {
            // Subscribers get this control, not the inner box.
            if (cyvetoValueForHighlightDelegate != null) cyvetoValueForHighlightDelegate(this);
            // Automatic mode only ever turns the highlight on; nothing here turns it off again.
            if (cyvetoHighlightAutomatic) this.CYVETOHighlight = true;
        }

        /// <summary>
        /// Je zaškrtávátko trojstavové?
        /// </summary>
        public bool CYVETOIsThreeStateCheckBox
        {
            get
            {
                return checkBoxik.IsThreeState;
            }
            set
            {
                checkBoxik.IsThreeState = value;
                // Switching to three-state puts the box into the null state, and switching back
                // resets it to false.
                CYVETOThreeStateChecked = value ? (bool?)null : false; 
            }
        }

        /// <summary>
        /// Stav zaškrtávátka.
        /// Hodnota null znamená, že trojstavové zaškrtávátko je ve třetím stavu.
        /// </summary>
        public Nullable<bool> CYVETOThreeStateChecked
        {
            get
            {
                return checkBoxik.IsChecked;
            }
            set
            {
                checkBoxik.IsChecked = value;
            }
        }
    }

    [MDAName("CYVETOBasic:CYVETOCheckBoxAnoNe")]
    public class CYVETOCheckBoxAnoNe : CYVETOCheckBox
    {


        /// <summary>
        /// The getter maps checked to "A" and anything else, the null state included, to "N"; the
        /// setter ignores case, treats null as unchecked and throws on any other text.
        /// </summary>
        public string Key
        {
            get
            {
                if (this.Checked) return "A";
                else return "N";
            }
            set
            {
                if (value == null) this.Checked = false;
                else if (value.ToUpper().Equals("A")) this.Checked = true;
                else if (value.ToUpper().Equals("N")) this.Checked = false;
                else throw new Exception("Nepodporovaná hodnota CYVETOCheckBoxAnoNe ");
            }
        }

    }

}
