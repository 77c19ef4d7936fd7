/*
 * Hosts one agenda in a modal window of its own, launched from a codebook control's button, from a
 * parameter definition or directly from an agenda object. The static SpustAgendu overloads create
 * the form and hand it to Client.Agendy. Through IFormProAgendu, ZapojAgenduDoObehu embeds the
 * agenda's list in an AvFramesSeznamDetail and SwitchTo shows the window with ShowDialog. A static
 * table maps agenda IDs to their open windows, and static offsets cascade new windows. The guarded
 * predUzavrenim tears down the agenda, frame and menu, and "Vložit do formuláře" can write the
 * selected row's id back into the calling codebook.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Client;

namespace CYVETO.WinControls.BasicForms
{
	public class frmOknoProAgendu : AvForm, IFormProAgendu
	{
		/// <summary>
		/// Index in mainMenu1 where the next item from PrihodItemDoMenu is inserted. It grows with
		/// each insert and shrinks with each removal, so added items keep the order in which they
		/// were added.
		/// </summary>
		protected int pocatecniPoziceProPridaniPolozkuMenu = 2;
		/// <summary>
		/// Items added through PrihodItemDoMenu, kept so predUzavrenim can remove them again; null
		/// until the first add.
		/// </summary>
		private List<object> itemyDoMenu = null;

		public frmOknoProAgendu()
		{
			InitializeComponent();
			// Manual placement uses the cascaded LastX/LastY position. The static counters then
			// move by 30 px so the next window opens offset, and predUzavrenim moves them back.
			StartPosition = FormStartPosition.Manual;
			Location = new Point(LastX, LastY);
			lastX += 30;
			lastY += 30;
		}

		public virtual void PrihodItemDoMenu(object mi)
		{
			if (itemyDoMenu == null)
				itemyDoMenu = new List<object>();
			itemyDoMenu.Add(mi);
			// Math.Min keeps the index inside the menu. With the default position 2 and only
			// "Soubor" present, the first item goes to index 1 and the position becomes 3; the
			// next goes to min(3, 2) = 2, right after it.
			mainMenu1.Add(Math.Min(pocatecniPoziceProPridaniPolozkuMenu, mainMenu1.Items.Count), (AvMenuItem)mi);
			pocatecniPoziceProPridaniPolozkuMenu++;
		}

		public virtual void OdeberItemZMenu(object mi)
		{
			if (mainMenu1.MenuItems.Contains((AvMenuItem)mi))
			{
				mainMenu1.MenuItems.Remove((AvMenuItem)mi);
				// Clamped at 0 so repeated removals cannot make the insert index negative.
				pocatecniPoziceProPridaniPolozkuMenu--;
				if (pocatecniPoziceProPridaniPolozkuMenu < 0)
					pocatecniPoziceProPridaniPolozkuMenu = 0;
			}
		}

		/// <summary>
		/// Shared by every window of this type; the constructor adds 30 per window and
		/// predUzavrenim subtracts 30.
		/// </summary>
		internal static int lastX = 100;

		public static int LastX
		{
			get
			{
				// Clamps the stored field itself into 90..500, so 520 becomes 500 and later
				// windows keep opening at that edge.
				lastX = Math.Max(lastX, 90);
				lastX = Math.Min(lastX, 500);
				
				return lastX;
			}
		}


		internal static int lastY = 100;

		public static int LastY
		{
			get
			{
				lastY = Math.Max(lastX, 90);
				lastY = Math.Min(lastX, 500);
				return lastX;
			}
		}

        public static void SpustAgendu(ICiselnik ciselnik)
        {
            // The codebook supplies the agenda id, and its current Key is copied into the agenda
            // parameters so the agenda receives the record selected in the codebook.
            string idAgenda = ciselnik.GetIdProAgenduNaCudliku();
            frmOknoProAgendu forma = new frmOknoProAgendu();
            forma.MujCiselnik = ciselnik;
            if (ciselnik.ParametryProAgendu != null)
                ciselnik.ParametryProAgendu.IdZaznamuVCiselniku = ciselnik.Key;
            IDefiniceAgendy agenda = AvSeznamDefinovanychAgend.VratDefiniciAgendy(idAgenda);
            Client.Agendy.SpustAgendu(agenda, forma, ciselnik.ParametryProAgendu);
        }

		public static void SpustAgendu(DefiniceParametruProAgendu definice)
		{
			frmOknoProAgendu forma = new frmOknoProAgendu();
			forma.mojeDefinice = definice;
			forma.OknoProCiselnik = false;
			Client.Agendy.SpustAgendu(definice.Agenda, forma);
		}
		private bool oknoProCiselnik = true;
		public bool OknoProCiselnik
		{
			get
			{
				return oknoProCiselnik;
			}
			set
			{
				oknoProCiselnik = value;
				if (!oknoProCiselnik)
					mnuKonecAVloz.Enabled = true;
			}
		}
		public static void SpustAgendu(PraAgenda agenda)
		{
			frmOknoProAgendu frm = new frmOknoProAgendu();
			Client.Agendy.SpustAgendu(agenda, frm);
		}

		public static void ZviditelniCudlikNaCiselniku(AvCiselnik ciselnik)
		{
		    ZviditelniCudlikNaCiselniku(ciselnik, null);
		}

		/// <summary>
		/// Subscribes the shared static handler, then adds the button. Each call subscribes again,
		/// so after two calls on one codebook a single press starts the agenda twice.
		/// </summary>
		public static void ZviditelniCudlikNaCiselniku(ICiselnik ciselnik, DefiniceParametruProAgendu parametryProAgendu = null)
        {
            ciselnik.ButtonPressed += new EventHandler(ciselnik_ButtonPressed);
            ciselnik.ParametryProAgendu = parametryProAgendu;
            ciselnik.AddButton();
        }

		public static void ZviditelniCudlikNaCiselniku(AvCiselnik ciselnik, DefiniceParametruProAgendu parametryProAgendu)
		{
		    ciselnik.ButtonPressed += new EventHandler(ciselnik_ButtonPressed);
		    ciselnik.ParametryProAgendu = parametryProAgendu;
		    ciselnik.AddButton();
		}

        /// <summary>
        /// Any failure while launching is reported through CYVETOErrors instead of escaping the
        /// event handler.
        /// </summary>
        private static void ciselnik_ButtonPressed(object sender, EventArgs e)
        {
            try
            {
                ICiselnik ciselnik = (ICiselnik)sender;
                SpustAgendu(ciselnik);
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

		private ICiselnik mujCiselnik = null;
		public ICiselnik MujCiselnik
		{
			get { return mujCiselnik; }
			set
			{
				mujCiselnik = value;
				if (mujCiselnik != null)
					mnuKonecAVloz.Enabled = true;
			}
		}


		private DefiniceParametruProAgendu mojeDefinice = null;
		public DefiniceParametruProAgendu MojeDefinice
		{
			get { return mojeDefinice; }
			set { mojeDefinice = value; }
		}

        #region IFormProAgendu Members

        /// <summary>
        /// Shows the window only when id is registered in seznamOkenAgend and belongs to this
        /// window's agenda. A registered id of another agenda does nothing, and an unregistered one
        /// shows a message that the agenda runs in the main window. ShowDialog blocks until the
        /// window closes.
        /// </summary>
        public void SwitchTo(string id)
        {
            if (seznamOkenAgend[id] != null)
            {
                if (id == agendaID)
                {
                    sd.SwitchTo(agendaID);

                    // Hides the wait window tied to the agenda's GUID if there is one, otherwise
                    // sets the wait window hidden, before the modal dialog takes over.
                    if (mojeAgenda != null && mojeAgenda.GuidProFrmWorking != null
                        && mojeAgenda.GuidProFrmWorking != "")
                        CekaciOkno.ShodOkno(mojeAgenda.GuidProFrmWorking);
                    else
                        CekaciOkno.IsHidden = true;

                    ShowDialog();
                }
            }
            else
                 AvMessageBox.Show("Agenda je již spuštěna v hlavním okně.","Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        PraAgenda mojeAgenda = null;

        public void ZavriAgendu(string id)
        {
            predUzavrenim();
        }

        public void ZavriAgenduSeVsimVsudy(string id)
        {
            predUzavrenim();
        }
        public void ZapojAgenduDoObehu(CYVETOFramework.PraAgenda agenda)
        {
            mojeAgenda = agenda;
            // Preselection needs a codebook with a non-empty Key and parameters that ask for it.
            // If the list is still loading, oznacRadek waits for the loading event; otherwise it
            // runs at once.
            if (mujCiselnik != null && mujCiselnik.Key != null && mujCiselnik.Key != ""
                && mujCiselnik.ParametryProAgendu != null
                && mujCiselnik.ParametryProAgendu.NastavitPoOtevreniZaznamZCiselniku
                )
            {
                if (mojeAgenda.Seznam != null && mojeAgenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
                {
                    if (((ISeznamSCudlySeVsemaVlastnostma)mojeAgenda.Seznam).ProbihaNacitaniDat)
                        ((ISeznamSCudlySeVsemaVlastnostma)mojeAgenda.Seznam).ProbihaNacitaniDatEvent += mojeAgenda_ProbihaNacitaniDatEvent;
                    else
                        oznacRadek();
                }
            }

            agenda.JeSpustenaModalne = true;
            agendaID = agenda.ID;
            // Closing the window runs the same teardown as ZavriAgendu.
            this.Closed += new EventHandler(predUzavrenim);
            sd = new AvFramesSeznamDetail();
            sd.UID = agendaID;
            sd.thisform = this;
            sd.ControlProAddToToolbar = this;
            sd.AddToSeznam((System.Windows.Forms.Control)agenda.Seznam, agendaID);
            if (agenda.AvMenu != null)
                sd.AddToGridMenu(agenda.AvMenu, agendaID);

            if (agenda.NadpisNadAgendou != null)
                this.Text = agenda.NadpisNadAgendou;

            this.Controls.Add(sd);
            
            sd.BringToFront();
            sd.Dock = DockStyle.Fill;
            agenda.ConnectionForStatusBar = sd.StatusBar;
            sd.Visible = true;
            // Registration comes last; Hashtable.Add throws if a window with the same agenda ID is
            // already registered.
            seznamOkenAgend.Add(agendaID, this);
        }

		/// <summary>
		/// Waits for the notification that loading has finished, unsubscribes so it acts only once,
		/// then selects the codebook's record.
		/// </summary>
		private void mojeAgenda_ProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
		{
            if (!probihaNacitaniDat)
			{
                ((ISeznamSCudly)(ISeznamSCudlySeVsemaVlastnostma)mojeAgenda.Seznam).ProbihaNacitaniDatEvent -= mojeAgenda_ProbihaNacitaniDatEvent;
				oznacRadek();
			}
		}

        private void oznacRadek()
        {
            ISeznamSCudlySeVsemaVlastnostma dg = (ISeznamSCudlySeVsemaVlastnostma)mojeAgenda.Seznam;
            // Selects the row whose identifier column equals the codebook's Key.
            dg.SelectRows(dg.IDIdentifier, mujCiselnik.Key);
        }



        public void SaveOptionToXML(string uid)
        {
        }

        public void ReadOptionFromXML(string uid)
        {
        }

        public AvFramesSeznamDetail VratFramesSeznamDetailAgendy(string uid)
        {
            return sd;
        }

        #endregion


        private void mnuKonec_Click(object sender, System.EventArgs e)
        {
            if (MujCiselnik != null)
            {
                MujCiselnik.RefreshDataSet();
                refreshniIDalsiCiselniky();
            }
            Close();
        }

        private void mnuKonecAVloz_Click(object sender, System.EventArgs e)
        {
            if (MujCiselnik != null)
            {
                if (mojeAgenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
                {
                    ISeznamSCudlySeVsemaVlastnostma dg = (ISeznamSCudlySeVsemaVlastnostma)mojeAgenda.Seznam;
                    // Only when a row is current (CurrentRowNumber above -1) are the codebooks
                    // refreshed and the row's "id" column written into the codebook's Key before
                    // closing. With no current row, this branch leaves the window open.
                    if (dg.CurrentRowNumber > -1)
                    {
                        MujCiselnik.RefreshDataSet();
                        refreshniIDalsiCiselniky();
                        MujCiselnik.Key = dg.CurrentDataRow["id"].ToString();
                        Close();
                    }
                }
            }
            // For a definition-launched window the result is marked OK; the window closes only if
            // the definition asks for it.
            if (mojeDefinice != null)
            {
                mojeDefinice.DialogResult = System.Windows.Forms.DialogResult.OK;
                if (mojeDefinice.ZavritOknoSAgendou)
                    Close();
            }
        }

        /// <summary>
        /// Refreshes the codebooks listed as dependent on the calling one; failures are reported
        /// and not rethrown.
        /// </summary>
        private void refreshniIDalsiCiselniky()
        {
            try
            {
                if (mujCiselnik != null)
                    if (mujCiselnik.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku != null)
                        foreach (ICiselnik ciselnik in mujCiselnik.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku)
                            ciselnik.RefreshDataSet();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public string AgendaID
        {
            get { return agendaID; }
        }

        public void Esc()
        {
        }

        private void predUzavrenim(object sender, EventArgs e)
        {
            predUzavrenim();
        }

        bool predUzavrenim_done = false;
        /// <summary>
        /// Teardown shared by ZavriAgendu, the Closed event and Dispose. The done flag lets the
        /// main body run once, even though several of these paths reach it.
        /// </summary>
        private void predUzavrenim()
        {
            mojeAgenda = null;
            mujCiselnik = null;
            lastX -= 30;
            lastY -= 30;
            if (!predUzavrenim_done)
            {
                predUzavrenim_done = true;

                try
                {
                    // The agenda is closed through Client.Agendy first. If that call throws, the
                    // finally block still removes the frame, the added menu items and the menu,
                    // and unregisters the window.
                    Client.Agendy.ZavriAgendu(Client.Agendy.SpusteneAgendy[agendaID], this, false);
                }
                finally
                {
                    this.Controls.Remove(sd);
                    sd.RemoveFromAll(agendaID);
                    sd.Visible = false;
                    sd.Dispose();
                    if (itemyDoMenu != null)
                    {
                        // The added items must be removed through OdeberItemZMenu before mainMenu1
                        // is cleared and set to null.
                        this.itemyDoMenu.ForEach(f => OdeberItemZMenu(f));
                        this.itemyDoMenu.Clear();
                        this.itemyDoMenu = null;
                    }
                    this.mnuKonec.Click -= mnuKonec_Click;
                    this.mnuKonecAVloz.Click -= mnuKonecAVloz_Click;
                    mainMenu1.MenuItems.Clear();
                    this.Controls.Remove(mainMenu1);
                    mainMenu1.Dispose();
                    mainMenu1 = null;
                    mnuKonec.Dispose();
                    mnuKonec = null;
                    mnuKonecAVloz.Dispose();
                    mnuKonecAVloz = null;
                    mnuSoubor.Dispose();
                    mnuSoubor = null;
                    seznamOkenAgend.Remove(agendaID);
                }
            }
        }

        public void RefreshniZahlaviAplikacePriZavPoslAg()
        {
        }


        /// <summary>
        /// Map from agenda ID to window, shared by all instances; SwitchTo uses it to decide
        /// whether an agenda runs in its own window.
        /// </summary>
        private static Hashtable seznamOkenAgend = new Hashtable();

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Reuses the guarded teardown, so disposing after a normal close does not repeat
                // it.
                predUzavrenim();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private AvMenuStrip mainMenu1;
        private AvMenuItem mnuKonec;
        private AvMenuItem mnuKonecAVloz;
        private AvMenuItem mnuSoubor;
        private AvFramesSeznamDetail sd;
        private string agendaID;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new AvMenuStrip();
            this.mnuSoubor = new AvMenuItem();
            this.mnuKonec = new AvMenuItem();
            this.mnuKonecAVloz = new AvMenuItem();
            // 
            // mnuSoubor
            // 
            this.mnuSoubor.Icon = null;
            this.mnuSoubor.MenuItems.AddRange(new AvMenuItem[] {
            this.mnuKonec,
            this.mnuKonecAVloz});
            this.mnuSoubor.ParentUID = null;
            this.mnuSoubor.Text = "&Soubor";
            this.mnuSoubor.UID = null;
            // 
            // mnuKonec
            // 
            this.mnuKonec.Icon = null;
            this.mnuKonec.ParentUID = null;
            this.mnuKonec.Text = "&Konec";
            this.mnuKonec.UID = null;
            this.mnuKonec.Click += new System.EventHandler(this.mnuKonec_Click);
            // 
            // mnuKonecAVloz
            // 
            this.mnuKonecAVloz.Icon = null;
            this.mnuKonecAVloz.ParentUID = null;
            this.mnuKonecAVloz.Text = "&Vložit do formuláře";
            this.mnuKonecAVloz.Enabled = false;
            this.mnuKonecAVloz.UID = null;
            this.mnuKonecAVloz.Click += new System.EventHandler(this.mnuKonecAVloz_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new AvMenuItem[] {
            this.mnuSoubor});
            // 
            // frmOknoProAgendu
            // 
            this.Controls.Add(this.mainMenu1);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(704, 366);
            this.Name = "frmOknoProAgendu";

        }
        #endregion
    }
}
