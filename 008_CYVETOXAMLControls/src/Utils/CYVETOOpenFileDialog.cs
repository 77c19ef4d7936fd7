/*
 * Wraps Microsoft.Win32.OpenFileDialog. The caller sets a title, a directory-restore flag, a
 * default extension and a map from extension to description. ShowDialog then builds the filter
 * from that map, shows the dialog and, only when the result is OK, stores the chosen path, which
 * FileName then returns.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Utils {
	public class CYVETOOpenFileDialog {
		private string fileName;
		public CYVETODialogResult ShowDialog() {
			CYVETODialogResult returnVal = CYVETODialogResult.Cancel;
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = this.title;
			dialog.RestoreDirectory = this.restoreDirectory;
			dialog.DefaultExt = this.defaultExt;

			string filter = string.Empty;
			foreach(string key in fileTypes.Keys) {
				if(!string.IsNullOrEmpty(filter))
					filter += "|";
				// Each entry becomes "description (*.ext)|*.ext", and entries are joined by "|";
				// for example, {"txt":"Text"} gives "Text (*.txt)|*.txt".
				filter += string.Format("{1} (*.{0})|*.{0}", key, fileTypes[key]);
			}

			// An empty map falls back to a single filter for all files.
			if(string.IsNullOrEmpty(filter))
				filter = "Všechny soubory (*.*)|*.*";

			dialog.Filter = filter;
			bool? dialogResult = dialog.ShowDialog();
			// A null or false result returns Cancel and leaves any earlier FileName unchanged.
			if(dialogResult.HasValue && dialogResult.Value) {
				returnVal = CYVETODialogResult.OK;
				this.fileName = dialog.FileName;
			}
			return returnVal;
		}

		public string FileName {
			get { return this.fileName; }
		}
		
		public CYVETOOpenFileDialog() {
			this.restoreDirectory = true;
			this.title = "Vyberte soubor z disku";
			this.fileTypes = new Dictionary<string, string>();
		}

		private string title;
		public string Title {
			get { return this.title; }
			set { this.title = value; }
		}

		private bool restoreDirectory;
		public bool RestoreDirectory {
			get { return this.restoreDirectory; }
			set { this.restoreDirectory = value; }
		}

		private Dictionary<string, string> fileTypes;
		public Dictionary<string, string> FileTypes {
			get { return this.fileTypes; }
			set { this.fileTypes = value; }
		}

		private string defaultExt;
		public string DefaultExt {
			get { return this.defaultExt; }
			set { this.defaultExt = value; }
		}
	}
}
