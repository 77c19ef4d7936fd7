/*
 * Displays an XmlDocument as a tree. Assigning XMLDocument or non-blank XMLText stores the
 * document and calls bindXMLDocument, which wraps it in a new XmlDataProvider and binds the tree's
 * ItemsSource to the document's child nodes. The same file also defines an About window that
 * places the tab control and picture of a frmAbout form into WPF hosts and closes on its OK
 * button.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Xml;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Agendy;
using System.ServiceModel;
using Microsoft.Win32;


using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Interaction logic for SSWXMLViewer.xaml
    /// </summary>
    [MDAName("CYVETOCustom:SSWXMLViewer")]
    public partial class SSWXMLViewer : CYVETOUserControl
    {
        #region Constructor
        public SSWXMLViewer()
            : base()
        {
            this.DoCYVETOFormuVlozitDoScrollView = false;
            this.InitializeComponent();
        }
        #endregion

        #region -  ENGINE  -

        #region - XML DOCUMENT -
        private XmlDocument xmldocument;

        /// <summary>
        /// XML Document s kterým je pracováno
        /// </summary>
        public XmlDocument XMLDocument
        {
            get
            {
                return xmldocument;
            }
            set
            {
                // Replaces the document outright; a null value clears the tree through
                // bindXMLDocument.
                xmldocument = value;
                bindXMLDocument();
            }
        }
        /// <summary>
        /// XML načtené ve formě XML textu nebo vrácené jako XML text
        /// </summary>
        public string XMLText
        {
            get
            {
                return xmldocument.OuterXml;
            }
            set
            {
                // A document is created only when none exists, so later text reuses the same
                // XmlDocument instance and LoadXml overwrites its content.
                if (xmldocument == null)
                    xmldocument = new XmlDocument();

                // Blank or whitespace-only text is ignored, keeping the current document and
                // binding unchanged.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // After Trim, a non-blank string has at least one character, so value[0] below
                    // stays in range.
                    value = value.Trim();
                    // 65279 = BOM (odstraňui jej)
                    if (value[0] == (char)65279)
                        value = value.Substring(1);

                    // Malformed XML makes LoadXml throw, and the rebinding below is then skipped.
                    xmldocument.LoadXml(value);
                   
                    bindXMLDocument();
                }
            }
        }
        /// <summary>
        /// Vazba XML dokumentu se stromem.
        /// </summary>
        private void bindXMLDocument()
        {
            // A null document empties the tree instead of being bound through an empty provider.
            if (xmldocument == null)
                this.xmlTree.ItemsSource = null;
            else
            {
                XmlDataProvider myXmlDataProvider = new XmlDataProvider();
                myXmlDataProvider.Document = xmldocument;
                Binding myXMLBinding = new Binding();
                myXMLBinding.Source = myXmlDataProvider;
                // Binds the document's direct children as the tree's top items, for example the
                // root element plus any top-level declaration or comments.
                myXMLBinding.XPath = "child::node()";
                xmlTree.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, myXMLBinding);
                
            }
        }
        #endregion

        #region - Povinne -
        /// <summary>
        /// The value is only stored; no shown code reads it to change the control's behaviour.
        /// </summary>
        private bool povinne = false;

        /// <summary>
        /// Tato vlastnost nemá zatím žádný formulářovací význam, nechá se tady v rámci 
        /// formulářovacího mechanizmu.
        /// </summary>
        public bool Povinne
        {
            set
            {
                povinne = value;
            }
            get
            {
                return povinne;
            }
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// Okno AboutApp
    /// </summary>
    public partial class WindowAboutApp : Window
    {
        /// <summary>
        /// Konstruktor okna s informacemi o aplikaci.
        /// </summary>
        public WindowAboutApp()
        {
            this.InitializeComponent();
            CYVETO.Client.frmAbout form = new CYVETO.Client.frmAbout();
            // Only the form's tab control and left picture are used, and they are placed into this
            // window's hosts below.
            form.ControlBox = false;
            this.hostTabControl.Child = form.GetTabControl();
            this.hostLeftPicture.Child = form.GetLeftPicture();
            // The OK button only closes the window.
            this.buttonOk.Click += new EventHandler(button_Click);
            this.Owner = MainFrame.RefToME.GetOwnerWindow();
        }

        private void button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
