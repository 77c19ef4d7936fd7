/*
 * Shows the progress of long work in a fixed dialog built in code. The dialog has no control box
 * and holds two text lines and a bar. Callers set MaxCountItems and CurrentPosition to move the
 * bar and the two text properties to describe the work. Each of these setters repaints the form at
 * once when it is visible, so updates appear even while the caller's thread is busy. Step counters
 * only feed PercentDoneSteps and never move the bar. The optional interrupt button only sets
 * Preruseno, which the caller must poll.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Okno s prubehem dlouhe prace (napr. komprimace): text akce, text polozky a ukazatel polozek.
    /// </summary>
    public class frmProgressBar : Form, IProgressForm
    {
        private readonly Label lblAkce = new Label();
        private readonly Label lblPolozka = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button btnPrerusit = new Button();

        private int maxCountSteps;
        private int currentStep;
        private int maxCountItems;
        private int currentPosition;
        private bool preruseno = false;

        public frmProgressBar()
        {
            Text = "Probíhá zpracování";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 120);

            lblAkce.SetBounds(12, 10, 396, 20);
            lblPolozka.SetBounds(12, 32, 396, 20);
            progressBar.SetBounds(12, 56, 396, 20);
            btnPrerusit.SetBounds(318, 84, 90, 26);
            btnPrerusit.Text = "Přerušit";
            btnPrerusit.Visible = false;
            // The button disables itself after the first click, so the flag is set once and the
            // form never resets it.
            btnPrerusit.Click += (sender, e) => { preruseno = true; btnPrerusit.Enabled = false; };

            Controls.Add(lblAkce);
            Controls.Add(lblPolozka);
            Controls.Add(progressBar);
            Controls.Add(btnPrerusit);
            // Every form instance gets a fresh id.
            Progress_id = Guid.NewGuid();
        }

        /// <summary>
        /// Uzivatel stiskl Prerusit.
        /// </summary>
        public bool Preruseno
        {
            get { return preruseno; }
        }

        public Guid Progress_id { get; set; }

        public int MaxCountSteps
        {
            get { return maxCountSteps; }
            set { maxCountSteps = value; }
        }

        public int CurrentStep
        {
            get { return currentStep; }
            set { currentStep = value; }
        }

        public int PercentDoneSteps
        {
            // Integer percent capped at 100, e.g. step 3 of 8 gives 300 / 8 = 37; a maximum of
            // zero or less gives 0.
            get { return maxCountSteps <= 0 ? 0 : Math.Min(100, currentStep * 100 / maxCountSteps); }
        }

        public int MaxCountItems
        {
            get { return maxCountItems; }
            set
            {
                maxCountItems = value;
                // A negative count gives the bar a maximum of 0.
                progressBar.Maximum = Math.Max(value, 0);
                obnov();
            }
        }

        public int CurrentPosition
        {
            get { return currentPosition; }
            set
            {
                currentPosition = value;
                // Clamped because ProgressBar.Value throws outside Minimum..Maximum; e.g. 120 with
                // maximum 100 shows 100 while CurrentPosition keeps 120. Set MaxCountItems first,
                // since a clamped value is not reapplied when the maximum grows.
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(value, progressBar.Maximum));
                obnov();
            }
        }

        public int PercentDoneItems
        {
            // Same integer formula as PercentDoneSteps, e.g. 5 of 12 items gives 500 / 12 = 41.
            get { return maxCountItems <= 0 ? 0 : Math.Min(100, currentPosition * 100 / maxCountItems); }
        }

        public string CurrentActionText
        {
            get { return lblAkce.Text; }
            set { lblAkce.Text = value; obnov(); }
        }

        public string CurrentProgressItemText
        {
            get { return lblPolozka.Text; }
            set { lblPolozka.Text = value; obnov(); }
        }

        public bool CYVETOInteruptButtonShow
        {
            get { return btnPrerusit.Visible; }
            set { btnPrerusit.Visible = value; }
        }

        public void ShowMe()
        {
            Show();
            obnov();
        }

        public void HideMe()
        {
            Hide();
        }

        public void CloseMe()
        {
            Close();
            // Disposed straight after closing, so the form cannot be shown again.
            Dispose();
        }

        private void obnov()
        {
            // Refresh repaints synchronously; the repaint is skipped while the form is hidden.
            if (Visible)
                Refresh();
        }
    }
}
