/*
 * Shows a status bar with a text panel that stretches and two panels for the current page and the
 * zoom. The text comes from SetStatusText; the page and zoom panels are refreshed from the
 * designer on every UpdateTool call, whatever its flags.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace JalveVex.Reporting.Designer
{
    // Status text of the designer, the page and the zoom.
    [ToolboxItem(false)]
    public class DesignerStatusBar : DesignerToolControl
    {
        private StatusBar bar = new StatusBar();
        private StatusBarPanel text = new StatusBarPanel();
        private StatusBarPanel page = new StatusBarPanel();
        private StatusBarPanel zoom = new StatusBarPanel();

        public DesignerStatusBar()
        {
            text.AutoSize = StatusBarPanelAutoSize.Spring;
            page.AutoSize = StatusBarPanelAutoSize.Contents;
            zoom.AutoSize = StatusBarPanelAutoSize.Contents;
            bar.Panels.AddRange(new StatusBarPanel[] { text, page, zoom });
            bar.ShowPanels = true;
            bar.Dock = DockStyle.Fill;
            Controls.Add(bar);
            Height = 22;
        }

        public override void SetStatusText(string s)
        {
            text.Text = s;
        }

        public override void UpdateTool(DesignerToolArgs args)
        {
            // Without a designer or a document, the page and zoom panels are blanked.
            if (Designer == null || Designer.Document == null)
            {
                page.Text = zoom.Text = string.Empty;
                return;
            }
            // PageNumber is zero-based, so index 0 in a document of 3 pages reads as page 1 of 3.
            page.Text = "Stránka " + (Designer.PageNumber + 1) + " z " + Designer.Document.Pages.Count;
            // A scale of 1.25 is shown as 125%.
            zoom.Text = "Velikost " + System.Math.Round(Designer.ViewController.Zoom.Scale * 100) + "%";
        }
    }
}
