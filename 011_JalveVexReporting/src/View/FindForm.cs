/*
 * Collects search text, direction and a match-case option, and raises the Find event with a
 * FindTextArgument wrapped in FindEventArgs. The constructor that takes arguments subscribes a
 * handler and loads earlier settings into the controls. The first search starts from the beginning
 * and then makes find-next the default button; showing the form again restores the first button.
 * Closing only hides the form, so one instance and its text history can be shown again.
 */
namespace JalveVex.Reporting.View
{
	using System;
	using System.Drawing;
  using System.ComponentModel;
	using System.Windows.Forms;

  //zpracování ddefaultníhd události udělá přiřazovatel a delegát

  
  
  internal class FindForm : Form
	{
    public event FindEventHandler Find;

    private Label textLabel;
	private GroupBox optionsGroupBox;
	private GroupBox directionGroupBox;
	private RadioButton downRadioButton;
	private RadioButton upRadioButton;
	private CheckBox matchCaseCheckBox;
	private ComboBox findTextComboBox;
	private Button findButton;
	private Button findNextButton;
	private Button cancelButton;

	private System.ComponentModel.Container components = null;

    public FindForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

    public FindForm(FindTextArgument args, FindEventHandler find) : this()
    {
      // The handler is added to any already subscribed, not put in their place.
      Find += find;  //přidáme zpracování
      matchCaseCheckBox.Checked = args.Options.MatchCase;
      findTextComboBox.Text = args.FindText;
      // For any direction but Down this only unchecks the down button, and FindText then reports
      // Up.
      downRadioButton.Checked = (args.FindDirection == FindDirection.Down);
      findTextComboBox.Focus();
    }

    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
    /// Vyhledá text
    /// </summary>
    /// <param name="findNext">Zda se ma zacit u posledniho hledaneho textu</param>
    public void FindText(bool findNext)
    {
      // With no subscriber nothing happens, not even the history update.
      if (Find != null)
      {
        // Text already in the list is not added again, so the history holds no duplicates.
        if (findTextComboBox.Items.IndexOf(findTextComboBox.Text) == -1) findTextComboBox.Items.Add(findTextComboBox.Text);  //přidáme do seznamu historie vyplněný text
        FindTextArgument args = new FindTextArgument();
        args.FindText = findTextComboBox.Text;
        if (downRadioButton.Checked) args.FindDirection = FindDirection.Down; else args.FindDirection = FindDirection.Up;
        if (findNext) args.FindScope = FindScope.FromCurrent; else args.FindScope = FindScope.FromBegin;
        args.Options.MatchCase = matchCaseCheckBox.Checked;
        Find(this, new FindEventArgs(args));
      }
    }
		private void InitializeComponent()
		{
			this.textLabel = new System.Windows.Forms.Label();
			this.optionsGroupBox = new System.Windows.Forms.GroupBox();
			this.matchCaseCheckBox = new System.Windows.Forms.CheckBox();
			this.directionGroupBox = new System.Windows.Forms.GroupBox();
			this.upRadioButton = new System.Windows.Forms.RadioButton();
			this.downRadioButton = new System.Windows.Forms.RadioButton();
			this.findTextComboBox = new System.Windows.Forms.ComboBox();
			this.findButton = new System.Windows.Forms.Button();
			this.findNextButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.optionsGroupBox.SuspendLayout();
			this.directionGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// textLabel
			// 
			this.textLabel.AutoSize = true;
			this.textLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.textLabel.Location = new System.Drawing.Point(8, 12);
			this.textLabel.Name = "textLabel";
			this.textLabel.Size = new System.Drawing.Size(31, 13);
			this.textLabel.TabIndex = 100;
			this.textLabel.Text = "Text:";
			this.textLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// optionsGroupBox
			// 
			this.optionsGroupBox.Controls.Add(this.matchCaseCheckBox);
			this.optionsGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optionsGroupBox.Location = new System.Drawing.Point(8, 40);
			this.optionsGroupBox.Name = "optionsGroupBox";
			this.optionsGroupBox.Size = new System.Drawing.Size(176, 72);
			this.optionsGroupBox.TabIndex = 1;
			this.optionsGroupBox.TabStop = false;
			this.optionsGroupBox.Text = "Možnosti";
			// 
			// matchCaseCheckBox
			// 
			this.matchCaseCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.matchCaseCheckBox.Location = new System.Drawing.Point(8, 16);
			this.matchCaseCheckBox.Name = "matchCaseCheckBox";
			this.matchCaseCheckBox.Size = new System.Drawing.Size(149, 24);
			this.matchCaseCheckBox.TabIndex = 0;
			this.matchCaseCheckBox.Text = "&Rozlišovat velikost písmen";
			// 
			// directionGroupBox
			// 
			this.directionGroupBox.Controls.Add(this.upRadioButton);
			this.directionGroupBox.Controls.Add(this.downRadioButton);
			this.directionGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.directionGroupBox.Location = new System.Drawing.Point(192, 40);
			this.directionGroupBox.Name = "directionGroupBox";
			this.directionGroupBox.Size = new System.Drawing.Size(80, 72);
			this.directionGroupBox.TabIndex = 2;
			this.directionGroupBox.TabStop = false;
			this.directionGroupBox.Text = "Směr hledání";
			// 
			// upRadioButton
			// 
			this.upRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.upRadioButton.Location = new System.Drawing.Point(8, 16);
			this.upRadioButton.Name = "upRadioButton";
			this.upRadioButton.Size = new System.Drawing.Size(64, 24);
			this.upRadioButton.TabIndex = 0;
			this.upRadioButton.Text = "&Nahoru";
			// 
			// downRadioButton
			// 
			this.downRadioButton.Checked = true;
			this.downRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.downRadioButton.Location = new System.Drawing.Point(8, 40);
			this.downRadioButton.Name = "downRadioButton";
			this.downRadioButton.Size = new System.Drawing.Size(64, 24);
			this.downRadioButton.TabIndex = 1;
			this.downRadioButton.TabStop = true;
			this.downRadioButton.Text = "&Dolů";
			// 
			// findTextComboBox
			// 
			this.findTextComboBox.Location = new System.Drawing.Point(40, 8);
			this.findTextComboBox.Name = "findTextComboBox";
			this.findTextComboBox.Size = new System.Drawing.Size(232, 21);
			this.findTextComboBox.TabIndex = 0;
			// 
			// findButton
			// 
			this.findButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.findButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.findButton.Location = new System.Drawing.Point(16, 120);
			this.findButton.Name = "findButton";
			this.findButton.Size = new System.Drawing.Size(75, 23);
			this.findButton.TabIndex = 101;
			this.findButton.Text = "&Najít";
			this.findButton.Click += new System.EventHandler(this.findButton_Click);
			// 
			// findNextButton
			// 
			this.findNextButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.findNextButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.findNextButton.Location = new System.Drawing.Point(104, 120);
			this.findNextButton.Name = "findNextButton";
			this.findNextButton.Size = new System.Drawing.Size(75, 23);
			this.findNextButton.TabIndex = 102;
			this.findNextButton.Text = "Najít &Další";
			this.findNextButton.Click += new System.EventHandler(this.findNextButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(192, 120);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 103;
			this.cancelButton.Text = "&Zrušit";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// FindForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(282, 151);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.findNextButton);
			this.Controls.Add(this.findButton);
			this.Controls.Add(this.findTextComboBox);
			this.Controls.Add(this.directionGroupBox);
			this.Controls.Add(this.optionsGroupBox);
			this.Controls.Add(this.textLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Najít";
			this.VisibleChanged += new System.EventHandler(this.FindForm_VisibleChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FindForm_Closing);
			this.optionsGroupBox.ResumeLayout(false);
			this.directionGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

    private void findButton_Click(object sender, System.EventArgs e)
    {
      FindText(false);
      // After the first search, Enter continues from the current match.
      AcceptButton = findNextButton;
    }

    private void findNextButton_Click(object sender, System.EventArgs e)
    {
      FindText(true);
    }

    private void FindForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Cancelling the close and hiding instead keeps the instance and its history for reuse.
      e.Cancel = true;
      Hide();  //jenom schováme formulář
    }

    private void FindForm_VisibleChanged(object sender, System.EventArgs e)
    {
      if (Visible)
      {
        ActiveControl = this.findTextComboBox;
        // Each time the form is shown, Enter starts a new search from the beginning.
        AcceptButton = findButton;
      }
    }

    private void cancelButton_Click(object sender, System.EventArgs e)
    {
      Hide();
    }
	}
}
