/*
 * Routes each window message to a FormPainter first, and falls back to default NativeWindow
 * handling when its DoWndProc returns false.
 */
using System.Windows.Forms;
using DevExpress.Skins.Info;
using DevExpress.Utils.Text;
using DevExpress.Utils.Drawing;

namespace DevExpress.Skins.XtraForm {
	public class FromNativeWindow : NativeWindow {
		FormPainter painter;
		public FromNativeWindow(Control owner, ISkinProvider provider) {
			painter = new FormPainter(owner, provider);
			// Lets the painter request default processing itself through DoBase, which skips this
			// class's WndProc override.
			painter.BaseWndProc += new FormPainter.WndProcMethod(DoBase);
		}
		protected override void WndProc(ref Message msg) {
			if(painter.DoWndProc(ref msg)) return;
			base.WndProc (ref msg);
		}
		void DoBase(ref Message msg) {
			base.WndProc(ref msg);
		}
	}
}
