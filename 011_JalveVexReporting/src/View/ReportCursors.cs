/*
 * Supplies the viewer's mouse cursors. Each one is loaded once from an embedded resource of this
 * assembly when the class is first used. The static constructor calls LoadCursor for every cursor,
 * and each property only returns the cached field, so all callers share the same Cursor objects. A
 * cursor whose resource is not found stays null and is returned as null.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace JalveVex.Reporting.View
{
	/// <summary>
	/// Summary description for Cursors.
	/// </summary>
	internal class ReportCursors
	{
		//---------------------------------------------------------------
		// CONSTRUCTORS
		//---------------------------------------------------------------

		private ReportCursors()
		{
			// Nothing to do !
		}

		//---------------------------------------------------------------

		static ReportCursors()
		{
			// load all cursors
			zoom = LoadCursor("Zoom.cur");
			// A missing resource leaves only that field null, and the other cursors still load. An
			// exception while building a cursor would instead fail the type initializer, so every
			// later access to the class would throw TypeInitializationException.
			pan = LoadCursor("Pan.cur");
			panPressed = LoadCursor("Pan_Pressed.cur");
			pen = LoadCursor("Pen.cur");
			zoomIn = LoadCursor("ZoomPlus.cur");
			zoomOut = LoadCursor("ZoomMinus.cur");
			dynamicZoom = LoadCursor("DynamicZoom.cur");
			windowZoom = LoadCursor("WindowZoom.cur");

		}

		//---------------------------------------------------------------
		// PROPERTIES
		//---------------------------------------------------------------

		public static Cursor Zoom
		{
			get
			{
				return zoom;
			}
		}
		
		public static Cursor ZoomIn
		{
			get
			{
				return zoomIn;
			}
		}

		public static Cursor ZoomOut
		{
			get
			{
				return zoomOut;
			}
		}

		public static Cursor DynamicZoom
		{
			get
			{
				return dynamicZoom;
			}
		}

		public static Cursor WindowZoom
		{
			get
			{
				return windowZoom;
			}
		}

		public static Cursor Pan 
		{
			get
			{
				return pan;
			}
		}

		public static Cursor PanPressed
		{
			get
			{
				return panPressed;
			}
		}

		public static Cursor Pen
		{
			get
			{
				return pen;
			}
		}
		#region Fields

		// attributes
		private static Cursor zoom;
		private static Cursor zoomIn;
		private static Cursor zoomOut;
		private static Cursor dynamicZoom;
		private static Cursor windowZoom;
		private static Cursor pan;
		private static Cursor panPressed;
		private static Cursor pen;

		#endregion

		#region Methods

		//---------------------------------------------------------------

		private static Cursor LoadCursor(string cursorName)
		{
			// The resource name is the fixed prefix plus the file name, so "Pan.cur" is looked up
			// as "JalviRia.JalveVex.Reporting.View.Pan.cur". The match is exact, so renaming or
			// moving an embedded file yields null.
			System.IO.Stream cursorStream = typeof(JalveVex.Reporting.View.ReportCursors).Assembly.GetManifestResourceStream("JalviRia.JalveVex.Reporting.View." + cursorName);
			
			Cursor cur = null;

			if(cursorStream != null)
			{
				cur = new Cursor(cursorStream);
				// The stream is closed as soon as the Cursor is built, because nothing else keeps
				// a reference to it.
				cursorStream.Close();
			}

			return cur;
		}
		#endregion
	}
}
