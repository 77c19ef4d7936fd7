/*
 * An About window with three tabs: application info, every assembly loaded in the current
 * AppDomain, and the result of the version check. The constructor builds the controls first and
 * then fills the first two tabs from Session.Current and the AppDomain. The third tab is filled
 * only when the caller runs KontrolaPoSpusteni or ZkontrolujVerze. These compare the application's
 * ProductVersion with the database version. On a mismatch they write the text into the third tab,
 * select it and throw OnlyMessageBoxException, so the caller must catch it and can then show this
 * same instance with the details. GetTabControl and GetLeftPicture hand out the built controls so
 * another window can host them.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.WinControls.Basic;

namespace CYVETO.Client
{
    /// <summary>
    /// Okno O aplikaci: verze aplikace a databaze, pripojeni, uzivatel, nactene knihovny a vysledek kontroly verzi.
    /// Kontroly verzi (po spusteni) pri neshode vyhodi OnlyMessageBoxException; podrobnosti jsou pak v tomto okne.
    /// Pod starsim jmenem je tataz trida CYVETO.WinControls.Prizpusobeni.frmAbout.
    /// </summary>
    public class frmAbout : AvForm
    {
        private TabControl tabControl;
        private PictureBox leftPicture;
        private TextBox txtInformace;
        private ListView lstKnihovny;
        private TextBox txtKontrola;
        private Button btnOK;
        /// <summary>
        /// Printed as the Modul line only when not null or empty.
        /// </summary>
        private string jmenoModulu;

        /// <summary>
        /// Passes an empty module name, so the info text has no Modul line.
        /// </summary>
        public frmAbout() : this("")
        {
        }

        /// <summary>
        /// jmenoModulu = modul, ze ktereho se okno otevira (prazdne = cela aplikace).
        /// </summary>
        public frmAbout(string jmenoModulu)
        {
            this.jmenoModulu = jmenoModulu;
            // Must run before the two fill methods, because they write into the text box and list
            // view it creates.
            initializeComponent();
            naplnInformace();
            naplnKnihovny();
        }

        private void initializeComponent()
        {
            Text = "O aplikaci";
            ClientSize = new Size(560, 380);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            leftPicture = new PictureBox();
            leftPicture.Location = new Point(10, 10);
            leftPicture.Size = new Size(64, 64);
            leftPicture.SizeMode = PictureBoxSizeMode.Zoom;
            // A form without an icon leaves the picture box empty.
            if (Icon != null)
                leftPicture.Image = Icon.ToBitmap();

            txtInformace = vytvorTextBox();
            txtKontrola = vytvorTextBox();
            lstKnihovny = new ListView();
            lstKnihovny.Dock = DockStyle.Fill;
            lstKnihovny.View = View.Details;
            lstKnihovny.FullRowSelect = true;
            lstKnihovny.Columns.Add("Knihovna", 200);
            lstKnihovny.Columns.Add("Verze", 100);
            lstKnihovny.Columns.Add("Umístění", 300);

            tabControl = new TabControl();
            tabControl.Location = new Point(84, 10);
            tabControl.Size = new Size(466, 320);
            // Tab order matters: nahlasProblem selects index 2, which is the "Kontrola verzí" tab
            // added third here.
            tabControl.TabPages.Add(vytvorZalozku("Aplikace", txtInformace));
            tabControl.TabPages.Add(vytvorZalozku("Knihovny", lstKnihovny));
            tabControl.TabPages.Add(vytvorZalozku("Kontrola verzí", txtKontrola));

            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(475, 342);
            AcceptButton = btnOK;
            // OK is both the accept and the cancel button, so Enter and Esc both close the form
            // with DialogResult.OK.
            CancelButton = btnOK;

            Controls.AddRange(new Control[] { leftPicture, tabControl, btnOK });
        }

        private static TextBox vytvorTextBox()
        {
            TextBox txt = new TextBox();
            txt.Dock = DockStyle.Fill;
            txt.Multiline = true;
            txt.ReadOnly = true;
            txt.ScrollBars = ScrollBars.Vertical;
            return txt;
        }

        private static TabPage vytvorZalozku(string text, Control obsah)
        {
            TabPage tp = new TabPage(text);
            tp.Controls.Add(obsah);
            return tp;
        }

        private void naplnInformace()
        {
            string s = "Aplikace: " + Application.ProductName + "\r\n"
                + "Verze: " + Application.ProductVersion + "\r\n";
            if (!String.IsNullOrEmpty(jmenoModulu))
                s += "Modul: " + jmenoModulu + "\r\n";
            // Database, connection and user lines appear only when the session has an ID;
            // otherwise the text skips from versions straight to the directory line.
            if (!Session.Current.ID.IsNull)
            {
                s += "Verze databáze: " + (Session.Current.VerzeDB.IsNull ? "neznámá" : Session.Current.VerzeDB.ToString()) + "\r\n"
                    + "Databáze: " + (Session.Current.DbAlias.IsNull ? "neznámé SQL připojení" : Session.Current.DbAlias.ToString()) + "\r\n"
                    + "Uživatel: " + Session.Current.LoginName.ToString() + " (" + Session.Current.JmenoZamestnance.ToString() + ")\r\n";
            }
            // Enviroment here is the framework class, distinct from System.Environment used on the
            // next two lines for the runtime and OS versions.
            s += "Adresář aplikace: " + Enviroment.GetAppPath() + "\r\n"
                + ".NET: " + Environment.Version + "\r\n"
                + "Systém: " + Environment.OSVersion + "\r\n";
            txtInformace.Text = s;
        }

        private void naplnKnihovny()
        {
            // Lists only the assemblies already loaded when the form is constructed; anything
            // loaded later is not added.
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                AssemblyName an = a.GetName();
                string umisteni = "";
                try
                {
                    // Location throws NotSupportedException for dynamic assemblies, which have no
                    // file, so the column stays empty for them.
                    umisteni = a.Location;
                }
                catch (NotSupportedException)
                {
                    // dynamicka knihovna nema soubor
                }
                lstKnihovny.Items.Add(new ListViewItem(new string[] { an.Name, an.Version.ToString(), umisteni }));
            }
        }

        /// <summary>
        /// Zalozky okna (pro zobrazeni v jinem okne).
        /// </summary>
        public TabControl GetTabControl()
        {
            return tabControl;
        }

        /// <summary>
        /// Obrazek vlevo (pro zobrazeni v jinem okne).
        /// </summary>
        public PictureBox GetLeftPicture()
        {
            return leftPicture;
        }

        /// <summary>
        /// Tvrda kontrola po spusteni (klient-server): verze databaze musi byt znama a odpovidat verzi aplikace.
        /// </summary>
        public void KontrolaPoSpusteni()
        {
            // Here an unknown database version is itself an error and throws, whereas
            // ZkontrolujVerze would just return silently in that case.
            if (Session.Current.VerzeDB.IsNull)
                nahlasProblem("Verzi databáze se nepodařilo zjistit, nelze ověřit, že odpovídá verzi aplikace " + Application.ProductVersion + ".");
            ZkontrolujVerze();
        }

        /// <summary>
        /// Porovna verzi aplikace s verzi databaze (tolik cisel verze, kolik jich ma verze databaze).
        /// </summary>
        public void ZkontrolujVerze()
        {
            // With no database version the check does nothing, and txtKontrola keeps whatever text
            // it had.
            if (Session.Current.VerzeDB.IsNull)
                return;
            string verzeDB = Session.Current.VerzeDB.ToString().Trim();
            string[] db = verzeDB.Split('.');
            string[] app = Application.ProductVersion.Split('.');
            bool shoda = db.Length <= app.Length;
            for (int i = 0; shoda && i < db.Length; i++)
                shoda = db[i].Trim() == app[i].Trim();
            if (!shoda)
                nahlasProblem("Verze aplikace " + Application.ProductVersion + " neodpovídá verzi databáze " + verzeDB + ".");
            else
                txtKontrola.Text = "Verze aplikace " + Application.ProductVersion + " odpovídá verzi databáze " + verzeDB + ".";
        }

        private void nahlasProblem(string text)
        {
            txtKontrola.Text = text;
            // The text is written and tab 2 selected before the throw, so the form already holds
            // the details when shown after catching.
            tabControl.SelectedIndex = 2;
            throw new OnlyMessageBoxException(text);
        }
    }
}
