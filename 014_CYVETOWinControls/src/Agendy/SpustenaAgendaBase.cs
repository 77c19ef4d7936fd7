/*
 * Abstract base control for one running agenda's tab. It holds the agenda id, icon name, label and
 * parent agenda id, raises `SelectEvent` with the id on mouse up, and raises `ZavriMe` when closed
 * from the context menu or by a subclass. Two flags, "agenda being built" and "data loading",
 * trigger repaints when they change. Subclasses create `lblPopisek` and supply visuals by
 * overriding `myInitializeComponent`, `RefreshniSiVelikost`, `changeStatusOfButton`, `Selected`
 * and painting.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using Microsoft.Win32;

using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Agendy
{
	/// <summary>
	/// Základní třída spuštěné Agendy. Dědí z třídy user control.
	/// </summary>
	public abstract class SpustenaAgendaBase : UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.Container components = null;

		/// <summary>
		/// Created by the subclass; `Popisek` and `myInitializeComponent` dereference it, so it
		/// must exist before either is used.
		/// </summary>
		protected AvLabel lblPopisek;

		protected bool largeIcon = true;
		
		//aktuální rozmístění tabů
		protected DockStyle zarovnaniSeznamuSpustenychAgend = DockStyle.Left; 

		//příznak, že agenda se má reagovat na MouseUp pouze, pokud se zmáčkne levé tlačítko myši
		protected bool jenNaLeve = false;

		public event StringClickDelegate SelectEvent;

		protected string id;
		protected string picture;
		protected string idNadrizenaAgenda;

		public string ID
		{
			get {return id;}
			set
			{
				id = value;
			}
		}

		protected string Picture
		{
			get {return picture;}
			set
			{
				picture = value;
			}
		}

		protected string Popisek
		{
			get {return lblPopisek.Text;}
			set
			{
				lblPopisek.Text = value;
			}
		}

		public string IDNadrizenaAgenda
		{
			get {return idNadrizenaAgenda;}
			set
			{
				idNadrizenaAgenda = value;
			}
		}

		public bool LargeIcon
		{
			get { return largeIcon; }
			set { largeIcon = value; }
		}

		/// <summary>
		/// Default keeps the width the caller proposes.
		/// </summary>
		public virtual int VratPreferovanouSirku(int standartWidth)
		{
			return standartWidth;
		}


		/// <summary>
		/// The subclass must create `lblPopisek` before calling this. With `createMenu` true, the
		/// context menu gets a single item that closes the agenda. The method ends by refreshing
		/// the size and icon.
		/// </summary>
		protected virtual void myInitializeComponent(bool createMenu)
		{
			lblPopisek.BackColor = Color.Transparent;

			if (createMenu)
			{
				AvContextMenu am = new AvContextMenu(new AvMenuItem[] { new AvMenuItem("&Zavřít agendu", new EventHandler(zavritAgenduE)) });

				this.ContextMenuStrip = am;				
			}

			RefreshniSiVelikost();
		}

		#region odstraneni
		/// <summary>
		/// Always false, so every guard on it in this class and its subclasses falls through.
		/// </summary>
		public bool OdstranSiObjektyVolano
		{
			get
			{
				return false;
			}
		}

		#endregion //odstraněni

		#region zavreni agendy
		private EventHandler zavritMeEvent;

		/// <summary>
		/// Same lock-free compare-and-swap add and remove as a field-like event, retrying when
		/// another thread changed the list in between.
		/// </summary>
		public event EventHandler ZavriMe
		{
			add
			{
				EventHandler firstHandler, assumedFirstHandler;

				do
				{
					assumedFirstHandler = zavritMeEvent;
					EventHandler newHandler = (EventHandler)Delegate.Combine(assumedFirstHandler, value);
					firstHandler = System.Threading.Interlocked.CompareExchange(ref zavritMeEvent, newHandler, assumedFirstHandler);
				}
				while (firstHandler != assumedFirstHandler);
			}
			remove
			{
				EventHandler firstHandler, assumedFirstHandler;

				do
				{
					assumedFirstHandler = zavritMeEvent;
					EventHandler newHandler = (EventHandler)Delegate.Remove(assumedFirstHandler, value);
					firstHandler = System.Threading.Interlocked.CompareExchange(ref zavritMeEvent, newHandler, assumedFirstHandler);
				}
				while (firstHandler != assumedFirstHandler);
			}
		}

		/// <summary>
		/// Handlers receive the agenda id string as sender, not the control.
		/// </summary>
		protected void zavritAgendu()
		{
			if (zavritMeEvent != null)
				zavritMeEvent(id, new EventArgs());
		}

		private void zavritAgenduE(object sender, EventArgs e)
		{
			zavritAgendu();
		}
		#endregion

		protected bool selected = false;
		public virtual bool Selected
		{
			get
			{
				return selected;
			}
			set
			{
				selected = value;
			}
		}


		public virtual void SetFocusNaCudl()
		{
			//NEDELAT NIC
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only stores the side where the list of running agendas is docked.
		/// </summary>
		public void NastavSmerGradientu(DockStyle zarovnaniSeznamuSpustenychAgend)
		{
			this.zarovnaniSeznamuSpustenychAgend = zarovnaniSeznamuSpustenychAgend;
		}

		protected void SpustenaAgenda_SizeChanged(object sender, System.EventArgs e)
		{
			RefreshniSiVelikost();
		}

		public virtual void RefreshniSiVelikost()
		{
		}

		/// <summary>
		/// With `jenNaLeve` false any mouse button selects; with it true only the left button does.
		/// </summary>
		protected void object_MouseUp(object sender, MouseEventArgs e)
		{
			if ( !jenNaLeve || e.Button == MouseButtons.Left)
				if (SelectEvent != null)
					SelectEvent(ID);	
		}

		protected void SpustenaAgenda_MouseEnter(object sender, System.EventArgs e)
		{
			changeStatusOfButton(true);
		}

		protected void SpustenaAgenda_MouseLeave(object sender, System.EventArgs e)
		{
			changeStatusOfButton(false);
		}

		protected virtual void changeStatusOfButton(bool up)
		{

		}

		#region probihaSestaveniNeboNacitaniDat

		/// <summary>
		/// Starts true, so a new agenda counts as under construction until
		/// `NastavProbihaSestaveniAgendy(false)` is called.
		/// </summary>
		protected bool probihaSestaveniAgendy = true;
		protected bool probihaNacitaniDat = false;

		/// <summary>
		/// Repaints only on a real change, and skips the repaint while data loading is flagged.
		/// </summary>
		public virtual void NastavProbihaSestaveniAgendy(bool probiha)
		{
			if (OdstranSiObjektyVolano)
				return;

			if( probihaSestaveniAgendy != probiha )
			{
				probihaSestaveniAgendy = probiha;

				if (!probihaNacitaniDat)
					this.Refresh();
			}
		}

		/// <summary>
		/// Every actual change of the loading flag forces a synchronous repaint.
		/// </summary>
		public virtual void NastavProbihaNacitaniDat(bool probihaNacitaniDat)
		{
			if (OdstranSiObjektyVolano)
				return;

			if (this.probihaNacitaniDat != probihaNacitaniDat)
			{
				this.probihaNacitaniDat = probihaNacitaniDat;

				this.Refresh();
			}
		}

		#endregion
	}
}
