using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using Form = System.Windows.Forms.Form;
using CYVETO.WinControls.Prizpusobeni;
using Timer = System.Windows.Forms.Timer;
using System.Threading;
using System.Windows.Threading;
namespace CYVETO.WinControls.Custom
{
	/// <summary>
	/// ceka cove okno, slouzi pro zobrzaeni uzivateli, ze se prave delaji akce a ma se 
	/// na cekat, musi byt provedeny stejny pocet rtydel ,co showu.
	/// </summary>
	internal class frmWorking : AvForm
	{
		public bool ukonciSe = false;
		private AvPanel PsaciPanel;
		public AvLabel lblInfo;
		public AvLabel lblInfoMain;
		private System.Windows.Forms.PictureBox pictLanbeVan;
		private bool isHidden = false;
		private bool mamBytVidet = false;
		private AvPictureBox pictMovingBarRL;
		private System.Windows.Threading.DispatcherTimer timerProRefresh;
		private System.Threading.Thread threadTimers = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private int zaJakDlouho_ms = 1000;
		/// <summary>
		/// Přídavná funkce pro refresh okna bez toho refresh se nnenastavi pozice okna
		/// </summary>
		public frmWorking()
		{
			InitializeComponent();
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			// Horizontally centred on the primary screen's working area, with the top edge at one
			// third of its height.
			Location = new Point(Screen.PrimaryScreen.WorkingArea.Width/2 - this.Width/2,
			                     Screen.PrimaryScreen.WorkingArea.Height/3);
			Opacity = 0;
			
			if (AvTrace.UserType != AvTrace.UserTypeEnum.Normal)
				this.TopMost = true;
			// 
			// RefreshTimer
			// 
			if (components == null)
				components = new System.ComponentModel.Container();
			
			timerProRefresh = new System.Windows.Threading.DispatcherTimer();
			// Repaint once a minute to keep the window drawn during long blocking work.
			timerProRefresh.Interval = new System.TimeSpan(0,0,60);
			timerProRefresh.Tick += new EventHandler(timerProRefresh_Tick);
		}
		
		private void timerProRefresh_Tick(object sender, EventArgs e)
		{
			// Repainting is done only while the window is requested and not temporarily hidden.
			if (mamBytVidet && !isHidden)
			{
				Cursor.Current = Cursors.WaitCursor;
				this.Refresh();
			}
		}
		
		public bool IsHidden
		{
			get
			{
				return isHidden;
			}
			set
			{
				isHidden = value;
				if (isHidden)
					Cursor.Current = Cursors.Default;
				else
					Cursor.Current = Cursors.WaitCursor;
				// Show only when unhiding a window that is requested. Every other case hides it,
				// including unhiding one that is not requested.
				if (!isHidden && mamBytVidet)
					AvInvoke(new CYVETO.CYVETOFramework.EmptyDelegate(this.vyvolejShow));
				else
					AvInvoke(new CYVETO.CYVETOFramework.EmptyDelegate(this.vyvolejHide));
				// Lets the marshalled show or hide and the cursor change take effect before
				// returning.
				Utils.Utils.AvApplicationDoEvents();
			}
		}
		
		private void vyvolejShow()
		{
			base.Show();
			// Activate, Focus and BringToFront put the window on top of the form that started the
			// work.
			Activate();
			this.Focus();
			this.BringToFront();
		}
		
		private void vyvolejHide()
		{
			this.Hide();
		}
		
		/// <summary> 
		/// Metoda vraci jestli je toto okno schovane
		/// </summary>
		public bool Nahozeno
		{
			get
			{
				return mamBytVidet;
			}
		}
		
		/// <summary> 
		/// Metoda schova okno
		/// </summary>
		public void HideSe()
		{
			// The refresh timer and the fade thread are stopped before hiding, so neither can show
			// or repaint the window afterwards.
			timerProRefresh.Stop();
			if (this.threadTimers != null)
			{
				this.threadTimers.Abort();
				this.threadTimers = null;
			}
			this.Hide();
			mamBytVidet = false;
		}

		/// <summary> 
		/// Metoda zobrazi okno
		/// </summary>
		public void ShowSe(int zaJakDlouho_ms)
		{
			this.zaJakDlouho_ms = zaJakDlouho_ms;
			mamBytVidet = true;
			// Opacity is reset so that every show begins invisible and fades in after the delay.
			Opacity = 0;
			base.Show();
			this.Refresh();
			if (zaJakDlouho_ms < 1)
				zaJakDlouho_ms = 1;
			// A thread is created only when none is running. The running one clears the field when
			// it ends, so the next ShowSe creates a fresh one.
			if (this.threadTimers == null)
				threadTimers = new System.Threading.Thread(spustTimery);

			this.threadTimers.Start();
			
		}
		
