/*
 * A dialog for renaming column captions. VytvorTextBoxy adds one text box per column; each box's
 * Tag stores the current and the original caption joined by a separator character, and the context
 * menu uses these to restore either one. OK refuses empty captions, copies each text back into
 * NovePublicNames by matching the box UID to the data set name, then closes the form. Callers fill
 * the boxes before showing the dialog and read NovePublicNames afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Summary description for frmPopiskySloupcu.
    /// </summary>
    public class frmPopiskySloupcu : frmOkZrus
    {
        private string[] dataSetNames;
        private string[] novePublicNames;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The character with code 16 joins the two captions in each Tag; splitting on it gives the
        /// current caption at index 0 and the original at index 1.
        /// </summary>
        private char oddelovac = Convert.ToChar(16);

        public frmPopiskySloupcu()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Sets the dialog heading and a two-item context menu with icons. The first item
            // restores the captions as they were when the dialog opened; the second restores the
            // original captions.
            NadpisNadForm = "Popisky sloupců";
            AvMenuItem[] menuItems = new AvMenuItem[2] { 
                new AvMenuItem("Vrátit změny", new EventHandler(vratZmeny)),
					new AvMenuItem("Nastavit původní popisky", new EventHandler(vratPuvodniPopisky)) };
            menuItems[0].Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\obnovit.ico", 16);
            menuItems[1].Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\Stornovat.ico", 16);
            AvContextMenu menu = new AvContextMenu(menuItems);
            this.ContextMenuStrip = menu;

        }

        /// <summary>
        /// Every AvTextBox in the upper panel was created with a joined Tag, so both parts are
        /// always present.
        /// </summary>
        private void vratZmeny(object sender, EventArgs e)
        {
            foreach (Control control in HorniPanel.Controls)
                if (control is AvTextBox)
                    control.Text = control.Tag.ToString().Split(oddelovac)[0];
        }

        private void vratPuvodniPopisky(object sender, EventArgs e)
        {
            foreach (Control control in HorniPanel.Controls)
                if (control is AvTextBox)
                    control.Text = control.Tag.ToString().Split(oddelovac)[1];
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(34 + 0, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            // btnZrus
            btnZrus.Location = new System.Drawing.Point(34 + 80, 9);
            btnZrus.Name = "btnZrus";
            // DolniPanel
            this.DolniPanel.Location = new System.Drawing.Point(0, 246);
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(224, 40);
            // HorniPanel
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.AutoScroll = true;
            this.HorniPanel.Size = new System.Drawing.Size(224, 246);
            // 
            // frmPopiskySloupcu
            // 
            this.Name = "frmPopiskySloupcu";
            this.Size = new System.Drawing.Size(224, 286);
        }
        #endregion

        #region Public metody

        public string[] NovePublicNames
        {
            get
            {
                return novePublicNames;
            }
        }

        /// <summary>
        /// The three arrays are parallel by index, so publicNames and puvodniPublicNames must be at
        /// least as long as dataSetNames. The boxes start at y = 16 with 24-pixel spacing and
        /// 16-pixel side margins, and they stretch with the panel.
        /// </summary>
        public void VytvorTextBoxy(string[] dataSetNames, string[] publicNames, string[] puvodniPublicNames)
        {
            int newY = 16;

            for (int i = 0; i < dataSetNames.Length; i++)
            {
                AvTextBox textBox = new AvTextBox();
                textBox.Location = new System.Drawing.Point(16, newY);
                textBox.Size = new System.Drawing.Size(HorniPanel.Width - 32, 20);
                textBox.Text = publicNames[i];
                textBox.UID = dataSetNames[i];
                textBox.Tag = publicNames[i] + this.oddelovac + puvodniPublicNames[i]; //Zde je ulozen i soucasny i puvodni popisek
                textBox.BackColor = Color.LightYellow;
                textBox.AutoSize = true;
                textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; ;
                if (Enviroment.VisualStyleClient != Enviroment.VisualStyleEnum.Classic)
                    textBox.BorderStyle = BorderStyle.FixedSingle;
                HorniPanel.Controls.Add(textBox);
                textBox.BringToFront();
                newY += 24;
            }

            //Dialog bude mit optimalni velikost s vestavenymi TextBoxama, pokud v noveVysce se nevejde na desktop, 
            // je zde switch, ktery pametuje hranice desktopu
            if (newY + 56 > Screen.PrimaryScreen.WorkingArea.Height - 60)
            {
                this.Height = Screen.PrimaryScreen.WorkingArea.Height - 60;
            }
            else
            {
                this.Height = newY + 56;
            }
            // Clones the arrays so that edits never write into the caller's arrays;
            // NovePublicNames starts out equal to the current captions.
            novePublicNames = (string[])publicNames.Clone();
            this.dataSetNames = (string[])dataSetNames.Clone();
        }
        #endregion

        #region Event handlery

        /// <summary>
        /// Each empty box gets its own error message and takes focus. The loop keeps going, so
        /// several empty boxes produce several messages and the last one keeps focus. Nothing is
        /// saved or closed in that case.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Test zda se v zadnem texboxu neneachaji prazdny popisky
                bool vsechnyVyplneny = true;
                Control prom;
                foreach (Control control in HorniPanel.Controls)
                {
                    prom = control;
                    if (prom is AvTextBox)
                        if (prom.Text == "")
                        {
                            vsechnyVyplneny = false;
                            AvMessageBox.Show("Popisek nemůže být prázdný.\n\rPůvodní popisek: " + prom.Tag.ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            prom.Focus();
                        }
                }

                //Pokud nemam prazdne popisky, tak zjisim zmeny a ulozim je do novePublicNames
                if (vsechnyVyplneny)
                {
                    // i follows the position in dataSetNames. A name with no matching box keeps
                    // its previous caption, and the last matching box wins if a UID repeats.
                    int i = 0;
                    foreach (string name in dataSetNames)
                    {
                        foreach (Control control in HorniPanel.Controls)
                        {
                            prom = control;
                            if (prom is AvTextBox)
                                if (((AvTextBox)prom).UID == name)
                                    novePublicNames[i] = prom.Text;
                        }
                        i++;
                    }

                    // Pending messages are processed right after Close, as the existing comment
                    // explains. Any exception in the handler is reported through UserErrors
                    // instead of being thrown.
                    Thisform.Close();
                    Utils.Utils.AvApplicationDoEvents(); //protoze po closu formu jeste chce hosant osahavat housle
                }
            }
            catch (Exception exception)
            {
                CYVETOErrors.UserErrors(exception, Session.Current.ID, Session.Current.LoginName);
            }
        }
        #endregion
    }
}
