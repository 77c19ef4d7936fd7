using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Uvodni okno pri startu aplikace: nazev aplikace a text, co se prave nacita. Zobrazi se prvnim PisText
    /// a schova HideForm (pak se ukaze cekaci okno, ktere se kvuli nemu odlozilo).
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen instance = null;
        private static bool isTopMost = true;

        private Label lblNazev;
        private Label lblText;
        private PictureBox pictureObrazek;

        private SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 160);
            BackColor = Color.White;
            TopMost = isTopMost;

            pictureObrazek = new PictureBox();
            pictureObrazek.Location = new Point(10, 10);
            pictureObrazek.Size = new Size(64, 64);
            pictureObrazek.SizeMode = PictureBoxSizeMode.Zoom;

            lblNazev = new Label();
            lblNazev.Location = new Point(84, 10);
            lblNazev.Size = new Size(326, 64);
            lblNazev.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblNazev.TextAlign = ContentAlignment.MiddleLeft;

            lblText = new Label();
            lblText.Location = new Point(10, 90);
            lblText.Size = new Size(400, 60);
            lblText.TextAlign = ContentAlignment.MiddleLeft;

            Controls.AddRange(new Control[] { pictureObrazek, lblNazev, lblText });

            lblNazev.Text = HlavniTrida.Instance.NazevAplikaceDoSplashScreen;
            string obrazek = HlavniTrida.Instance.ObrazekDoSplashScreen;
            if (!String.IsNullOrEmpty(obrazek) && File.Exists(obrazek))
                pictureObrazek.Image = Image.FromFile(obrazek);
        }

        /// <summary>
        /// Uvodni okno je zobrazeno.
        /// </summary>
        public static bool IsShowed
        {
            get { return instance != null && !instance.IsDisposed && instance.Visible; }
        }

        /// <summary>
        /// Okno nad ostatnimi (vypina se, kdyz se pri startu zobrazuje jine okno, napr. instalace).
        /// </summary>
        public static bool IsTopMost
        {
            get { return isTopMost; }
            set
            {
                isTopMost = value;
                if (IsShowed)
                    instance.vInvoke(delegate { instance.TopMost = value; });
            }
        }

        /// <summary>
        /// Zobrazi text v uvodnim okne; okno pri prvnim volani vytvori a ukaze.
        /// </summary>
        public static void PisText(string text)
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new SplashScreen();
                instance.Show();
            }
            instance.vInvoke(delegate
            {
                instance.lblText.Text = text;
                instance.Refresh();
            });
        }

        /// <summary>
        /// Schova a uvolni uvodni okno a zobrazi cekaci okno, pokud na nej ceka.
        /// </summary>
        public static void HideForm()
        {
            SplashScreen okno = instance;
            instance = null;
            if (okno != null && !okno.IsDisposed)
                okno.vInvoke(delegate
                {
                    okno.Close();
                    okno.Dispose();
                });
            CYVETO.WinControls.Custom.CekaciOkno.ZobrazOknoPoSchovaniSpashe();
        }

        private void vInvoke(MethodInvoker metoda)
        {
            if (IsHandleCreated && InvokeRequired)
                Invoke(metoda);
            else
                metoda();
        }
    }
}