		private void spustTimery()
		{
			try
			{
				invokespustTimery();
			}
			catch (System.ObjectDisposedException)
			{
				
			}
			catch (System.Threading.ThreadAbortException)
			{
				CYVETO.Sys.SharedFramework.ResetAbort();
				this.threadTimers = null;
			}
			catch (System.Exception er)
			{
				CYVETOErrors.UserErrorsDeveloperOnly(er);
			}
			this.threadTimers = null;
		}		
		
		private void invokespustTimery()
		{
			try
			{
				if (mamBytVidet && !isHidden)
				{
					// This delay keeps short tasks from flashing the window, 1000 ms when shown
					// through NahodOkno.
					System.Threading.Thread.Sleep(zaJakDlouho_ms);
					double bylipozadavekNaMax = 1;
					// Normal users get a translucent window. Other user types fade to fully opaque
					// and also get TopMost in the constructor.
					if (AvTrace.UserType == AvTrace.UserTypeEnum.Normal)
						bylipozadavekNaMax = 0.33;
					// Each step adds 0.15 every 50 ms. For the 0.33 target this is 0.15, 0.30,
					// 0.45, about 150 ms. For the full target it takes seven steps, and Form
					// clamps 1.05 to 1.0.
					while (Opacity < bylipozadavekNaMax)
					{
						Invoke(new CYVETO.CYVETOFramework.EmptyDelegate(this.opacity015Refresh));
						System.Threading.Thread.Sleep(50);
					}
					Utils.Utils.AvApplicationDoEvents();
					// The periodic repaint and wait cursor refresh begin only after the fade has
					// finished.
					timerProRefresh.Start();

					if (this.threadTimers != null)
						this.threadTimers.Abort();
					this.threadTimers = null;
				}
			}
			catch (System.ObjectDisposedException)
			{
				
			}
			catch (System.Threading.ThreadAbortException)
			{
				CYVETO.Sys.SharedFramework.ResetAbort();
				this.threadTimers = null;
			}
			catch (System.Exception er)
			{
				CYVETOErrors.UserErrorsDeveloperOnly(er);
			}
			this.threadTimers = null;
		}
		
