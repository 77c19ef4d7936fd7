/*
 * Combo drop-down button built on AvButton with two ways of painting. OnPaint uses the blue,
 * rounded-corner painting when BlueStyle is set and the client visual style is x2003, and
 * otherwise the classic ControlPaint combo button. The mouse handlers set state, which picks the
 * XP colours, and drop, which picks the pushed classic look, then repaint. AvArrow is the same
 * button with BlueStyle off, so it never paints in the blue XP style.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CYVETO.CYVETOFramework;
using System.Drawing.Drawing2D;

namespace CYVETO.WinControls.Basic
{
	public class AvXPComboButton : AvButton
	{

		#region initializace promennych

		//stav buttonu - v XP stylu
		public enum States 
		{ 
			Normal = 0, 
			MouseOver = 1, 
			Pushed = 2 
		};  

		/// <summary>
		/// Picks the XP gradient colours. The mouse handlers set it.
		/// </summary>
		private AvXPComboButton.States state = States.Normal;
		/// <summary>
		/// True from mouse-down until mouse-up. The classic painting draws the button pressed while
		/// it is true.
		/// </summary>
		private bool drop;
		private bool blueStyle = true;

		#endregion

		#region inicializace komponenty
		public AvXPComboButton()
		{
			this.TabStop = false;
		}
		#endregion

		
		#region public funkce
		/// <summary>
		/// Hidden from the designer and from serialization, because both painting paths overwrite
		/// Text themselves.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string Text
		{
			get{return base.Text;}
			set{base.Text = value;}
		}
		protected override bool NeovlivnovatFlatStyle 
		{ 
			get { return true; } 
		}
		public bool BlueStyle
		{
			set{blueStyle = value;}
			get{return blueStyle;}
		}
	
		#region OnPaint
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
		{
			if (BlueStyle && Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.x2003)
			{
				OnPaintXP(pevent);
			}
			else
			{
				OnPaint2000(pevent);
			}
		}
		
		protected void baseOnPaint (System.Windows.Forms.PaintEventArgs pevent)
		{
			base.OnPaint (pevent);
		}

		/// <summary>
		/// When an x2003 client reaches this path (BlueStyle off), the button switches to system
		/// style and shows a glyph. If the system swaps "Wingdings 3" for another font, Comic Sans
		/// with "v" is used instead.
		/// </summary>
		protected virtual void OnPaint2000 (System.Windows.Forms.PaintEventArgs e)
		{
						// vsechno jsou ComboButton, akorat ho upraavej :)
			if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.x2003)
			{
				this.FlatStyle = FlatStyle.System;
				this.FlatStyle = FlatStyle.System;
				Text = "v";
				System.Drawing.Font f = new Font ("Wingdings 3",6);
				if (f.Name != "Wingdings 3")
					f = new Font ("Comic Sans MS",12);
				else
					Text = "q";
				this.Font = f;
			}
			
			Graphics g = e.Graphics;
			switch(FlatStyle) 
			{
				// Flat and Popup paint the same way: a flat button when idle and a pushed button
				// while drop is set. A disabled button is always drawn inactive.
				case FlatStyle.Flat:
					if(this.Enabled) 
						ControlPaint.DrawComboButton(g, e.ClipRectangle, drop? ButtonState.Pushed: ButtonState.Flat);
					else
						ControlPaint.DrawComboButton(g, e.ClipRectangle, ButtonState.Inactive);
					break;

				case FlatStyle.Popup:
					if(this.Enabled) 
						ControlPaint.DrawComboButton(g, e.ClipRectangle, drop? ButtonState.Pushed: ButtonState.Flat);
					else
						ControlPaint.DrawComboButton(g, e.ClipRectangle, ButtonState.Inactive);
					break;

				default:
					if(this.Enabled) 
						ControlPaint.DrawComboButton(g, e.ClipRectangle, drop? ButtonState.Pushed: ButtonState.Normal);
					else
						ControlPaint.DrawComboButton(g, e.ClipRectangle, ButtonState.Inactive);
					break;
			}
		}

		#region OnPaintXP
		protected virtual void OnPaintXP(System.Windows.Forms.PaintEventArgs pevent)
		{
			if (FlatStyle != FlatStyle.Standard)
			{
				FlatStyle = FlatStyle.Standard;
			}
			if (Text != "")
				Text ="";

			#region velikost
			// Rounds the width down to an even number, e.g. 17 → 16. When the button is not docked
			// it also resizes itself to a square of that size, which happens during painting.
			int pomSize =((this.Width/2))*2;
			if (this.Dock == DockStyle.None)
				this.Size = new Size (pomSize, pomSize);
			#endregion
			
			Color borderOuter = Color.FromArgb(127,157,185);
			Color borderOuterLight = Color.FromArgb(209,224,252);
			Color borderInnerDark = Color.FromArgb(177,203,250);
			Color inner = Color.FromArgb(77,97,133);

			if (this.Enabled)
			{
				// Hover and press both move the light colour into the inner end of the gradient
				// and bring in a new light tone. Disabled buttons use greys instead.
				if (state == States.MouseOver)
				{
					borderInnerDark = borderOuterLight;
					borderOuterLight = Color.FromArgb(238,252,255);
				}
				
				if (state == States.Pushed)
				{
					borderInnerDark = borderOuterLight;
					borderOuterLight = Color.FromArgb(110,142,241);
				}
			}
			else
			{
				inner = Color.FromArgb(201,201,194);
				borderOuter = Color.FromArgb(201,201,194);
				borderInnerDark = Color.FromArgb(238,238,238);
				borderOuterLight = Color.FromArgb(245,245,245);
			}
			

			#region tvar - zkosene rohy
			int pomWidth = this.Width;
			int pomHeight = this.Height;

			// Outline that cuts one pixel from each corner. The Region built from it clips the
			// control, so the corners show whatever is behind the button.
			Point[] pomBorders = 
				{
					new Point (1, 0), new Point (pomWidth-1, 0)
					,new Point (pomWidth-1, 1), new Point (pomWidth, 1)
					,new Point (pomWidth, pomHeight-1), new Point (pomWidth-1, pomHeight-1)
					,new Point (pomWidth-1, pomHeight), new Point (1, pomHeight)
					,new Point (1, pomHeight-1), new Point (0, pomHeight-1)
					,new Point (0, 1), new Point (1, 1)
				};
			#endregion	

			GraphicsPath gp = new GraphicsPath();
			gp.AddLines(pomBorders);
			this.Region = new Region(gp);
						
			LinearGradientBrush gradientBrush = new LinearGradientBrush(new Point(0, 0), new Point(this.Width, this.Height), borderOuterLight, borderInnerDark);
			//vypln vnitrku
			pevent.Graphics.FillRectangle(gradientBrush, pevent.ClipRectangle);
			
			
			//obrys
			pevent.Graphics.DrawRectangle(new Pen(borderOuter),
				pevent.ClipRectangle.X, pevent.ClipRectangle.Y,
				pevent.ClipRectangle.Width-1, pevent.ClipRectangle.Height-1);
			
			//vnitrek
			OnPaintXPZnak(pevent, inner);
					
		}
		#endregion

		/// <summary>
		/// Draws the chevron in the middle of the button. The vertical shift and the pen width both
		/// come from the width. Example: at 16×16 the points are (4,6), (8,10), (12,6) with a 2 px
		/// pen.
		/// </summary>
		protected virtual void OnPaintXPZnak (System.Windows.Forms.PaintEventArgs pevent, Color barvaZnaku)
		{
			int pomWidth2 = this.Width/2;
			int pomWidth4 = this.Width/4;
			int pomHeight2 = this.Height/2;
			int pomHeight4 = this.Height/4;
			int pomHeight8 = this.Width/8; //pro XP vzhled trochu niz
			//vnitrek - obrys
			Point[] pomSipka = 
				{
					new Point (pomWidth4 ,pomHeight4+pomHeight8), 
					new Point (pomWidth2 ,pomHeight2+pomHeight8)
					,new Point (pomWidth2+pomWidth4 ,pomHeight4+pomHeight8)
				};                   
			Pen pen = new Pen(barvaZnaku);
			pen.Width = this.Width/8;                
			pevent.Graphics.DrawLines(pen,pomSipka);
		}

		/// <summary>
		/// Invalidate followed by Update repaints the pressed look at once, before the base handler
		/// raises MouseDown.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			state=States.Pushed;
			drop = true;
			Invalidate();
			Update();
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// drop is still true after this control's own mouse-down, so PerformClick runs only
			// for a mouse-up that had no matching mouse-down here.
			if (!drop) 
				this.PerformClick();
			state=States.Normal;
			drop = false;
			Invalidate();
			Update();
			base.OnMouseUp (e);
		}

		protected override void OnMouseEnter(System.EventArgs e)
		{
			//pokud je kurzor uvnitr button se zmeni ikonka ...
			state=States.MouseOver;
			Invalidate();			
			base.OnMouseEnter (e);
		}

		protected override void OnMouseLeave(System.EventArgs e)
		{
			state=States.Normal;
			Invalidate();
			base.OnMouseLeave (e);
		}

		#endregion
	}
	#endregion


	#region class AvArrow (sipka pro navigaci)
	public class AvArrow : AvXPComboButton
	{
		public AvArrow()
		{
			BlueStyle = false;
		}
	}
	#endregion
}
