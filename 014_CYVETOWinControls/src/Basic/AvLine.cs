using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
	/// <summary>
	/// Horizontal separator line whose height is forced to the line thickness.
	/// </summary>
	public class AvLine : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		bool av3Defect = true;
		public AvLine()
		{
			InitializeComponent();
			// Force the initial height to the computed line height.
			this.Height = hheight;
		}
		public bool Av3Defect
		{
			get{return this.av3Defect;}
			// Reassigning the thickness recomputes the forced height for the new mode.
			set{this.av3Defect = value;this.TloustkaCary = TloustkaCary;}
		}

		/// <summary>
		/// Pojmenovane tloustky cary (pro TloustkaCary).
		/// </summary>
		public static class TypLinky
		{
			public const int Tenka = 1;
		}

		private int tloustkaCary = TypLinky.Tenka;
		public int TloustkaCary
		{
			get{return tloustkaCary;}
			set 
			{
				tloustkaCary = value;
				// In Av3Defect mode the control is one pixel taller than the line, e.g. thickness
				// 2 gives height 3.
				if (Av3Defect)
					hheight = tloustkaCary +1;
				else
					hheight = tloustkaCary;
				this.Height = hheight;
			}
		}

		protected override void OnPaint(PaintEventArgs e) 
		{
			base.OnPaint(e);
			System.Drawing.Pen pen= new Pen(this.ForeColor, TloustkaCary);
			// Draws along the middle of the pen width; e.g. thickness 3 draws at y = 1 so the line
			// spans rows 0 to 2.
			e.Graphics.DrawLine(pen,0,TloustkaCary/2,this.Width,TloustkaCary/2);
		}





		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		[DefaultValue (false)]
		public new bool TabStop
		{
			get{return false;}
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Enabled = false;
			this.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.Name = "AvLine";
			this.Size = new System.Drawing.Size(320, 40);
			this.SizeChanged += new System.EventHandler(this.AvLine_SizeChanged);
		}
		#endregion

		int hheight = 1;
		private void AvLine_SizeChanged(object sender, System.EventArgs e)
		{
			// Any resize snaps the height back to the computed value, so only the width can be
			// changed.
			this.Height =hheight;
		}

	}
}
