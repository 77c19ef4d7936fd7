/*
 * Runs a TWAIN scan from a form. SelectScanner initializes TWAIN with the form's window handle and
 * lets the user pick a source. ScanDocument registers the form as an application message filter
 * and starts acquisition. PreFilterMessage then passes each message to TWAIN; when a transfer is
 * ready, it takes the device-independent bitmaps, saves and frees each one, and closes the form.
 * The filter is removed and the source closed on a TWAIN close request, after a transfer and when
 * the form closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using CYVETO.WinControls.BasicForms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.TwainLib;
using CYVETO.WinControls.GdiPlusLib;

namespace CYVETO.WinControls.Utils
{
	/// <summary>
	/// Implementing IMessageFilter lets the form inspect application messages before they are
	/// dispatched, which is how TWAIN notifications reach it.
	/// </summary>
	public class frmScanner:frmUlozAPridej, System.Windows.Forms.IMessageFilter
	{
		#region UserGenerated
		private System.ComponentModel.IContainer components = null;
        private PraAgenda agenda = null;
        private Twain twain = null;
        private int picnumber = 0;
        /// <summary>
        /// Chooses how PreFilterMessage saves: true calls Gdip.SaveDIBAs with the name AAAScann
        /// plus the picture index. False writes a JPEG named with a new GUID under C:\Scan.
        /// </summary>
        private bool showDialog = false;

		/// <summary>
		/// Working state for the picture being saved; each picture overwrites these fields.
		/// </summary>
		BITMAPINFOHEADER bmi;
		Rectangle bmprect;
		IntPtr dibhand;
		IntPtr bmpptr;
		IntPtr pixptr;

        
        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="agenda">agenda</param>
        public frmScanner(PraAgenda agenda, bool showDialog)
            : base(agenda)
		{
            this.agenda = agenda;
            this.showDialog = showDialog;
            twain = new Twain();

			//prostor pro inicializaci komponent
		    InitializeComponent();
            btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
			this.ClosingForm += new System.ComponentModel.CancelEventHandler(frmScanner_ClosingForm);
		}

		/// <summary>
		/// Does the same cleanup as a TWAIN close request, so closing the form mid-scan removes the
		/// filter and closes the source.
		/// </summary>
		private void frmScanner_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e) {
            endingScan();
            twain.CloseSrc();
		}

        /// <summary>
        /// TWAIN is finished only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                twain.Finish();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.DolniPanel.SuspendLayout();
            this.SuspendLayout();

            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(90, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(215, 9);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 116);
            this.DolniPanel.Size = new System.Drawing.Size(380, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Size = new System.Drawing.Size(380, 116);
            this.HorniPanel.TabIndex = 0;
            // 
            // frmDruhSmluv
            // 
            this.Name = "frmDruhSmluv";
            this.Size = new System.Drawing.Size(380, 156);
            this.DolniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Must run before ScanDocument. Returns whether the user selected a source.
        /// </summary>
        public bool SelectScanner() {
            twain.Init(this.Handle );
            return twain.Select();
        }

        /// <summary>
        /// The msgfilter flag keeps the filter from being added twice when ScanDocument is called
        /// again. Acquire only starts the transfer; the images come back through PreFilterMessage.
        /// </summary>
        public bool ScanDocument() {
            bool res = false;
            if (!msgfilter) {
                msgfilter = true;
                Application.AddMessageFilter(this);
            }

            twain.Acquire();

            return res;
        }

        private void btnUloz_Click(object sender, EventArgs e) {

        }

        bool System.Windows.Forms.IMessageFilter.PreFilterMessage(ref Message m)
        {
            // Messages TWAIN does not claim return false and are dispatched normally. Every TWAIN
            // command returns true, which consumes the message.
            TwainCommand cmd = twain.PassMessage(ref m);
            if (cmd == TwainCommand.Not)
                return false;

            switch (cmd) {
                case TwainCommand.CloseRequest :
                    endingScan();
                    twain.CloseSrc();
                    break;
                case TwainCommand.CloseOk :
                    endingScan();
                    twain.CloseSrc();
                    break;
                case TwainCommand.DeviceEvent :
                    break;
                case TwainCommand.TransferReady :
                    // The source is closed and the filter removed right after the transfer, before
                    // any picture is saved.
                    ArrayList pics=twain.TransferPictures();
                    endingScan();
                    twain.CloseSrc();
                    
                    picnumber ++;
                    for (int i=0;i<pics.Count;i++) {
                        // Each entry is a global memory handle to a DIB. It is locked to get a
                        // pointer, then unlocked and freed once the picture is saved.
                        dibhand=(IntPtr)pics[i];
                        bmpptr=GlobalLock(dibhand);
                        pixptr=getPixelInfo(bmpptr);
                            if (showDialog)
                                Gdip.SaveDIBAs("AAAScann" + i.ToString(),bmpptr,pixptr);
                            else
                                Gdip.Save(@"C:\Scan\00_" + Guid.NewGuid().ToString() + ".jpg", bmpptr, pixptr);
                            GlobalUnlock(dibhand);
                            GlobalFree(dibhand);
                            Thisform.Close();
                        }
                    break;
            }
            return true;
        }

        /// <summary>
        /// True while the form is registered as a message filter. endingScan resets it so the next
        /// ScanDocument can register again.
        /// </summary>
        private bool msgfilter=false;
        private void endingScan() {
            if (msgfilter) {
                Application.RemoveMessageFilter(this);
                msgfilter=false;
            }
        }
        
        /* Native code usage */

        [DllImport("gdi32.dll", ExactSpelling=true)]
        internal static extern int SetDIBitsToDevice(IntPtr hdc, 
                 int xdst, 
                 int ydst, 
                 int width, 
                 int height, 
                 int xsrc, 
                 int ysrc, 
                 int start, 
                 int lines, 
                 IntPtr bitsptr,
                 IntPtr bmiptr, 
                 int color);

        [DllImport("kernel32.dll", ExactSpelling=true)]
        internal static extern IntPtr GlobalLock(IntPtr handle);
        [DllImport("kernel32.dll", ExactSpelling=true)]
        internal static extern bool GlobalUnlock(IntPtr handle);
        [DllImport("kernel32.dll", ExactSpelling=true)]
        internal static extern IntPtr GlobalFree(IntPtr handle);
        [DllImport("kernel32.dll", CharSet=CharSet.Auto)]
        public static extern void OutputDebugString(string outstr);

        /// <summary>
        /// Matches the Win32 BITMAPINFOHEADER layout, so Marshal.PtrToStructure can copy the header
        /// found at the start of a locked DIB.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=2)]
        internal class BITMAPINFOHEADER{
            public int      biSize; 
            public int      biWidth; 
            public int      biHeight; 
            public short    biPlanes; 
            public short    biBitCount;
            public int      biCompression; 
            public int      biSizeImage; 
            public int      biXPelsPerMeter; 
            public int      biYPelsPerMeter; 
            public int      biClrUsed; 
            public int      biClrImportant; 
         }

        /// <summary>
        /// Returns the address of the pixel bits, which follow the header and the color table. For
        /// 8 bits per pixel with biClrUsed 0, the table has 1 &lt;&lt; 8 = 256 entries of 4 bytes
        /// each. With a 40-byte header the bits therefore start 1024 + 40 = 1064 bytes after
        /// bmpptr. Above 8 bits with biClrUsed 0, no table is assumed.
        /// </summary>
        private IntPtr getPixelInfo(IntPtr bmpptr) {
            bmi = new BITMAPINFOHEADER();
            Marshal.PtrToStructure(bmpptr, bmi);

            bmprect.X = bmprect.Y = 0;
            bmprect.Width = bmi.biWidth;
            bmprect.Height = bmi.biHeight;

            // Fills in the image size when the header leaves it 0. Each row is padded to a
            // multiple of 32 bits: width 101 at 24 bits is 2424 bits, rounded up to 2432 bits, or
            // 304 bytes per row. That row size is then multiplied by the height.
            if( bmi.biSizeImage == 0)
                bmi.biSizeImage = (((bmi.biWidth * bmi.biBitCount+31) & ~31) >> 3) * bmi.biHeight;

            int p=bmi.biClrUsed;
            if( p==0 && bmi.biBitCount <= 8)
                p= 1 << bmi.biBitCount;
            p = p*4 + bmi.biSize + (int)bmpptr;
            return (IntPtr)p;
        }
	}
}
