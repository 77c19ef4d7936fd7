/*
 * Animates a band of moving colour. MovingGradient holds two LongGradient strips side by side and
 * shifts the first one right by 4 pixels on each DispatcherTimer tick, then puts the second strip
 * back directly after it, so together they always cover the control. LongGradient only paints one
 * strip with two linear gradients. Nothing here starts timer1, so the animation runs only once a
 * caller starts that public timer.
 */
namespace CYVETO.WinControls.Custom
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Windows.Threading;

	public class MovingGradient : System.Windows.Forms.UserControl
	{
		private LongGradient longGradient1;
		private LongGradient longGradient2;
		public DispatcherTimer timer1;

		/// <X>
		/// Required designer variable.
		/// </X>
		private Container components = null;

		public MovingGradient()
		{
			this.InitializeComponent();

			// The handler ignores its arguments, so calling it with nulls sizes both strips to the
			// control before the first real resize.
			this.MovingGradient_SizeChanged(null, null);

			this.longGradient1.Location = new Point(0,0);

			if (components == null)
				components = new Container();
			timer1 = new DispatcherTimer();
			this.timer1.Tick+= new EventHandler(this.Tick);		
		}


		/// <X>
		/// Clean up any resources being used.
		/// </X>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (this.timer1 != null)
				{
					// The timer is stopped and its handler removed before the field is cleared, so
					// no Tick runs against a disposed control.
					this.timer1.Stop();
					this.timer1.Tick -= this.Tick;
					this.timer1 = null;
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <X>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </X>
		private void InitializeComponent()
		{
			this.longGradient1 = new LongGradient();
			this.longGradient2 = new LongGradient();
			this.SuspendLayout();
			// 
			// longGradient1
			// 
			this.longGradient1.Name = "longGradient1";
			this.longGradient1.Size = new System.Drawing.Size(208, 24);
			this.longGradient1.TabIndex = 0;
			// 
			// longGradient2
			// 
			this.longGradient2.Location = new System.Drawing.Point(192, 0);
			this.longGradient2.Name = "longGradient2";
			this.longGradient2.Size = new System.Drawing.Size(168, 24);
			this.longGradient2.TabIndex = 1;
			// 
			// MovingGradient
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.longGradient2,
																		  this.longGradient1});
			this.Name = "MovingGradient";
			this.Size = new System.Drawing.Size(416, 24);
			this.SizeChanged += new System.EventHandler(this.MovingGradient_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void MovingGradient_SizeChanged(object sender, System.EventArgs e)
		{
			this.longGradient1.Height = this.Height;
			// Each strip is one pixel wider than the control, so no gap shows where the two strips
			// meet.
			this.longGradient1.Width = this.Width + 1;

			this.longGradient2.Height = this.Height;
			this.longGradient2.Width = this.Width+1;

			// The first strip stays between -Width and 0, so the two strips joined together always
			// span the whole visible area.
			this.longGradient2.Location = new Point(this.longGradient1.Location.X + this.longGradient1.Width, 0);

		}

		private void Tick(object sender, EventArgs e)
		{
			try
			{
				// The strips only move while the hosting form is almost fully opaque. Before the
				// control is on a form, nothing moves.
				if (this.FindForm() != null)
					if (this.FindForm().Opacity>0.99)
				{
					this.longGradient1.Location = new Point(this.longGradient1.Location.X + 4, this.longGradient1.Location.Y);
					// Example with a width of 416: the first tick moves X from 0 to 4, which jumps
					// it back to -416. From there it takes 104 ticks of 4 pixels to reach 0, and
					// then it wraps again.
					if(this.longGradient1.Location.X >= 0)
						this.longGradient1.Location = new Point(-this.Width, this.longGradient1.Location.Y);

					MovingGradient_SizeChanged(null, null);
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
				// A thread abort raised inside the tick is handed to ResetAbort, and any other
				// exception is swallowed, so a failed tick never leaves the handler.
				CYVETO.Sys.SharedFramework.ResetAbort();
			}
			catch {}
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			try
			{
				base.WndProc (ref m);
			}
			catch (System.Threading.ThreadAbortException)
			{
				CYVETO.Sys.SharedFramework.ResetAbort();
			}
		}
	}
	internal class LongGradient : System.Windows.Forms.UserControl
	{
		private SolidBrush white;
		/// <X>
		/// Required designer variable.
		/// </X>
		private System.ComponentModel.Container components = null;

		public LongGradient()
		{
			InitializeComponent();
			white = new SolidBrush (Color.White);
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			try
			{
				base.WndProc (ref m);
			}
			catch (System.Threading.ThreadAbortException)
			{
				CYVETO.Sys.SharedFramework.ResetAbort();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				e.Graphics.FillRectangle (white, e.ClipRectangle);
				int x1 = 0;
				int y1 = 0;
				int x2 = this.Width;
				int y2 = this.Height;
				// Each half of the strip is filled with a brush whose rectangle is the other half.
				// Gradient brushes repeat outside their own rectangle.
				Rectangle area = new Rectangle (x1, y1, x2/2, y2);
				LinearGradientBrush lgb = new LinearGradientBrush (area, SystemColors.Desktop, Color.White, 0f);
				area = new Rectangle (x2/2+1, y1, x2/2-1, y2);
				e.Graphics.FillRectangle (lgb, area);

				Rectangle area2 = new Rectangle (x2/2, y1, x2/2+1, y2);
				LinearGradientBrush lgb2 = new LinearGradientBrush (area2, SystemColors.Desktop, Color.White, 180);
				area2 = new Rectangle (x1+1, y1, x2/2, y2);
				e.Graphics.FillRectangle (lgb2, area2);
			}
			catch (System.Threading.ThreadAbortException)
			{
				CYVETO.Sys.SharedFramework.ResetAbort();
			}
			catch {}
		}
		/// <X>
		/// Clean up any resources being used.
		/// </X>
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

		#region Component Designer generated code
		/// <X>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </X>
		private void InitializeComponent()
		{
			this.Name = "MovingColors";
			this.Size = new System.Drawing.Size(224, 24);
		}
		#endregion

	}
}
