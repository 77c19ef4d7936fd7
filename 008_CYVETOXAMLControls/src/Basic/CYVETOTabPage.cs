/*
 * Extends the WPF TabItem so it can show either a WPF control or Windows Forms controls.
 * SetContent wraps the content in a Grid, and puts that Grid inside a scroll viewer or, for
 * INoScrollBarInDetail controls, inside a dock panel. GetContent walks the same nesting back to
 * the first hosted control. Windows Forms controls are placed in AbsWindowsFormsHost wrappers, and
 * DisposeWindowsFormHosts hands the page to KontrolaPameti. The remaining properties hold flags
 * and texts used when page descriptions are produced.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// TabItem prime zobrazující jednotlive obecne nebo windows formákove controlky
    /// </summary>
    public class CYVETOTabPage : TabItem, CYVETO.XAMLControls.Interfaces.ISelfDescription, CYVETO.CYVETOFramework.IDisposeWindowsFormHosts
    {
        private bool generovatPopis = true;
        private string docUpresneniPopisu;

        /// <summary>
        /// Nastaví control do TabItem
        /// </summary>
        /// <param name="_ctrl">Control</param>
        public void SetContent(Object _ctrl)
        {
            // Each call builds a new container and replaces Content, so anything shown before is
            // dropped from the page.
            Grid ctrlContainer = new Grid();
            if (_ctrl is System.Windows.Forms.Control)
            {
                if (_ctrl is System.Windows.Forms.TabPage)
                {
                    // A copy of the Controls collection is iterated because giving a control to a
                    // host can take it out of the TabPage's collection and change it during the
                    // loop. Each child gets its own host, and all of them share the same Grid
                    // cell.
                    foreach (System.Windows.Forms.Control ctrlForItem in new System.Collections.ArrayList(((System.Windows.Forms.TabPage)_ctrl).Controls))
                    {
                        AbsWindowsFormsHost host = new AbsWindowsFormsHost();
                        host.Child = ctrlForItem;
                        ctrlContainer.Children.Add(host);
                    }
                }
                else
                {
                    AbsWindowsFormsHost host = new AbsWindowsFormsHost();
                    host.Child = (System.Windows.Forms.Control)_ctrl;
                    ctrlContainer.Children.Add(host);
                }
            }
            else if (_ctrl is System.Windows.Controls.Control)
            {
                    // An argument that is neither kind of control is not added, which leaves an
                    // empty Grid in the page.
                    ctrlContainer.Children.Add((System.Windows.Controls.Control)_ctrl);
            }

            // The wrapper choice depends on the argument itself, so for a TabPage it is the
            // TabPage's interface that counts, not its children's.
            if (_ctrl is INoScrollBarInDetail)
            {
                CYVETODockPanel dockPanel = new CYVETODockPanel();
                dockPanel.Children.Add(ctrlContainer);
                this.Content = dockPanel;
            }
            else
            {
                CYVETOScrollViewer scrollViewer = new CYVETOScrollViewer();
                scrollViewer.Content = ctrlContainer;
                this.Content = scrollViewer;
            }
            
        }

        /// <summary>
        /// Vráti control z TabItem
        /// </summary>
        /// <returns>Control</returns>
        public object GetContent()
        {
            // Returns only the first child of the Grid, unwrapped from its host when it is a
            // Windows Forms control; for a TabPage passed to SetContent, that is its first
            // control, not the TabPage. Content that SetContent did not build gives null.
            object ctrl = null;
            Grid ctrlContainer;
            if (this.Content is CYVETOScrollViewer)
            {
                if (((CYVETOScrollViewer)this.Content).Content is Grid)
                {
                    ctrlContainer = ((CYVETOScrollViewer)this.Content).Content as Grid;
                    ctrl = ctrlContainer.Children[0];
                    if (ctrl is AbsWindowsFormsHost)
                    {
                        ctrl = ((AbsWindowsFormsHost)ctrl).Child;
                    }
                }
            }
            if (this.Content is CYVETODockPanel)
            {
                if (((CYVETODockPanel)this.Content).Children[0] is Grid)
                {
                    ctrlContainer = (Grid) ((CYVETODockPanel)this.Content).Children[0];
                    ctrl = ctrlContainer.Children[0];
                    if (ctrl is AbsWindowsFormsHost)
                    {
                        ctrl = ((AbsWindowsFormsHost)ctrl).Child;
                    }
                }
            }
            return ctrl;
        }

        /// <summary>
        /// Lze nastavit viditelnost TabItem, pokud je skryta vynechavá se se při Thumbnails a minitabech
        /// </summary>
        public Boolean Visible
        {
            get
            {
                return this.Visibility == System.Windows.Visibility.Visible;
            }
            set
            {
                // Hidden keeps the tab's layout space, unlike Collapsed.
                if (value)
                    this.Visibility = System.Windows.Visibility.Visible;
                else
                    this.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Nastavuje, zda má být main form plnit tuto page do schémat popisu
        /// </summary>
        public bool GenerovatPopis
        {
            get
            {
                return generovatPopis;
            }
            set
            {
                generovatPopis = value;
            }
        }

        /// <summary>
        /// Vrací popisky prvků danné stránky pro analytiky
        /// </summary>
        /// <returns></returns>
        public virtual string VratPopisProAnalytiky()
        {
            // Throws NullReferenceException when Header is null, and for a non-string header it
            // returns whatever that object's ToString gives.
            return this.Header.ToString();
        }

        /// <summary>
        /// Zda má být zobrazen v hloubce odstavce (Detail)
        /// </summary>
        public virtual bool Vnorit
        {
            get
            {
                // Always false here; derived pages can override it.
                return false;
            }
        }

        /// <summary>
        /// Název souboru kterým je upřesněn dokument popsaného prvku nebo je null
        /// </summary>
        public string DocUpresneniPopisu
        {
            get
            {
                return docUpresneniPopisu;
            }
            set
            {
                docUpresneniPopisu = value;
            }
        }

        public void DisposeWindowsFormHosts()
        {
            KontrolaPameti.DisposeWindowsFormHosts(this);
        }


    }
}
