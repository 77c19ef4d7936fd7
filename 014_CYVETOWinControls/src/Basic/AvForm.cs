/*
 * A base WinForms form that swaps in the application's main icon when one is available and routes
 * a bare F1 to the main window's help. It switches to a fixed 11-pixel font with automatic scaling
 * off whenever the user's font enlargement setting is anything but BezZvetseni. AvInvoke runs a
 * delegate on the UI thread when called from another thread, and directly otherwise. A one-way
 * flag records that the form has been through recursive memory release.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using System.Runtime.CompilerServices;

namespace CYVETO.WinControls.Basic
{
	/// <summary>
	/// Popis pro AvForm.
	/// </summary>
	[System.ComponentModel.DesignerAttribute(typeof(AvForm.FormDesigner), typeof(System.ComponentModel.Design.IDesigner))]
	public class AvForm : System.Windows.Forms.Form, IControlRekUvolnPamet
	{
        /// <summary>
        /// Starts false and is only ever set to true, by
        /// NastavCtrlUzProselRekurzivnimUvolnovanimPameti; nothing shown clears it.
        /// </summary>
        private bool ctrlUzProselRekurzivnimUvolnovanimPameti = false;
        public bool CtrlUzProselRekurzivnimUvolnovanimPameti
        {
            get
            {
                return this.ctrlUzProselRekurzivnimUvolnovanimPameti;
            }
        }

        
        public virtual object AvInvoke(Delegate method)
        {
            return AvInvoke(method, null);
        }


        /// <summary>
        /// When a handle exists and the caller is off the UI thread, the delegate is queued with
        /// BeginInvoke and the IAsyncResult is returned, not the delegate's result. Otherwise
        /// DynamicInvoke runs it synchronously and its value is returned. Before the handle exists
        /// the delegate always runs on the calling thread.
        /// </summary>
        public virtual object AvInvoke(Delegate method,params object[] args)
        {
            object returnedValue=null;
            try
            {
                if (this.IsHandleCreated && this.InvokeRequired)
                    returnedValue = this.BeginInvoke(method, args);
                else
                    returnedValue=method.DynamicInvoke(args);
            }
            catch(Exception ex)
            {
                // DynamicInvoke wraps the delegate's exception, so the inner one is logged unless
                // it is an ArgumentException. Errors with no inner exception are swallowed too,
                // and the method then returns null.
                if (ex.InnerException!=null && !(ex.InnerException is ArgumentException))
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            return returnedValue;

        }


        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch(keyData)
            {
                // keyData carries modifier bits, so only F1 without Shift, Ctrl or Alt matches;
                // returning true marks the key as handled.
                case Keys.F1:
                    Client.MainMdiContainer.hlavniOknoAplikace.UkazHelp();
                    return true;
                default:
                    return base.ProcessDialogKey (keyData);
            }
        }

        public void NastavCtrlUzProselRekurzivnimUvolnovanimPameti()
        {
			this.ctrlUzProselRekurzivnimUvolnovanimPameti = true;
        }

		/// <summary>
		/// Vyžaduje se proměnná návrháře
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AvForm()
		{
			InitializeComponent();
            System.Drawing.Icon ico=null;
            try
            {
                // Runs after InitializeComponent, so the main icon replaces the resource icon. If
                // it is null or the lookup throws, the resource icon stays, and a thrown error is
                // logged.
                ico = HlavniTrida.Instance.GetMainIcon;
                if (ico != null)
                    this.Icon = ico;
            }
            catch (System.Exception err)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(err, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
            }

            CYVETO.CYVETOFramework.UserFunction.ZvetseniFontuEnum zvetseni = CYVETO.CYVETOFramework.UserFunction.GetZvetseniFontu();
            if (zvetseni != CYVETO.CYVETOFramework.UserFunction.ZvetseniFontuEnum.BezZvetseni)
            {
                // Scaling is switched off before the font is set, so the font change does not turn
                // into automatic rescaling of the layout.
                AutoScaleMode = AutoScaleMode.None;
                Font = new Font("Microsoft Sans Serif", 11, System.Drawing.GraphicsUnit.Pixel);
            }
		}
		/// <summary>
		/// Vyčistí všechny používané prostředky.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vygenerovaný kód návrháře
		/// <summary>
		/// Vyžadovaná podpora návrháře - neupravujte
		/// obsah této metody v editoru kódu.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AvForm));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "AvForm";
		}
		#endregion

		internal class FormDesigner: System.Windows.Forms.Design.ControlDesigner
		{
			public override void Initialize(System.ComponentModel.IComponent comp)
			{
				base.Initialize(comp);
			}
		}
	}
}
