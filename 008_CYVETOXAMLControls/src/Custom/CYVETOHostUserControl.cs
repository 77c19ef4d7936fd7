using System.Windows;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// WPF obal WinForms prvku (napr. WinForms seznamu vlozeneho do WPF formulare).
    /// </summary>
    public class CYVETOHostUserControl : CYVETOUserControl
    {
        private readonly bool vyplnit;

        /// <param name="vyplnit">hostovany prvek vyplni cely obal</param>
        public CYVETOHostUserControl(bool vyplnit)
        {
            this.vyplnit = vyplnit;
        }

        /// <summary>
        /// Vlozi WinForms prvek do obalu (misto predchoziho).
        /// </summary>
        public void HostControl(System.Windows.Forms.Control control)
        {
            AbsWindowsFormsHost host = new AbsWindowsFormsHost();
            if (vyplnit)
            {
                control.Dock = System.Windows.Forms.DockStyle.Fill;
                host.HorizontalAlignment = HorizontalAlignment.Stretch;
                host.VerticalAlignment = VerticalAlignment.Stretch;
            }
            host.Child = control;
            Content = host;
        }
    }
}