		private void opacity015Refresh()
		{
			Opacity = Opacity + 0.15;
			this.Refresh();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// Právě když vypadávají výjimky, uvolním objekty
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.timerProRefresh != null)
				{
					this.timerProRefresh.Stop();
					// Detach the handler so the DispatcherTimer no longer references this form
					// after disposal.
					this.timerProRefresh.Tick -= new EventHandler(this.timerProRefresh_Tick);
					this.timerProRefresh = null;
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWorking));
			this.PsaciPanel = new CYVETO.WinControls.Basic.AvPanel();
			this.lblInfo = new CYVETO.WinControls.Basic.AvLabel();
			this.lblInfoMain = new CYVETO.WinControls.Basic.AvLabel();
			this.pictLanbeVan = new System.Windows.Forms.PictureBox();
			this.pictMovingBarRL = new CYVETO.WinControls.Basic.AvPictureBox();
			this.PsaciPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictLanbeVan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictMovingBarRL)).BeginInit();
			this.SuspendLayout();
			// 
			// PsaciPanel
			// 
			this.PsaciPanel.BackColor = System.Drawing.SystemColors.Desktop;
			this.PsaciPanel.Controls.Add(this.lblInfo);
			this.PsaciPanel.Controls.Add(this.lblInfoMain);
			this.PsaciPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PsaciPanel.Location = new System.Drawing.Point(0, 94);
			this.PsaciPanel.Name = "PsaciPanel";
			this.PsaciPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.PsaciPanel.Size = new System.Drawing.Size(406, 48);
			this.PsaciPanel.TabIndex = 1;
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = false;
			this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblInfo.ForeColor = System.Drawing.SystemColors.Info;
			this.lblInfo.Location = new System.Drawing.Point(0, 29);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(406, 19);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Na požadavku se právě pracuje.";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblInfoMain
			// 
			this.lblInfoMain.AutoSize = false;
			this.lblInfoMain.BackColor = System.Drawing.SystemColors.Desktop;
			this.lblInfoMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfoMain.ForeColor = System.Drawing.SystemColors.Info;
			this.lblInfoMain.Location = new System.Drawing.Point(0, 5);
			this.lblInfoMain.Name = "lblInfoMain";
			this.lblInfoMain.Size = new System.Drawing.Size(406, 24);
			this.lblInfoMain.TabIndex = 1;
			this.lblInfoMain.Text = "Moment, prosím.";
			this.lblInfoMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictLanbeVan
			// 
			this.pictLanbeVan.BackColor = System.Drawing.SystemColors.Desktop;
			this.pictLanbeVan.Image = ((System.Drawing.Image)(resources.GetObject("pictLanbeVan.Image")));
			this.pictLanbeVan.Location = new System.Drawing.Point(-32, -136);
			this.pictLanbeVan.Name = "pictLanbeVan";
			this.pictLanbeVan.Size = new System.Drawing.Size(440, 224);
			this.pictLanbeVan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictLanbeVan.TabIndex = 2;
			this.pictLanbeVan.TabStop = false;
			// 
			// pictMovingBarRL
			// 
			this.pictMovingBarRL.BackColor = System.Drawing.SystemColors.Desktop;
			this.pictMovingBarRL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictMovingBarRL.Image = ((System.Drawing.Image)(resources.GetObject("pictMovingBarRL.Image")));
			this.pictMovingBarRL.Location = new System.Drawing.Point(0, 84);
			this.pictMovingBarRL.Name = "pictMovingBarRL";
			this.pictMovingBarRL.Size = new System.Drawing.Size(408, 9);
			this.pictMovingBarRL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictMovingBarRL.Skryta = true;
			this.pictMovingBarRL.TabIndex = 3;
			this.pictMovingBarRL.TabStop = false;
			// 
			// frmWorking
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(406, 142);
			this.ControlBox = false;
			this.Controls.Add(this.pictMovingBarRL);
			this.Controls.Add(this.PsaciPanel);
			this.Controls.Add(this.pictLanbeVan);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmWorking";
			this.ShowInTaskbar = false;
			this.PsaciPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictLanbeVan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictMovingBarRL)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// Slouzi pro zobrazovani cekaciho okna. Ridi ho pomoci tridni promene zobrazovatFrmWorking
	/// </summary>
	public class CekaciOkno
	{
		/// <summary>
		/// metoda pro vytvoreni cekaciho okna a synchornizaci z odchytavanim chyb
		/// Použít pro asynchrní volání mimo tuto třídu aby se okno vázalo k aplikaci a ne vlákní
		/// </summary>
		public static T CekaciOknoTryCatchFinally<T>(Func<T> funkce, string message)
		{
			// The returned guid must be passed to ShodOkno. The finally block guarantees this even
			// when funkce throws.
			string guid = CekaciOkno.NahodOkno(message);
			object result = null;
			try
			{
				result = funkce();
				return (T)result;
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex);
				// After a reported error the default of T comes back, null for reference types.
				return default(T);
			}
			finally
			{
				CekaciOkno.ShodOkno(guid);
			}
		}

		/// <summary>
		/// metoda pro vytvoreni cekaciho okna a synchornizaci z odchytavanim chyb
		/// Použít pro asynchrní volání mimo tuto třídu aby se okno vázalo k aplikaci a ne vlákní
		/// </summary>
		public static void CekaciOknoTryCatchFinally(Action akce, string message)
		{
			string guid = CekaciOkno.NahodOkno(message);
			try
			{
				try
				{
					akce();
				}
				catch (Exception ex)
				{
					CYVETOErrors.UserErrors(ex);
				}
			}
			finally
			{
				CekaciOkno.ShodOkno(guid);
			}
		}

		/// <summary>
		/// zobrazi vsechny okna s progressem a hodi na ne nahozeno a ukrytu process okno a schova vsechny ostatní okna a vrati k nim 
		/// hashtable . aby se daly po zavolduí metody ShowAllWorkingWindow vratit do původní stavu kvůli zabralení fokusu
		/// </summary>
		/// <param name="states"></param>
		public static void ShowAllWorkingWindow(Hashtable states)
		{
			CekaciOkno.showHideAllWorkingWindow(true, states);
		}
		/// <summary>
		/// schova vsechny okna s progressem a schova je a vrati je do puvodniho stavu
		/// </summary>
		/// <returns></returns>
		public static Hashtable HideAllWorkingWindow()
		{
			return showHideAllWorkingWindow(false, null);
		}

		private static Hashtable showHideAllWorkingWindow(bool show, Hashtable states)
		{
			try
			{
				// Recording starts from an empty table, because Hashtable.Add throws on a handle
				// that is already present.
				if (!show && states != null)
					states.Clear();
				if (show)
				{
					// States are keyed by window Handle. Show restores only windows that were
					// recorded on hide. Windows opened since then keep their current state.
					if (states != null && states.ContainsKey(CekaciOkno.SFrmWorking.Handle))
						CekaciOkno.SFrmWorking.IsHidden = (bool)states[CekaciOkno.SFrmWorking.Handle];
				}
				else
				{
					if (states == null)
						states = new Hashtable();
					states.Add(CekaciOkno.SFrmWorking.Handle, CekaciOkno.SFrmWorking.IsHidden);				
					CekaciOkno.SFrmWorking.IsHidden = true;
				}
				if (Application.OpenForms != null && Application.OpenForms.Count > 0)
				{
					bool? stavAktualni;
					bool? stavZpet;
					foreach (Form frm in Application.OpenForms)
						if (frm is CekaciOknoProgress)
						{
							stavAktualni = null;
							stavZpet = null;
							if (show)
							{
								if (states != null && states.ContainsKey(frm.Handle))
									stavZpet = (bool)states[frm.Handle];
							}
							else
								stavZpet = !show;
							if (stavZpet != null)
							{
								if (frm is CekaciOknoProgress)
								{
									stavAktualni = ((CekaciOknoProgress)frm).IsHidden;
									((CekaciOknoProgress)frm).IsHidden = stavZpet.Value;
								}
							}
							if (!show && stavAktualni != null)
							{
								if (states == null)
									states = new Hashtable();
								states.Add(frm.Handle, stavAktualni);
							}							
						}			
				}
			}
			catch (Exception ex)
			{
				if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
					CYVETOError.UserErrors(ex);
			}
			return states;
		}
		
		/// <summary>
		/// A single shared window serves all callers. It is created when the class is first used.
		/// </summary>
		private static frmWorking SFrmWorking = new frmWorking();
		/// <summary>
		/// jestli se bude zobrazovat cekaci okno  
		/// </summary>
		private static bool zobrazovatFrmWorking = false;
		/// <summary>
		/// pole popisku
		/// </summary>
		private static System.Collections.Hashtable polePopisku1 = new System.Collections.Hashtable();
		private static bool uzBylPozadavekNaZobrazeni = false;
		
		public static bool ZobrazovatFrmWorking
		{
			get
			{
				return zobrazovatFrmWorking;
			}
			set
			{
				zobrazovatFrmWorking = value;
			}
		}
		
		/// <summary>
		/// Kdo schazi handle. Pokud isHidden mam na skelany obraz, nikoje ne
		/// </summary>
		public static bool IsHidden
		{
			set
			{
				if (SFrmWorking.IsHidden != value)
				{
					SFrmWorking.IsHidden = value;
					// While hidden, or with no pending message, the status bar text is cleared.
					// Otherwise it mirrors the window label.
					if (value || polePopisku1.Count == 0)
						nastavTextOstatnimPrvkum("");
					else
						nastavTextOstatnimPrvkum(SFrmWorking.lblInfo.Text);
					vyvolejEvent();
				}
			}
			get
			{
				return SFrmWorking.IsHidden;
			}
		}
		
		private static EventHandler zmenaCursoruCekaciOkno;
		/// <summary>
		/// Event slouzi k prenastaveni cursoru na defaultni. To aby nemusel cursor vzdy nastavit na default 
		/// pri ukoncovani vskych oken (napriklad pri nastavu napriklad na waitCursor,od te doby nelze cursor 
		/// nastavit na default jinak nez ve formu, mohou nastat situace kdy by se jeste neregistrovaly formy 
		/// s Cursor.Current=Cursors.Default;
		/// </summary>
		public static event EventHandler ZmenaCursoruCekaciOknoEvent
		{
			add
			{
				EventHandler local = zmenaCursoruCekaciOkno;
				EventHandler comparand;
				do
				{
					comparand = local;
					EventHandler value2 = (EventHandler)System.Delegate.Combine(comparand, value);
					// Lock-free subscribe. If another thread replaced zmenaCursoruCekaciOkno between the read and the
					// exchange, CompareExchange returns that newer delegate and the combine is
					// retried on it, so no handler is lost.
					local = System.Threading.Interlocked.CompareExchange<EventHandler>(ref zmenaCursoruCekaciOkno, value2, comparand);
				}
				while ((object)local != (object)comparand);
			}
			remove
			{
				EventHandler local = zmenaCursoruCekaciOkno;
				EventHandler comparand;
				do
				{
					comparand = local;
					EventHandler value2 = (EventHandler)System.Delegate.Remove(comparand, value);
					// Same retry loop as add, so concurrent unsubscribes never drop each other's
					// changes.
					local = System.Threading.Interlocked.CompareExchange<EventHandler>(ref zmenaCursoruCekaciOkno, value2, comparand);
				}
				while ((object)local != (object)comparand);
			}
		}									
		/// <summary>
		/// vyvolá event ZmenaCursoruCekaciOknoEvent
		/// V této metodě běží celek nastavení cursoru(proto jsou tu ty podmínky) ale v jiném místě mají vznknout 
		/// uplně jiné kusy kodu a proto je tento kod smrsknut do metody
		/// </summary>
		private static void vyvolejEvent()
		{
			// The cursor is reset only when nothing should show a wait state. Handlers receive the
			// resulting Cursor.Current as sender.
			if (SFrmWorking.IsHidden || polePopisku1.Count == 0)
				Cursor.Current = Cursors.Default;
			if (zmenaCursoruCekaciOkno != null)
				zmenaCursoruCekaciOkno(Cursor.Current, new EventArgs());
		}
		/// <summary>
		/// metoda, která změní text u všech frmWorking najednou. text v poli vyřídí aby závisel posledně nahozenymu frmWorkingu
		/// </summary>
		/// <param name="text">nový text frmWorkingu</param>
		public static void ZmenText(string text)
		{
			// The repaint and DoEvents run only when the text actually changes.
			if (SFrmWorking.lblInfo.Text != text)
			{
				SFrmWorking.lblInfo.Text = text;
				nastavTextOstatnimPrvkum(text);
				SFrmWorking.Refresh();
				Utils.Utils.AvApplicationDoEvents();
			}
		}
		
		internal static void nastavTextOstatnimPrvkum(string text)
		{
			try
			{
				if (StatusBarPanelWorkingText != null)
				{
					// Invoke is skipped until the panel's owner has a handle. The grandparent of
					// the panel is expected to be an AvForm.
					if (StatusBarPanelWorkingText.Parent.IsHandleCreated)
						((AvForm)StatusBarPanelWorkingText.Parent.Parent).AvInvoke(new CYVETOFramework.StringDelegate(vyvolejStatusBarPanelWorkingText), new object[]{text});
				}
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrorsDeveloperOnly(ex);
			}
		}
		/// <summary>
		/// nastavi text
		/// </summary>
		public static System.Windows.Forms.StatusBarPanel StatusBarPanelWorkingText;
		
		private static void vyvolejStatusBarPanelWorkingText(string txt)
		{
			StatusBarPanelWorkingText.Text = txt;
		}

		/// <summary>
		/// metoda pro vytvoreni cekaciho okna. metoda vraci guid, ktery je klicem do polePopisku pokud se přidá víc cekacich oken,
		/// aby se postupně odchytávaly
		/// </summary>
		/// <param name="Text">Zpráva na frmWorking</param>
		/// <returns>guid, ktery se pouzije pri shodnuti okna</returns>
		public static string NahodOkno(string Text)
		{
			return NahodOkno(Text, (CYVETOFramework.DBBool)(string)null);
		}
		
		/// <summary>
		/// metoda pro vytvoreni cekaciho okna. metoda vraci guid, ktery je klicem do polePopisku pokud se přidá víc cekacich oken,
		/// aby se postupně odchytávaly
		/// </summary>
		/// <param name="Text">Zpráva na frmWorking</param>
		/// <param name="zobrazOkno">true vynuti zobrazeni okna, false neprovede nastaveni parametru jako by okno zobrazeni nebylo</param>
		/// <returns>guid, ktery se pouzije pri shodnuti okna</returns>
		public static string NahodOkno(string Text, CYVETOFramework.DBBool zobrazOkno)
		{
			string guid = System.Guid.NewGuid().ToString();
			// With the web interface nothing is shown or registered, but a guid is still returned.
			// The matching ShodOkno is then a no-op.
			if (!HlavniTrida.Instance.BezimSWebovymRozhranim)
			{
				try
				{
					// A null DBBool counts as a request, the same as true. Only an explicit false
					// leaves the hidden state untouched.
					if (!zobrazOkno.IsFalse)
					{
						uzBylPozadavekNaZobrazeni = true;
						if (IsHidden)
							IsHidden = false;
					}
					Cursor.Current = Cursors.WaitCursor;
					vyvolejEvent();
					// Empty or null text adds no entry. ShodOkno with that guid then returns at
					// once and never counts toward hiding the window.
					if (Text != null && Text.Length > 0)
					{
						polePopisku1.Add(guid, Text);
						SFrmWorking.lblInfo.Text = Text;
						nastavTextOstatnimPrvkum(Text);
						AvTrace.WriteToTrace("frmWorking:Predan text:" + Text + ", Guid:" +
						                     guid.ToString(), null, CYVETOFramework.Session.Current.ID.ToString());
					}
					
					
					// The window is shown when explicitly asked, or when the caller left it open
					// and the global switch is on. While the splash screen is up it is held back,
					// and ZobrazOknoPoSchovaniSpashe shows it later.
					if (((zobrazOkno.IsNull && ZobrazovatFrmWorking) || zobrazOkno.IsTrue) && 
					    !CYVETO.WinControls.BasicForms.SplashScreen.IsShowed)
					{
						if (!SFrmWorking.Nahozeno)
							SFrmWorking.ShowSe(1000);
					}
					Utils.Utils.AvApplicationDoEvents();
					Cursor.Current = Cursors.WaitCursor;
				}
				catch (Exception ex)
				{
					if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
						CYVETOErrors.UserErrors(ex);
				}
			}
			return guid;
		}
		
		public static void ZobrazOknoPoSchovaniSpashe()
		{
			if (!SFrmWorking.Nahozeno)
			{
				// Shows only if messages are still pending and some earlier NahodOkno did not pass
				// false. It uses a 20 ms delay because the wait has already started.
				if (polePopisku1.Count > 0 && uzBylPozadavekNaZobrazeni)
					SFrmWorking.ShowSe(20);
			}
		}
		
		/// <summary>
		/// metoda pro schovani vsech cekacicho okna. to co se v tu chvili prave zobrazuje se zkrusi zobrazit
		/// </summary>
		public static void ShodOknoZaKazdouCenu()
		{
			if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.BezimSWebovymRozhranim)
			{
				try
				{
					Cursor.Current = Cursors.Default;
					// Drops all pending messages at once, so guids issued earlier become unknown
					// and their ShodOkno calls do nothing.
					polePopisku1.Clear();
					SFrmWorking.HideSe();
					nastavTextOstatnimPrvkum("");
					vyvolejEvent();
					Utils.Utils.AvApplicationDoEvents();
				}
				catch (Exception ex)
				{
					if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
						CYVETOErrors.UserErrors(ex);
				}
			}
		}
		
		public static void ShodOkno(string guid)
		{
			if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.BezimSWebovymRozhranim)
			{
				try
				{
					//vymazani zaznamu k ulozenemu okenku
					if (guid == null || !polePopisku1.ContainsKey(guid))
						return;
					AvTrace.WriteToTrace("frmWorking:Pozadavek na shozeni " + guid + 
					                     ",Pocet v poli pred remove=" + polePopisku1.Count.ToString(), null, 
					                     CYVETOFramework.Session.Current.ID.ToString());
					polePopisku1.Remove(guid);
					
					string zobrazovanyText = "";
					// Only when the last registered message is removed is the cursor reset and the
					// window hidden.
					if (polePopisku1.Count == 0)
					{
						Cursor.Current = Cursors.Default;
						vyvolejEvent();
						if (polePopisku1.Count == 0)
						{
							SFrmWorking.lblInfo.Text = "";
							SFrmWorking.HideSe();
						}
					}
					else
					{
						System.Collections.IDictionaryEnumerator en = polePopisku1.GetEnumerator();
						while (en.MoveNext())
						{
							// Keeps whichever message the enumerator returns last, and that one is
							// shown. If no remaining entry yields text, zobrazovanyText stays empty.
							zobrazovanyText = (string)en.Value;	
						}
						if (zobrazovanyText.Length > 0)
							SFrmWorking.lblInfo.Text = zobrazovanyText;
					}
					nastavTextOstatnimPrvkum(zobrazovanyText);
					Utils.Utils.AvApplicationDoEvents();
				}
				catch (Exception ex)
				{
					if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
						CYVETOErrors.UserErrors(ex);
				}
			}
		}
	}
}
