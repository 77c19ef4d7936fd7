/*
 * Draws a round analog clock whose hour and minute hands are filled triangles, with an optional
 * second hand. PrepocitejVelikost fills two lookup tables of pixel offsets from the centre, one
 * with 60 steps and one with 720 steps, and sets the size of the dial markers; it runs in the
 * constructor and again on every resize. OnPaint reads DateTime.Now and turns hours, minutes and
 * seconds into indexes into those tables. The DispatcherTimer only calls Refresh; it ticks every
 * second or every minute and runs only after Start is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Drawing.Drawing2D;

namespace CYVETO.WinControls.Basic
{
	public class AnalogClock : System.Windows.Forms.UserControl
	{
		#region diz
		/// <summary>
		/// Repaint timer. It is created in the constructor but stays stopped until Start runs.
		/// </summary>
		private DispatcherTimer timerMin;
		
		/// <summary>
		/// Set by Start when the first interval was shortened to end on a whole minute. The first
		/// tick clears it and restores the normal interval.
		/// </summary>
		private bool nastavPriTicku60000 = false;
		#region public properties
		private bool showSeconds = false;
		private bool outline = false;
		
		private Color barvaSmooth = Color.FromArgb(64,Color.SteelBlue);
		private Color barvaOd = Color.SteelBlue;
		private Color barvaDo = Color.SteelBlue;
		private LinearGradientMode smerGradientu = LinearGradientMode.ForwardDiagonal;
		private bool povolitGradient = true;

		private bool auktualizujMinutovkuPoVterine = false;
		
		/// <summary>
		/// Hand lengths as fractions of the dial radius. vzdalTriangl places the two base corners
		/// of each hand close to the centre.
		/// </summary>
		private double vzdalSec = 0.9;
		private double vzdalMin = 0.88;
		private double vzdalHod = 0.72;
		private double vzdalTriangl = 0.09;

		/// <summary>
		/// Half of each hand's base width, counted in table steps on either side of the tip index.
		/// For the hour hand, 100 steps of 0.5° give ±50°. The minute hand uses sirkaMin in the
		/// 60-step table, or sirkaMin*13 in the 720-step table.
		/// </summary>
		private int sirkaHod = 100;
		private int sirkaMin = 5;
		private int sirkaSec = 2;

		/// <summary>
		/// Sizes of the dial markers in pixels: the 12 o'clock mark, the 3/6/9 marks, other
		/// five-minute marks and the single-minute marks. PrepocitejVelikost replaces these
		/// defaults.
		/// </summary>
		private int size12 = 8;
		private int size34 = 6;
		private int size5 = 4;
		private int sizeOther = 2;

		/// <summary>
		/// Centre of the control, recomputed on each paint.
		/// </summary>
		private int x = 0;
		private int y = 0;
		private double uhel = 0;

		#endregion

		private System.ComponentModel.Container components = null;

		private DateTime casAkt;
		private int indexSpicky;
		private int indexLeveZakladny;
		private int indexPraveZakladny;
		private Pen penOutline;
		private Pen penSmooth;
		private Brush brObjects;

		/// <summary>
		/// Reused polygon for every hand: [0] centre, [1] left base, [2] tip, [3] right base. Only
		/// [1]..[3] are rewritten for the second and third hand.
		/// </summary>
		private Point[] sour = new Point[4];

		/// <summary>
		/// X/Y pixel offsets from the centre. souradniceKruznice has 60 entries at 6° apart and
		/// serves the dial, the minute hand without per-second updates and the second hand.
		/// souradniceRucicky has 720 entries at 0.5° apart and serves the hour hand and the smooth
		/// minute hand.
		/// </summary>
		private int[,] souradniceKruznice;
		private int[,] souradniceRucicky;
		#endregion diz

		public AnalogClock()
		{
			// Setting BarvaHodinOd builds the pens and the brush that OnPaint needs.
			// PrepocitejVelikost has to run first so the tables exist before any paint.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.White;

			PrepocitejVelikost();

			BarvaHodinOd = barvaOd; //vyvola pepocitat barvu objektu

			if (components == null)
                components = new System.ComponentModel.Container();
 
			timerMin = new DispatcherTimer ();
			timerMin.Tick += new EventHandler (timerMin_Tick);

			this.Resize += new EventHandler(AnalogClock_Resize);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (timerMin != null)
				{
					timerMin.Tick -= new EventHandler (timerMin_Tick);
					timerMin.Stop();
					timerMin = null;
				}

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Stops the timer before changing its interval. In minute mode the first interval is
		/// shortened so the hands jump exactly when the minute changes. Example: started at
		/// hh:mm:15, the first tick comes after 45 s, and later ticks every 60 s.
		/// </summary>
		public void Start ()
		{
			timerMin.Stop (); //ostatne by to neslo
			nastavInterval ();
			if (timerMin.Interval.TotalSeconds == 60)
			{
				timerMin.Interval = new System.TimeSpan (0, 0, 0, (60 - DateTime.Now.Second));
				// Tells the next tick to restore the regular interval; without it the clock would
				// keep ticking at the shortened first interval.
				nastavPriTicku60000 = true;
			}
			timerMin.Start ();
		}
		public void Stop ()
		{
			timerMin.Stop ();
		}
		public bool ShowSeconds
		{
			get {return this.showSeconds; }
			set 
			{ 
				this.showSeconds = value;
				nastavInterval ();
			}
		}
		/// <summary>
		/// Ticks every second if either the second hand or per-second minute updates are on;
		/// otherwise ticks every 60 s. Called from the two setters, so toggling either option while
		/// running changes the tick rate immediately.
		/// </summary>
		private void nastavInterval ()
		{
			if (!this.showSeconds && !auktualizujMinutovkuPoVterine)
				timerMin.Interval = new TimeSpan (0, 0, 0, 60);
			else
				timerMin.Interval = new TimeSpan (0, 0, 0, 1);
		}
		public bool Outline
		{
			get {return this.outline; }
			set 
			{ 
				this.outline = value;
			}
		}
		/// <summary>
		/// Rebuilds the 25%-alpha (64/255) smoothing colour, the 2 px outline pen, the 1 px
		/// smoothing pen and the fill brush. Any colour or gradient change only becomes visible
		/// after a call that rebuilds the brush.
		/// </summary>
		public Color BarvaHodinOd
		{
			get {return this.barvaOd; }
			set 
			{ 
				this.barvaOd = value;
				this.barvaSmooth = Color.FromArgb(64, this.barvaOd);
				
				//pen pro outline
				this.penOutline = new Pen (new SolidBrush (this.barvaOd), 2);
				//pen pro smooth
				this.penSmooth = new Pen (new SolidBrush (this.barvaSmooth), 1);

				nastavBrush ();
			}
		}
		public Color BarvaHodinDo
		{
			get {return this.barvaDo; }
			set 
			{ 
				this.barvaDo = value;
				nastavBrush ();
			}
		}
		public LinearGradientMode SmerGradientu
		{
			get {return this.smerGradientu; }
			set { this.smerGradientu = value; }
		}
		public bool PovolitGradient
		{
			get {return this.povolitGradient; }
			set { this.povolitGradient = value; }
		}
		/// <summary>
		/// Makes the shared fill brush for markers and hands: a linear gradient from barvaOd to
		/// barvaDo in smerGradientu direction, or a solid barvaOd. Only the two colour setters and
		/// PrepocitejVelikost call it, so changes to PovolitGradient or SmerGradientu show up after
		/// one of those runs.
		/// </summary>
		private void nastavBrush ()
		{
			if (this.povolitGradient)
				this.brObjects = new LinearGradientBrush (new Rectangle (0,0,this.Height ,this.Width), this.barvaOd, this.barvaDo, this.smerGradientu) ;
			else
				this.brObjects = new SolidBrush (this.barvaOd);
		}
		public bool AktualizovatMinutovkuPoVterine
		{
			get {return auktualizujMinutovkuPoVterine; }
			set { auktualizujMinutovkuPoVterine = value; nastavInterval (); }
		}
	
		/// <summary>
		/// Any exception while drawing is caught and ignored, so the frame can come out partly
		/// drawn.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			try 
			{
			x = this.Width / 2;
			// Clamps the centre to at least 1 px, so a zero-size control still gets valid
			// coordinates.
			if (x<1) x = 1;
			y = this.Height / 2;
			if (y<1) y = 1;
			//vykresli kruznici
			for (int i=0;i<60;i++)
			{
				// Index 0 (12 o'clock) gets the largest marker and 15/30/45 the next size. The
				// decimal-string test picks the other multiples of five, e.g. 10, 25, 55. All the
				// rest get the smallest dot.
				if (i == 0)
					e.Graphics.FillRectangle (this.brObjects, x + souradniceKruznice[i,0]-(size12/2),y + souradniceKruznice[i,1]-(size12/2), size12, size12);
				else if (i !=15 && i !=30 && i !=45)
				{
					if (i.ToString().EndsWith("0") || i.ToString().EndsWith("5"))
						e.Graphics.FillRectangle (this.brObjects, x + souradniceKruznice[i,0]-(size5/2), y + souradniceKruznice[i,1]-(size5/2), size5, size5);
					else
						e.Graphics.FillRectangle (this.brObjects, x + souradniceKruznice[i,0]-sizeOther/2, y + souradniceKruznice[i,1]-(sizeOther/2), sizeOther, sizeOther);
				}
				else
					e.Graphics.FillRectangle (this.brObjects, x + souradniceKruznice[i,0]-(size34/2), y + souradniceKruznice[i,1]-(size34/2), size34, size34);
			}
			//stred kruznice
			e.Graphics.FillEllipse (this.brObjects, x-2, y-2, 4, 4);

			#region Hodiny
			//"Hodiny" - odpoved na x=hh
			casAkt = DateTime.Now;
			// Hour-hand index runs over 12 h × 60 min = 720 half-degree steps. Example: 15:30
			// gives 3*60+30 = 210, which is 105° clockwise from 12.
			indexSpicky = casAkt.Hour;
			if (indexSpicky >= 12) indexSpicky-=12;
			indexSpicky = indexSpicky*60 + casAkt.Minute;
			// Base corners sit sirkaHod steps either side of the tip and wrap around the 720-step
			// circle. Example: tip 50 gives left 50-100 = -50, which wraps to 670.
			indexLeveZakladny = indexSpicky-sirkaHod;
			if (indexLeveZakladny<0) indexLeveZakladny = 720+indexLeveZakladny;
			indexPraveZakladny = indexSpicky+sirkaHod;
			if (indexPraveZakladny>719) indexPraveZakladny -=720;
			sour[0] = new Point (x, y);
			sour[1] = new Point (x + Convert.ToInt32(souradniceRucicky[indexLeveZakladny,0]*this.vzdalTriangl), y + Convert.ToInt32(souradniceRucicky[indexLeveZakladny,1]*this.vzdalTriangl));
			sour[2] = new Point (x + Convert.ToInt32(souradniceRucicky[indexSpicky,0]*this.vzdalHod), y + Convert.ToInt32(souradniceRucicky[indexSpicky,1]*this.vzdalHod));
			sour[3] = new Point (x + Convert.ToInt32(souradniceRucicky[indexPraveZakladny,0]*this.vzdalTriangl), y + Convert.ToInt32(souradniceRucicky[indexPraveZakladny,1]*this.vzdalTriangl));
			
			if (outline)
			{
				e.Graphics.DrawLine (this.penOutline, sour[0], sour[1] );
				e.Graphics.DrawLine (this.penOutline, sour[1], sour[2] );
				e.Graphics.DrawLine (this.penOutline, sour[2], sour[3] );
				e.Graphics.DrawLine (this.penOutline, sour[3], sour[0] );
			}
			else
			{
				e.Graphics.FillPolygon (this.brObjects, sour);
				e.Graphics.DrawLine (this.penSmooth, sour[0], sour[1] );
				e.Graphics.DrawLine (this.penSmooth, sour[1], sour[2] );
				e.Graphics.DrawLine (this.penSmooth, sour[2], sour[3] );
				e.Graphics.DrawLine (this.penSmooth, sour[3], sour[0] );
			}
			#endregion

			#region Minutovka
			//"Minutovka" - odpoved na x=mm, x=ss
			if (auktualizujMinutovkuPoVterine)
			{
				// Minute plus seconds, divided by 5, lands in 0..719, so the hand moves in 0.5°
				// steps. Example: mm:ss = 20:30 gives (1200+30)/5 = 246, which is 123°. The base
				// spread of sirkaMin*13 = 65 steps gives ±32.5°.
				indexSpicky = (casAkt.Minute*60 + casAkt.Second)/5;
				indexLeveZakladny = indexSpicky-sirkaMin*13;
				if (indexLeveZakladny<0) indexLeveZakladny = 720+indexLeveZakladny;
				indexPraveZakladny = indexSpicky+sirkaMin*13;
				if (indexPraveZakladny>719) indexPraveZakladny -=720;
				sour[1] = new Point (x + Convert.ToInt32(souradniceRucicky[indexLeveZakladny,0]*vzdalTriangl), y + Convert.ToInt32(souradniceRucicky[indexLeveZakladny,1]*this.vzdalTriangl));
				sour[2] = new Point (x + Convert.ToInt32(souradniceRucicky[indexSpicky,0]*vzdalMin), y + Convert.ToInt32(souradniceRucicky[indexSpicky,1]*this.vzdalMin));
				sour[3] = new Point (x + Convert.ToInt32(souradniceRucicky[indexPraveZakladny,0]*vzdalTriangl), y + Convert.ToInt32(souradniceRucicky[indexPraveZakladny,1]*this.vzdalTriangl));
				
				if (outline)
				{
					e.Graphics.DrawLine (this.penOutline, sour[0], sour[1] );
					e.Graphics.DrawLine (this.penOutline, sour[1], sour[2] );
					e.Graphics.DrawLine (this.penOutline, sour[2], sour[3] );
					e.Graphics.DrawLine (this.penOutline, sour[3], sour[0] );
				}
				else
				{
					e.Graphics.FillPolygon (this.brObjects, sour);
					e.Graphics.DrawLine (this.penSmooth, sour[0], sour[1] );
					e.Graphics.DrawLine (this.penSmooth, sour[1], sour[2] );
					e.Graphics.DrawLine (this.penSmooth, sour[2], sour[3] );
					e.Graphics.DrawLine (this.penSmooth, sour[3], sour[0] );
				}
			}
			else
			{
				// Without per-second updates the minute hand snaps to the 60-step table, with base
				// corners ±sirkaMin minutes (±30°) that wrap modulo 60.
				indexSpicky = casAkt.Minute;
				indexLeveZakladny = indexSpicky-sirkaMin;
				if (indexLeveZakladny<0) indexLeveZakladny = 60+indexLeveZakladny;
				indexPraveZakladny = indexSpicky+sirkaMin;
				if (indexPraveZakladny>59) indexPraveZakladny -=60;
				sour[1] = new Point (x + Convert.ToInt32(souradniceKruznice[indexLeveZakladny,0]*this.vzdalTriangl), y + Convert.ToInt32(souradniceKruznice[indexLeveZakladny,1]*this.vzdalTriangl));
				sour[2] = new Point (x + Convert.ToInt32(souradniceKruznice[indexSpicky,0]*this.vzdalMin), y + Convert.ToInt32(souradniceKruznice[indexSpicky,1]*this.vzdalMin));
				sour[3] = new Point (x + Convert.ToInt32(souradniceKruznice[indexPraveZakladny,0]*this.vzdalTriangl), y + Convert.ToInt32(souradniceKruznice[indexPraveZakladny,1]*this.vzdalTriangl));
				
				if (outline)
				{
					e.Graphics.DrawLine (this.penOutline, sour[0], sour[1] );
					e.Graphics.DrawLine (this.penOutline, sour[1], sour[2] );
					e.Graphics.DrawLine (this.penOutline, sour[2], sour[3] );
					e.Graphics.DrawLine (this.penOutline, sour[3], sour[0] );
				}
				else
				{
					e.Graphics.FillPolygon (this.brObjects, sour);
					e.Graphics.DrawLine (this.penSmooth, sour[0], sour[1] );
					e.Graphics.DrawLine (this.penSmooth, sour[1], sour[2] );
					e.Graphics.DrawLine (this.penSmooth, sour[2], sour[3] );
					e.Graphics.DrawLine (this.penSmooth, sour[3], sour[0] );
				}
			}
			#endregion

			#region Vterinovka
			if (this.showSeconds)
			{
				//"Vterinovka" - odpoved na x=ss
				indexSpicky = casAkt.Second;
				// The second hand uses the 60-step table with a narrow ±sirkaSec (±12°) base.
				indexLeveZakladny = indexSpicky-sirkaSec;
				if (indexLeveZakladny<0) indexLeveZakladny = 60+indexLeveZakladny;
				indexPraveZakladny = indexSpicky+sirkaSec;
				if (indexPraveZakladny>59) indexPraveZakladny -=60;
				sour[1] = new Point (x + Convert.ToInt32(souradniceKruznice[indexLeveZakladny,0]*this.vzdalTriangl), y + Convert.ToInt32(souradniceKruznice[indexLeveZakladny,1]*this.vzdalTriangl));
				sour[2] = new Point (x + Convert.ToInt32(souradniceKruznice[indexSpicky,0]*this.vzdalSec), y + Convert.ToInt32(souradniceKruznice[indexSpicky,1]*this.vzdalSec));
				sour[3] = new Point (x + Convert.ToInt32(souradniceKruznice[indexPraveZakladny,0]*vzdalTriangl), y + Convert.ToInt32(souradniceKruznice[indexPraveZakladny,1]*this.vzdalTriangl));
				
				if (outline)
				{
					e.Graphics.DrawLine (this.penOutline, sour[0], sour[1] );
					e.Graphics.DrawLine (this.penOutline, sour[1], sour[2] );
					e.Graphics.DrawLine (this.penOutline, sour[2], sour[3] );
					e.Graphics.DrawLine (this.penOutline, sour[3], sour[0] );
				}
				else
				{
					e.Graphics.FillPolygon (this.brObjects, sour);
					e.Graphics.DrawLine (this.penSmooth, sour[0], sour[1] );
					e.Graphics.DrawLine (this.penSmooth, sour[1], sour[2] );
					e.Graphics.DrawLine (this.penSmooth, sour[2], sour[3] );
					e.Graphics.DrawLine (this.penSmooth, sour[3], sour[0] );
				}
			}
			#endregion

			}
			catch 
			{}
		}

		/// <summary>
		/// Radius is (size-12)/2 with integer division, so the dial is an ellipse with a 6 px
		/// margin. The angle starts at 270°, which points to 12 o'clock because screen Y grows
		/// downward, and grows clockwise: 6° per step in the 60-step table and 0.5° in the 720-step
		/// table.
		/// </summary>
		public void PrepocitejVelikost ()
		{		
			//kruznice
			souradniceKruznice = new int [60,2];
			souradniceRucicky = new int [720,2];
			for (int i=59;i>=0;i--)
			{
				uhel = ((Math.PI / 180) * ((270) + i*6));
				souradniceKruznice[i,0] = Convert.ToInt32( ((this.Width-12)/2) * Math.Cos(uhel));
				souradniceKruznice[i,1] = Convert.ToInt32( ((this.Height-12)/2) * Math.Sin(uhel));
			}
			//hodiny a minutovka
			for (int i=719;i>=0;i--)
			{
				uhel = ((Math.PI / 180) * ((270) + i*.5));
				souradniceRucicky[i,0] = Convert.ToInt32( ((this.Width-12)/2) * Math.Cos(uhel));
				souradniceRucicky[i,1] = Convert.ToInt32( ((this.Height-12)/2) * Math.Sin(uhel));
			}

			//oprava velikosti
			size12 = System.Math.Min (this.Width, this.Height)/38;
			if (size12 <4) size12 = 4;
			size34 = System.Math.Min (this.Width, this.Height)/50;
			if (size34 <3) size34 = 3;
			size5 = System.Math.Min (this.Width, this.Height)/70;
			if (size5 <2) size5 = 2;
			sizeOther = System.Math.Min (this.Width, this.Height)/100;
			if (sizeOther <1) sizeOther = 1;

			nastavBrush ();
		}
		
		/// <summary>
		/// Rebuilds the tables for the new size, then repaints right away instead of waiting for
		/// the timer.
		/// </summary>
		private void AnalogClock_Resize(object sender, System.EventArgs e)
		{
			PrepocitejVelikost ();
			this.Refresh ();
		}

		/// <summary>
		/// The first tick after a shortened Start interval switches back to the regular interval.
		/// Every tick then repaints from the current clock time.
		/// </summary>
		private void timerMin_Tick(object sender, System.EventArgs e)
		{
			if (nastavPriTicku60000)
			{
				nastavInterval ();
				nastavPriTicku60000 = false;
			}
			this.Refresh ();
		}

	}
}
