/*
 * Error window that lists a collection of bulk-change exceptions, one row per exception, and lets
 * the user save the list to a text file or open the details of one item. The constructor fills the
 * list view from the collection before it wires the buttons. Each row keeps its exception's UID so
 * the detail button can find that exception again. The session and login name given at
 * construction are passed on with that detail.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.BasicForms
{
    public partial class CYVETOMultiErrorForm : CYVETOBaseForm {

        private DBGuid session;
        private DBString loginName;
        private ExceptionCollection exCollection;
        string guid = Guid.NewGuid().ToString();
        /// <summary>
        /// Row shown in the list view: Objekt and Popis are bound to the two columns, and UID is
        /// not displayed but links back to the exception.
        /// </summary>
        public class CustomException {
            public string UID { get; set; }
            public string Objekt { get; set; }
            public string Popis { get; set; }
        }

        public CYVETOMultiErrorForm(ExceptionCollection exCollection, DBGuid session, DBString loginName){
            InitializeComponent();            
            this.WinLocation = WindowLocationE.ErrorPanel;
            this.NadpisNadForm = "Seznam chybových hlášek";
            this.exCollection = exCollection;
            this.session = session;
            this.loginName = loginName;            
            ThemeUtils.SetStyle(dpControls, "SSWROGridAgendaDockPanel");
            processCollectionExceptions(exCollection);
            addEvents();
        }	 

        private void addEvents() {
            btnKonec.Click += btnKonec_Click;
            btnDetail.Click += btnDetail_Click;
            btnUloz.Click += btnUloz_Click;
        }

        private void processCollectionExceptions(ExceptionCollection exCollection) {
            string popis = "-";
            ObservableCollection<CustomException> coll = new ObservableCollection<CustomException>();
            ((GridView)listViewErrors.View).Columns[0].DisplayMemberBinding = new System.Windows.Data.Binding("Objekt");
            ((GridView)listViewErrors.View).Columns[1].DisplayMemberBinding = new System.Windows.Data.Binding("Popis");

            // Column headers come from the collection only when it has items; an empty collection
            // leaves the headers unchanged and shows an empty list.
            if (exCollection.Count > 0) {
                ((GridView)listViewErrors.View).Columns[0].Header = exCollection.Polozka;
                ((GridView)listViewErrors.View).Columns[1].Header = exCollection.Popis;
                HromadnaZmenaException el;
                for (int i = 0; i < exCollection.Count; i++) {
                    popis = "-";
                    // Every item must be a HromadnaZmenaException, otherwise the cast throws.
                    el = (HromadnaZmenaException)exCollection[i];
                    if (exCollection[i].InnerException != null) {
                        // The inner chain is walked to its innermost exception, whose message
                        // becomes the description; without an inner exception the description
                        // stays a dash.
                        Exception rootException = el.InnerException;
                        while (rootException.InnerException != null) {
                            rootException = rootException.InnerException;
                        }
                        // Line breaks are folded onto one line, so "A\r\nB" becomes "A B".
                        popis = rootException.Message.ToString().Replace("\n", " ").Replace("\r", "");
                    }
                    coll.Add(new CustomException {
                        UID = el.UID.ToString(),
                        Objekt = el.Message.ToString(),
                        Popis = popis
                    });
                }
            }
            listViewErrors.ItemsSource = coll;
        }     
    
        private void btnKonec_Click(object sender, EventArgs e) {
	        CloseForm();
        }

        private void ulozSouborError() {
            SaveFileDialog dialog = saveFileDialog();
            if (dialog.ShowDialog() == true){
                if (dialog.FileName != null){
                    StringBuilder text = new StringBuilder();
                    // The file holds a header row with both column titles separated by a tab, then
                    // a dashed rule, then one tab-separated line per listed row, each line ending
                    // in Environment.NewLine.
                    text.Append(((GridView)listViewErrors.View).Columns[0].Header + "\t" + ((GridView)listViewErrors.View).Columns[1].Header + Environment.NewLine + "-----------------------------------------------------------------------------------------" + Environment.NewLine);
                    foreach (CustomException item in listViewErrors.Items)
                    {
                        text.Append(item.Objekt + "\t" + item.Popis + Environment.NewLine);
                    }
                    // FileMode.Create overwrites an existing file; BinaryWriter writes the
                    // characters with its default UTF-8 encoding and no length prefix, so the
                    // result reads as plain text.
                    FileStream sw = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write);
                    BinaryWriter bw = new BinaryWriter(sw);
                    bw.Write(text.ToString().ToCharArray());
                    bw.Close();
                    sw.Close();
                    text = null;
                    CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Soubor byl uložen.", "Info", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Information);                      
                }
                dialog.Reset();
            }
        }

        private SaveFileDialog saveFileDialog() {
            SaveFileDialog saveFileDialog = new SaveFileDialog {
                Title = "Uložit protokol",
                RestoreDirectory = true,
                Filter = "prostý textový (*.txt)|*.txt|všechny soubory (*.*)|*.*",
                FilterIndex = 1,
                ValidateNames = true,
                FileName = frmShowError.ExceptionFileName()
            };
            return saveFileDialog;
        }

        private void btnUloz_Click(object sender, EventArgs e) {
            ulozSouborError();
        }

        private void btnDetail_Click(object sender, EventArgs e) {
            // Does nothing when no row is selected; otherwise the first exception whose UID
            // matches the row's UID has its inner exception reported through
            // CYVETOErrors.UserErrors together with the session and login name.
            if(listViewErrors.SelectedItem != null) {
                HromadnaZmenaException el = null;
                string uid = ((CustomException)listViewErrors.SelectedItem).UID;
                for (int i = 0; i < exCollection.Count; i++) {
                    el = (HromadnaZmenaException)exCollection[i];
                    if (el.UID.Equals(uid)) {                        
                        CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(el.InnerException, session, loginName);
                        break;
                    }
                }
            }            
        }
    }
}
