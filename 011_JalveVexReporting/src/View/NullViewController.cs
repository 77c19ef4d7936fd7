namespace JalveVex.Reporting.View
{
	using System;
	using System.Drawing;
	using JalveVex.Basics.Drawing;
	using JalveVex.Reporting.DOM;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// Placeholder view used when there is no report. It paints a message and gives neutral answers
	/// to every query.
	/// </summary>
	internal class NullViewController : ViewController
	{
    private Size clientSize;

		public NullViewController() : base(null)
		{
		}

    public override void Paint(Graphics g)
    {
      StringFormat format = new StringFormat();
      format.Alignment = StringAlignment.Center;
      format.LineAlignment = StringAlignment.Center;
      // The message is centred within a rectangle that starts at the origin and has the current
      // client size.
      g.DrawString( "Žádná sestava", new Font("Arial", 12), SystemBrushes.ActiveCaptionText, new Rectangle(new Point(0,0), ClientSize), format );
    }

    public override Size ClientSize
    {
      get
      {
        return clientSize;
      }
      set
      {
        if (clientSize != value)
        {
          clientSize = value;
          // Repaints only on a real change, so setting the same size again does not trigger
          // another redraw.
          Invalidate();
        }
      }
    }
    public override ViewController Clone()
    {
      // No state is carried over, so the copy's ClientSize is Size.Empty until it is set.
      return new NullViewController();
    }

		public override int GetHashCode()
		{
			// Every instance equals every other one, so a constant hash keeps this consistent with
			// Equals.
			return 0;
		}

		public override bool Equals(object o)
		{
			return o is NullViewController;
		}


		public override void PanView(float dx, float dy)
		{
      
		}
    #region Nastavní a převody
    /// <summary>
    /// Převod bodu ze souřadic dokumentu do souřadic obrazovky
    /// </summary>
    /// <param name="point">Bod v souřadnicích dokumentu</param>
    /// <returns>Bod v souřadných okna</returns>
    public override Vector PointToScreen(Vector point)
    {
      // Every document point maps to the origin.
      return new Vector(0,0);
    }

    /// <summary>
    /// Převod souřadnic objektu na souřadnice obrazovky
    /// </summary>
    /// <param name="control">Objekt v souřadných dokumentu</param>
    /// <returns>Rect objektu v souřadných okna</returns>
    public override VectorRect ObjectBounds2Screen(ReportControl control)
    {
      // Unlike the other members, this one throws instead of returning a neutral value, so callers
      // must not ask this view for object bounds.
      throw new NotSupportedException("Operation is not supported by NullViewController");
    }

    /// <summary>
    /// Najde objekt, na daném místě
    /// </summary>
    /// <param name="point">Bod v souřadných okna</param>
    /// <returns>Objekt v místě bodu</returns>
    public override ReportControl GetObjectAt(Point point)
    {
      // No object is found at any point, so hit testing always returns null.
      return null;
    }

    /// <summary>
    /// Zjistí, zda je objekt částečně viditelný daném místě
    /// </summary>
    /// <param name="control">Kontrolovaný objekt</param>
    /// <returns>Objekt je viditelný</returns>
    public override bool IsVisible(ReportControl control)
    {
      return false;
    }

    /// <summary>
    /// Zajistí viditelnost objektu s případným nastavením pozice
    /// </summary>
    /// <param name="control">Kontrolovaný objekt</param>
    /// <param name="alignTop">Zda se má objekt umístit na okraj</param>
    public override void EnsureVisible(ReportControl control, bool alignTop)
    {
      
    }


    #endregion
    #region Práce s scroll bary
    /// <summary>
    /// Both scroll bars are inactive and report zero for every metric. Their position setters
    /// ignore the value.
    /// </summary>
    public override bool HScrollBarActive
    {
      get
      {
        return false;
      }
    }

    public override float HScrollBarMaximum
    {
      get
      {
        return 0;
      }
    }

    public override float HScrollBarLarge
    {
      get
      {
        return 0;
      }
    }

    public override float HScrollBarSmall
    {
      get
      {
        return 0;
      }
    }

    public override float HScrollBarPosition
    {
      get
      {
        return 0;
      }
      set
      {
        
      }
    }

    public override bool VScrollBarActive
    {
      get
      {
        return false;
      }
    }

    public override float VScrollBarMaximum
    {
      get
      {
        return 0;
      }
    }

    public override float VScrollBarLarge
    {
      get
      {
        return 0;
      }
    }

    public override float VScrollBarSmall
    {
      get
      {
        return 0;
      }
    }

    public override float VScrollBarPosition
    {
      get
      {
        return 0;
      }
      set
      {
      }
    }

    /// <summary>
    /// Always page 0, and setting another page has no effect.
    /// </summary>
    public override int PageNumber
    {
      get
      {
        return 0;
      }
      set
      {
      }
    }
    #endregion
    #region Práce se zoomem
    /// <summary>
    /// Změní zoom
    /// </summary>
    /// <param name="center">Střed zoomu v souřadnicích okna</param>
    /// <param name="scale">Škálovací faktor. Měly by být povolen povolit menší než 1  = zmenšení a větší to zválečnení</param>
    public override void ChangeZoom(Point center, float scale)
    {
      
    }

    /// <summary>
    /// Zoom okna
    /// </summary>
    /// <param name="rect">Těleso okna do kterého se má zoomovat v souřadnicích okna</param>
    public override void ZoomWindow(Rectangle rect)
    {
      
    }

    public override Zoom Zoom
    {
      get
      {
        // The setter ignores its value, so reading Zoom after setting it still yields whole-page
        // mode.
        return new Zoom(ZoomMode.WholePage);
      }
      set
      {
        
      }
    }
    /// <summary>
    /// Zvětší zoom
    /// </summary>
    /// <param name="center">Střed zoomu v souřadnicích okna</param>
    public override void ZoomIn(Point center)
    {
      
    }

    /// <summary>
    /// Zmenší zoom
    /// </summary>
    /// <param name="center">Střed zoomu v souřadnicích okna</param>
    public override void ZoomOut(Point center)
    {
      
    }

    #endregion
    #region Ovládací tlačítka
    /// <summary>
    /// Paging, zooming and the mouse wheel do nothing in this view.
    /// </summary>
    public override void PageDown()
    {
    }

    public override void PageUp()
    {
    }

    public override void PageHome()
    {
    }

    public override void PageEnd()
    {
    }
    #endregion
    #region Zpracování událostí
    public override void MouseWheel(bool upDownFlag)
    {
    }
    #endregion
	}

}
