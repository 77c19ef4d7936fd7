/*
 * Dialog that shows conditions from a caller's DataTable as checked list items and lets the user
 * uncheck some of them. Nacti fills the list before the dialog is shown, and OK tells whether the
 * dialog was closed with the OK button. UpdateObjects then writes each row's selected flag from
 * the check states of the items that Nacti created.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Filter
{
    public class TMode : AvForm
    {
        private Button button_OK;
        private Button button_Cancel;
        private GroupBox groupBox1;
        private ListView listView_Cond;
        private ColumnHeader columnHeader_Index;
        private ColumnHeader columnHeader_Body;

        /// <summary>
        /// Set only by button_OK_Click. Closing through Cancel or the window frame leaves it false.
        /// </summary>
        public bool OK = false;

        private System.ComponentModel.Container components = null;

        public TMode()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView_Cond = new System.Windows.Forms.ListView();
            this.columnHeader_Index = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Body = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_OK.Location = new System.Drawing.Point(6, 13);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(164, 23);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Cancel.Location = new System.Drawing.Point(174, 13);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(164, 23);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Zrušit";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_OK);
            this.groupBox1.Controls.Add(this.button_Cancel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(0, 242);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 44);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // listView_Cond
            // 
            this.listView_Cond.CheckBoxes = true;
            this.listView_Cond.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Index,
            this.columnHeader_Body});
            this.listView_Cond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_Cond.GridLines = true;
            this.listView_Cond.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_Cond.Location = new System.Drawing.Point(0, 0);
            this.listView_Cond.Name = "listView_Cond";
            this.listView_Cond.Size = new System.Drawing.Size(344, 242);
            this.listView_Cond.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView_Cond.TabIndex = 3;
            this.listView_Cond.View = System.Windows.Forms.View.Details;
            this.listView_Cond.Resize += new System.EventHandler(this.listView_Cond_Resize);
            // 
            // columnHeader_Index
            // 
            this.columnHeader_Index.Text = "Index";
            this.columnHeader_Index.Width = 42;
            // 
            // columnHeader_Body
            // 
            this.columnHeader_Body.Text = "Podmínka";
            this.columnHeader_Body.Width = 344;
            // 
            // TMode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(344, 286);
            this.Controls.Add(this.listView_Cond);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(352, 320);
            this.Name = "TMode";
            this.Text = "Odebrání  podmínek";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Keeps the body column filling the remaining width. For example, a list 344 wide with a
        /// 42-wide index column gives the body column 302.
        /// </summary>
        private void listView_Cond_Resize(object sender, EventArgs e)
        {
            listView_Cond.Columns[1].Width = listView_Cond.Width - listView_Cond.Columns[0].Width;
        }

        /// <summary>
        /// Rows need body, index, bracket and operator columns. The index is padded to three digits
        /// (7 becomes 007) so that the list's ascending text sort follows numeric order. A leading
        /// ! turns !x into NOT (x), and the text from the first pipe onward is dropped, so
        /// x&gt;1|extra shows as x&gt;1. Only rows with bracket and operator both false are listed,
        /// and every listed item starts checked.
        /// </summary>
        public void Nacti(DataTable tab)
        {
            string body;
            string index;
            string[] sparatorPipe;
            ListViewItem viewItem;

            foreach (DataRow row in tab.Rows)
            {
                body = row["body"].ToString();
                index = row["index"].ToString().PadLeft(3, '0');

                if (body.Length > 1)
                {
                    if (body[0] == '!')
                    {
                        body = "NOT (" + body.Substring(1) + ")";
                    }
                }

                if (body.IndexOf("|") != -1)
                {
                    sparatorPipe = body.Split('|');
                    if (sparatorPipe.Length > 0)
                    {
                        body = sparatorPipe[0];
                    }
                }

                viewItem = new ListViewItem(new string[] { index, body });
                viewItem.Checked = true;

                if (!Convert.ToBoolean(row["bracket"]))
                {
                    if (!Convert.ToBoolean(row["operator"]))
                    {
                        listView_Cond.Items.Add(viewItem);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the padded index text of each unchecked item. Each text is stored under a fresh
        /// Guid key, so equal texts do not collide. Every row's selected flag is reset, then set
        /// true if the row's padded index matches a collected text; for example, an unchecked 007
        /// marks the row whose index is 7.
        /// </summary>
        public void UpdateObjects(ref DataTable tab)
        {
            Hashtable dels = new Hashtable();

            foreach (ListViewItem item in listView_Cond.Items)
            {
                if (!(item.Checked))
                {
                    dels.Add(
                        Guid.NewGuid().ToString(),
                        item.Text
                    );
                }
            }

            string p;

            foreach (DataRow row in tab.Rows)
            {
                p = null;
                row["selected"] = false;
                foreach (string s in dels.Keys)
                {
                    p = s;
                    if (row["index"].ToString().PadLeft(3, '0') == dels[s].ToString())
                    {
                        row["selected"] = true;
                        // The matched entry is removed so that it marks only one row. The loop
                        // breaks immediately because the Hashtable has just changed while its keys
                        // are being enumerated.
                        dels.Remove(p);
                        break;
                    }
                }
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_OK_Click(object sender, System.EventArgs e)
        {
            OK = true;

            this.Close();
        }
    }
}
