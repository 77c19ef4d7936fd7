// Stand-in for DevExpress.XtraEditors.ButtonEdit (DevExpress WinForms): a text box with buttons beside it; HideTextEditor leaves only the buttons.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : BaseEdit
    {
        private readonly TextBox textBox = new TextBox();
        private readonly Panel buttonsPanel = new Panel();

        public event ButtonPressedEventHandler ButtonClick;

        public ButtonEdit()
            : base(new RepositoryItemButtonEdit())
        {
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += delegate { OnTextChanged(System.EventArgs.Empty); };
            textBox.KeyPress += Properties.OnEditorKeyPress;
            textBox.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            textBox.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            buttonsPanel.Dock = DockStyle.Right;
            buttonsPanel.Width = 0;
            Controls.Add(textBox);
            Controls.Add(buttonsPanel);
            Size = new Size(100, 21);
            OnPropertiesChanged();
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public override void SelectAll()
        {
            textBox.SelectAll();
        }

        protected override void OnBackColorChanged(System.EventArgs e)
        {
            base.OnBackColorChanged(e);
            textBox.BackColor = BackColor;
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            if (textBox.Visible)
                textBox.Focus();
        }

        /// <summary>
        /// Shows the settings: the text box, its border and colours, and one button per visible EditorButton.
        /// </summary>
        protected override void OnPropertiesChanged()
        {
            RepositoryItemButtonEdit p = Properties;
            textBox.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
            textBox.ReadOnly = p.ReadOnly || p.TextEditStyle == TextEditStyles.DisableTextEditor;
            textBox.Enabled = p.Enabled;
            textBox.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None
                : (p.BorderStyle == BorderStyles.Style3D || p.BorderStyle == BorderStyles.Default ? BorderStyle.Fixed3D : BorderStyle.FixedSingle);
            if (!p.Style.BackColor.IsEmpty)
                textBox.BackColor = p.Style.BackColor;
            if (!p.Style.ForeColor.IsEmpty)
                textBox.ForeColor = p.Style.ForeColor;
            buttonsPanel.Controls.Clear();
            int width = 0;
            // Each entry becomes a WinForms Button 22 pixels wide that shows only its DisplayText,
            // and every entry is shown. DevExpress paints editor buttons itself, sizes each one by
            // its Width and leaves out buttons whose Visible is false.
            foreach (EditorButton eb in p.Buttons)
            {
                EditorButton pressed = eb;
                Button b = new Button();
                b.Text = eb.DisplayText;
                b.Width = 22;
                b.Dock = DockStyle.Right;
                b.Enabled = p.Enabled;
                b.TabStop = false;
                b.FlatStyle = p.BorderStyle == BorderStyles.Style3D || p.BorderStyle == BorderStyles.Default ? FlatStyle.Standard : FlatStyle.Flat;
                b.Click += delegate { OnClickButton(pressed); };
                buttonsPanel.Controls.Add(b);
                width += b.Width;
            }
            buttonsPanel.Dock = textBox.Visible ? DockStyle.Right : DockStyle.Fill;
            buttonsPanel.Width = width;
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            if (ButtonClick != null)
                ButtonClick(this, new ButtonPressedEventArgs(button));
        }
    }
}
