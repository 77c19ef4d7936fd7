/*
 * Declares a nested enum Type with three report viewer modes, Preview, Design and Print; the outer
 * class has no other members.
 */
namespace CYVETO.XAMLControls.Reports
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;

    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Prizpusobeni;

    public class ReportViewerMode
    {
        public enum Type
        {
            Preview,
            Design,
            Print
        }
    }
}
