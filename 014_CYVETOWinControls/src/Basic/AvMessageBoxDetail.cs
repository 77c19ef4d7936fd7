/*
 * Shows a modal message dialog with up to three answer buttons and a collapsible detail panel
 * below the message. The panel holds either read-only text or a grid built from a DataTable. Every
 * public Show overload fills in defaults and goes through the private show method. That method
 * hides the working windows, builds the form, applies any custom button captions, blocks in
 * ShowDialog and then restores the windows. The constructor sizes the form from the message's line
 * count, maps each button to a DialogResult, locks the form size and can start a timer that closes
 * the dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Utils;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Basic {

    public class AvMessageBoxDetail : AvForm {
        private AvButton cmd1;
        private AvButton cmd2;
        private AvButton cmd3;
        private System.ComponentModel.Container components = null;
        private AvLine avLine1;
        private AvTextBox txtDetail;
        private AvButton cmdDetail;
        private AvButton cmdSave;
        private Label lblText;
        private Label lblDetailCaption;
        /// <summary>
        /// Results returned by cmd1, cmd2 and cmd3, set per MessageBoxButtons case; a button not
        /// used by that case keeps the default value.
        /// </summary>
        private DialogResult dialogResult1;
        private DialogResult dialogResult2;
        private DialogResult dialogResult3;
        /// <summary>
        /// True while the detail panel is shown; cmdDetail_Click flips it and uses it to choose
        /// between growing and shrinking the form.
        /// </summary>
        bool detail;
        private AvPanel panelProControl;
        /// <summary>
        /// Created only when a positive timeout is given, so Dispose has to check it for null.
        /// </summary>
        private Timer tim;

        public AvMessageBoxDetail() {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters: the label text must be set before setTextBoxHeight reads it,
        /// and the grid must be added before a collapsed panel's height is subtracted.
        /// </summary>
        public AvMessageBoxDetail(string text, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, bool expandedDetail, string detail, string detailCaption, DataTable detailTable, bool showSave, int timeOut)
            : this() {
            cmd1.Visible = true;
            cmd2.Visible = true;
            cmd3.Visible = true;
            this.lblText.Text = text;
            // The parameter named detail hides this field, so the field is set through this.,
            // while the plain detail passed to nastavTxtVsGrid below is the text argument.
            this.detail = expandedDetail;

            // The difference between the computed label height and the designer height of 16 moves
            // every control below the label down by the same amount. For example, one newline
            // gives 39 - 16 = 23 pixels.
            int rozdil = this.setTextBoxHeight() - lblText.Height;
            this.lblText.Height += rozdil;
            this.cmd1.Top += rozdil;
            this.cmd2.Top += rozdil;
            this.cmd3.Top += rozdil;
            this.avLine1.Top += rozdil;
            this.lblDetailCaption.Top += rozdil;
            this.panelProControl.Top += rozdil;

            this.Text = caption;
            this.lblDetailCaption.Text = detailCaption;

            nastavTxtVsGrid(detail, detailTable);

            if (!showSave) {
                this.cmdSave.Visible = false;
                this.cmdDetail.Top = cmdSave.Top;
            }

            // lblText.Height now equals the computed height, so the form grows by the same 23
            // pixels used to move the controls.
            this.Height += this.lblText.Height - 16;

            // pokud nebude detail rozbalen, nepleatne vlastnost enabled a schova se detailni okence
            if (!expandedDetail) {
                // When expandedDetail is true, cmdDetail keeps its designer state of Enabled =
                // false, so an expanded panel cannot be collapsed.
                this.cmdDetail.Enabled = true;
                this.panelProControl.Visible = false;
                this.Height -= panelProControl.Height;
            }
            
            // Each case sets the captions, the result each button returns and the button that Esc
            // triggers; buttons a case does not use are hidden.
            switch (buttons) {
                case MessageBoxButtons.AbortRetryIgnore:
                    cmd1.Text = "Přerušit";
                    dialogResult1 = DialogResult.Abort;
                    cmd2.Text = "Znovu";
                    dialogResult2 = DialogResult.Retry;
                    cmd3.Text = "Ignorovat";
                    dialogResult3 = DialogResult.Ignore;
                    CancelButton = cmd3;
                    break;
                case MessageBoxButtons.OK:
                    cmd1.Text = "OK";
                    dialogResult1 = DialogResult.OK;
                    cmd2.Visible = false;
                    cmd3.Visible = false;
                    CancelButton = null;
                    break;
                case MessageBoxButtons.OKCancel:
                    cmd1.Text = "OK";
                    dialogResult1 = DialogResult.OK;
                    cmd2.Text = "Storno";
                    dialogResult2 = DialogResult.Cancel;
                    cmd3.Visible = false;
                    CancelButton = cmd2;
                    break;
                case MessageBoxButtons.RetryCancel:
                    cmd1.Text = "Znovu";
                    dialogResult1 = DialogResult.Retry;
                    cmd2.Text = "Storno";
                    dialogResult2 = DialogResult.Cancel;
                    cmd3.Visible = false;
                    CancelButton = cmd2;
                    break;
                case MessageBoxButtons.YesNo:
                    cmd1.Text = "Ano";
                    dialogResult1 = DialogResult.Yes;
                    cmd2.Text = "Ne";
                    dialogResult2 = DialogResult.No;
                    cmd3.Visible = false;
                    CancelButton = cmd2;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    cmd1.Text = "Ano";
                    dialogResult1 = DialogResult.Yes;
                    cmd2.Text = "Ne";
                    dialogResult2 = DialogResult.No;
                    cmd3.Text = "Storno";
                    dialogResult3 = DialogResult.Cancel;
                    CancelButton = cmd3;
                    break;
            }
            // A value outside Button1 to Button3 leaves the designer's AcceptButton, which is
            // cmd1.
            switch (defaultButton) {
                case MessageBoxDefaultButton.Button1:
                    AcceptButton = cmd1;
                    break;
                case MessageBoxDefaultButton.Button2:
                    AcceptButton = cmd2;
                    break;
                case MessageBoxDefaultButton.Button3:
                    AcceptButton = cmd3;
                    break;
            }
            // When one button is both the Enter and the Esc button, CancelButton is cleared. For
            // example, OKCancel with Button2 as default puts cmd2 in both roles.
            if (AcceptButton.Equals(CancelButton))
                CancelButton = null;
            // Equal minimum and maximum sizes lock the form. cmdDetail_Click unlocks them before
            // it resizes and locks them again afterwards.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;

            // Overloads pass -1 for no timeout; the value is used as the Timer interval in
            // milliseconds.
            if (timeOut > 0) {
                if (components == null)
                    components = new Container();

                // The timer is added to components so that the container disposes it along with
                // the form; each Tick closes the dialog.
                this.tim = new Timer(components);
                this.tim.Tick += new EventHandler(this.zavriSe);
                this.tim.Enabled = true;
                this.tim.Interval = timeOut;
                Utils.Utils.AvApplicationDoEvents();
                this.tim.Start(); //start odpočtu
            }
        } //AvMessageBoxDetail

        /// <summary>
        /// A non-null detailTable takes priority: the text box is removed and replaced by a docked
        /// grid, and any detail text is ignored.
        /// </summary>
        private void nastavTxtVsGrid(string textDetail, DataTable detailTable) {

            if (detailTable != null) {
                this.panelProControl.Controls.Remove(this.txtDetail);

                AvROGrid dg = new AvROGrid();
                dg.GroupingEnabled = false;
                dg.GroupPanelShow = false;
                dg.SetDataTable(detailTable);
                dg.UpravSloupce();

                dg.Dock = DockStyle.Fill;
                // The form and the panel grow by the same 100 pixels. The constructor then
                // subtracts the enlarged panel height if the panel starts collapsed.
                this.Height += 100;
                this.panelProControl.Height += 100;

                this.panelProControl.Controls.Add(dg);
            } else
                this.txtDetail.Text = textDetail;
        }

        public static DialogResult Show(string text, string caption, int timeOut) {

            return show(text, caption, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1,
                false, null, null, null, false, timeOut, null);
        }

        /// <summary>
        /// A null or empty nazevTlacitka gives a null caption array, which leaves the caption
        /// chosen by the constructor.
        /// </summary>
        public static DialogResult Show(string text, string caption, int timeOut, string nazevTlacitka) {
            string[] nazvyTlacitek = null;
            if (nazevTlacitka != null && nazevTlacitka != "") {
                nazvyTlacitek = new string[1];
                nazvyTlacitek[0] = nazevTlacitka;
            }

            return show(text, caption, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1,
                false, null, null, null, false, timeOut, nazvyTlacitek);
        }
        
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
            MessageBoxDefaultButton defaultButton, bool expandedDetail,
            string detail, string detailCaption, bool showSave) {
            
            return show(text, caption, buttons, defaultButton, expandedDetail, 
                detail, detailCaption, null, showSave, -1, null);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
           MessageBoxDefaultButton defaultButton, bool expandedDetail,
           string detail, string detailCaption, bool showSave, string[] nazvyTlacitek) {

            return show(text, caption, buttons, defaultButton, expandedDetail,
                detail, detailCaption, null, showSave, -1, nazvyTlacitek);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
            MessageBoxDefaultButton defaultButton, bool expandedDetail,
            string detail, string detailCaption, bool showSave, int timeOut) {

            return show(text, caption, buttons, defaultButton, expandedDetail,
                detail, detailCaption, null, showSave, timeOut, null);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
            MessageBoxDefaultButton defaultButton, bool expandedDetail,
            string detail, string detailCaption, bool showSave, int timeOut, string[] nazvyTlacitek) {

            return show(text, caption, buttons, defaultButton, expandedDetail,
                detail, detailCaption, null, showSave, timeOut, nazvyTlacitek);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
            MessageBoxDefaultButton defaultButton, bool expandedDetail,
            DataTable detailTable, string detailCaption, bool showSave) {

            return show(text, caption, buttons, defaultButton, expandedDetail,
                null, detailCaption, detailTable, showSave, -1, null);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
            MessageBoxDefaultButton defaultButton, bool expandedDetail,
            DataTable detailTable, string detailCaption, bool showSave, params string[] nazvyTlacitek) {

            return show(text, caption, buttons, defaultButton, expandedDetail,
                null, detailCaption, detailTable, showSave, -1, nazvyTlacitek);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
            MessageBoxDefaultButton defaultButton, bool expandedDetail,
            DataTable detailTable, string detailCaption, bool showSave, int timeOut) {

            return show(text, caption, buttons, defaultButton, expandedDetail,
                null, detailCaption, detailTable, showSave, timeOut, null);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
            MessageBoxDefaultButton defaultButton, bool expandedDetail,
            DataTable detailTable, string detailCaption, bool showSave, int timeOut, string[] nazvyTlacitek) {

            return show(text, caption, buttons, defaultButton, expandedDetail,
                null, detailCaption, detailTable, showSave, timeOut, nazvyTlacitek);
        }

        /// <summary>
        /// Every public overload ends here, with either detail or detailTable passed as null and -1
        /// for no timeout.
        /// </summary>
        private static DialogResult show(string text, string caption, MessageBoxButtons buttons,
            MessageBoxDefaultButton defaultButton, bool expandedDetail,
            string detail, string detailCaption, DataTable detailTable, bool showSave, int timeOut,
            string[] nazvyTlacitek) {

            // The returned Hashtable records what was hidden and is passed back to
            // ShowAllWorkingWindow after the dialog closes.
            Hashtable schovatableFormsControls =
                CekaciOkno.HideAllWorkingWindow();
            
            AvMessageBoxDetail mb = new AvMessageBoxDetail(text, caption, buttons, defaultButton,
                expandedDetail, detail, detailCaption, detailTable, showSave, timeOut);

            // This runs after the constructor, so custom captions replace the captions set by the
            // buttons switch.
            mb.NastavJmenaButtonu(nazvyTlacitek);
            
            // This blocks until a button sets DialogResult or the timer closes the form.
            DialogResult dr = mb.ShowDialog();
            CekaciOkno.ShowAllWorkingWindow(schovatableFormsControls);
            return dr;
        }

        /// <summary>
        /// Captions are applied by position, and extra entries are ignored. Buttons without an
        /// entry keep their captions, and visibility does not change, so a caption for a hidden
        /// button stays unseen.
        /// </summary>
        public void NastavJmenaButtonu(string[] nazvy) {
            if (nazvy != null) {
                if (nazvy.Length > 0)
                    cmd1.Text = nazvy[0];

                if (nazvy.Length > 1)
                    cmd2.Text = nazvy[1];

                if (nazvy.Length > 2)
                    cmd3.Text = nazvy[2];
            }
        }

        private void zavriSe(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// This runs on Load, after the buttons switch has hidden any unused buttons. With only
        /// cmd1 visible, it moves to cmd2's left edge of 183. With two buttons visible, both shift
        /// by (263 - 183) / 2 = 40, so cmd1 moves from 103 to 143 and cmd2 from 183 to 223.
        /// </summary>
        private void buttonsToCenter() {
            if (!cmd2.Visible) {
                cmd1.Left = cmd2.Left;
            } else if (!cmd3.Visible) {
                cmd1.Left += Convert.ToInt32((cmd3.Left - cmd2.Left) / 2);
                cmd2.Left += Convert.ToInt32((cmd3.Left - cmd2.Left) / 2);
            }
        }

        /// <summary>
        /// funkce pro spravne zmenseni labelu
        /// </summary>
        /// <returns>vypocitana vyska novy labelu</returns>
        private int setTextBoxHeight() {
            // The loop returns 13 pixels per line plus one extra line of 13. No newline gives 26,
            // one newline gives 39, and two give 52.
            int vyska = 0;
            int pocet = -1;
            int i = 1;
            do {
                vyska = (i + 1) * 13;
                // string.IndexOf returns index of char or -1 if not found
                pocet = lblText.Text.IndexOf("\n", pocet + 1);
                i++;
            } while (pocet > -1);
            return vyska;
        }

        /// <summary>
        /// The timer is stopped and unhooked before it is disposed, so no Tick can call Close on a
        /// form that is being torn down.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.tim != null) {
                    this.tim.Stop();
                    this.tim.Tick -= new EventHandler(this.zavriSe);
                    CYVETOFramework.KontrolaPameti.DisposeNotNull(this.tim);
                    this.tim = null;
                }


                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cmd1 = new AvButton();
            this.cmd2 = new AvButton();
            this.cmd3 = new AvButton();
            this.txtDetail = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLine1 = new CYVETO.WinControls.Basic.AvLine();
            this.cmdDetail = new CYVETO.WinControls.Basic.AvButton();
            this.cmdSave = new CYVETO.WinControls.Basic.AvButton();
            this.lblText = new System.Windows.Forms.Label();
            this.lblDetailCaption = new System.Windows.Forms.Label();
            this.panelProControl = new CYVETO.WinControls.Basic.AvPanel();
            this.panelProControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmd1
            // 
            this.cmd1.Location = new System.Drawing.Point(103, 34);
            this.cmd1.Name = "cmd1";
            this.cmd1.Size = new System.Drawing.Size(75, 24);
            this.cmd1.TabIndex = 0;
            this.cmd1.Text = "1";
            this.cmd1.TriTecky = false;
            this.cmd1.Click += new System.EventHandler(this.cmd1_Click);
            // 
            // cmd2
            // 
            this.cmd2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmd2.Location = new System.Drawing.Point(183, 35);
            this.cmd2.Name = "cmd2";
            this.cmd2.Size = new System.Drawing.Size(75, 23);
            this.cmd2.TabIndex = 1;
            this.cmd2.Text = "2";
            this.cmd2.TriTecky = false;
            this.cmd2.Click += new System.EventHandler(this.cmd2_Click);
            // 
            // cmd3
            // 
            this.cmd3.Location = new System.Drawing.Point(263, 35);
            this.cmd3.Name = "cmd3";
            this.cmd3.Size = new System.Drawing.Size(75, 23);
            this.cmd3.TabIndex = 2;
            this.cmd3.Text = "3";
            this.cmd3.TriTecky = false;
            this.cmd3.Click += new System.EventHandler(this.cmd3_Click);
            // 
            // txtDetail
            // 
            this.txtDetail.AcceptsReturn = true;
            this.txtDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDetail.Location = new System.Drawing.Point(0, 0);
            this.txtDetail.Multiline = true;
            this.txtDetail.Name = "txtDetail";
            this.txtDetail.NenastavovatNahodnouHodnotu = false;
            this.txtDetail.ObjektVyplneneHodnoty = null;
            this.txtDetail.ReadOnly = true;
            this.txtDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetail.Size = new System.Drawing.Size(455, 128);
            this.txtDetail.TabIndex = 3;
            this.txtDetail.TabStop = false;
            // 
            // avLine1
            // 
            this.avLine1.Av3Defect = true;
            this.avLine1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.avLine1.Enabled = false;
            this.avLine1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.avLine1.Location = new System.Drawing.Point(8, 59);
            this.avLine1.Name = "avLine1";
            this.avLine1.Size = new System.Drawing.Size(439, 2);
            this.avLine1.TabIndex = 4;
            this.avLine1.TloustkaCary = 1;
            // 
            // cmdDetail
            // 
            this.cmdDetail.Enabled = false;
            this.cmdDetail.Location = new System.Drawing.Point(377, 29);
            this.cmdDetail.Name = "cmdDetail";
            this.cmdDetail.Size = new System.Drawing.Size(72, 24);
            this.cmdDetail.TabIndex = 3;
            this.cmdDetail.Text = "&Detaily >>";
            this.cmdDetail.TriTecky = false;
            this.cmdDetail.Click += new System.EventHandler(this.cmdDetail_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(377, 5);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(72, 24);
            this.cmdSave.TabIndex = 4;
            this.cmdSave.Text = "&Uložit...";
            this.cmdSave.TriTecky = false;
            // 
            // lblText
            // 
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblText.Location = new System.Drawing.Point(10, 5);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(359, 16);
            this.lblText.TabIndex = 6;
            this.lblText.Text = "Text hlasky";
            // 
            // lblDetailCaption
            // 
            this.lblDetailCaption.Location = new System.Drawing.Point(10, 64);
            this.lblDetailCaption.Name = "lblDetailCaption";
            this.lblDetailCaption.Size = new System.Drawing.Size(439, 16);
            this.lblDetailCaption.TabIndex = 7;
            this.lblDetailCaption.Text = "Podrobné informace:";
            // 
            // panelProControl
            // 
            this.panelProControl.Controls.Add(this.txtDetail);
            this.panelProControl.Location = new System.Drawing.Point(0, 80);
            this.panelProControl.Name = "panelProControl";
            this.panelProControl.Size = new System.Drawing.Size(455, 130);
            this.panelProControl.TabIndex = 8;
            // 
            // AvMessageBoxDetail
            // 
            this.AcceptButton = this.cmd1;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cmd2;
            this.ClientSize = new System.Drawing.Size(455, 208);
            this.Controls.Add(this.panelProControl);
            this.Controls.Add(this.lblDetailCaption);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdDetail);
            this.Controls.Add(this.avLine1);
            this.Controls.Add(this.cmd3);
            this.Controls.Add(this.cmd2);
            this.Controls.Add(this.cmd1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AvMessageBoxDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hláška";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AvMessageBoxDetail_Load);
            this.panelProControl.ResumeLayout(false);
            this.panelProControl.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Setting DialogResult on a modal form closes it, and ShowDialog returns this value to
        /// show.
        /// </summary>
        private void cmd1_Click(object sender, EventArgs e) {
            this.DialogResult = dialogResult1;
        }

        private void cmd2_Click(object sender, EventArgs e) {
            this.DialogResult = dialogResult2;
        }

        private void cmd3_Click(object sender, EventArgs e) {
            this.DialogResult = dialogResult3;
        }

        /// <summary>
        /// The size limits are reset to 0,0, which means no limit, so that the Height change is not
        /// blocked. The panel's own height is added or removed, including the extra 100 pixels when
        /// a grid is shown.
        /// </summary>
        private void cmdDetail_Click(object sender, EventArgs e) {
            this.MaximumSize = new System.Drawing.Size(0, 0);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            if (detail) {
                detail = false;
                cmdDetail.Text = "&Detaily >>";
                Height -= panelProControl.Height;
                panelProControl.Visible = false;
            } else {
                detail = true;
                cmdDetail.Text = "&Detaily <<";
                Height += panelProControl.Height;
                panelProControl.Visible = true;
            }
            // The new size is locked again so the user cannot resize the dialog.
            MaximumSize = Size;
            MinimumSize = Size;
        }

        private void AvMessageBoxDetail_Load(object sender, EventArgs e) {
            buttonsToCenter();
        }
    }
}
