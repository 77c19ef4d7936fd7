/*
 * Wraps the WinForms OpenFileDialog: callers set Title, RestoreDirectory, DefaultExt and an
 * extension-to-description map, then call ShowDialog, which builds a filter from the map, shows a
 * new dialog each time and reports Yes or No. FileName is filled only after a Yes result and
 * otherwise keeps its earlier value.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYVETO.XAMLControls.Utils
{
  public class CYVETOOpenFileDialog
  {
    private string fileName;

    public CYVETOOpenFileDialog()
    {
      RestoreDirectory = true;
      Title = "Vyberte soubor z disku";
      // Starts empty so ShowDialog can enumerate it without a null check; an empty map falls back
      // to the all-files filter.
      FileTypes = new Dictionary<string, string>();
    }

    public CYVETO.Prizpusobeni.CYVETODialogResult ShowDialog()
    {
      CYVETO.Prizpusobeni.CYVETODialogResult result = CYVETO.Prizpusobeni.CYVETODialogResult.No;

      OpenFileDialog dialog = new OpenFileDialog();
      dialog.Title = Title;
      dialog.RestoreDirectory = RestoreDirectory;
      dialog.DefaultExt = DefaultExt;
      string filter = "";
      foreach (string key in FileTypes.Keys)
      {
        if (!string.IsNullOrEmpty(filter)) filter += "|";
        // Each entry becomes "description (*.ext)|*.ext", joined by "|"; key "pdf" with value
        // "Doc" gives "Doc (*.pdf)|*.pdf".
        filter += string.Format("{1} (*.{0})|*.{0}", key, FileTypes[key]);
      }
      if (string.IsNullOrEmpty(filter)) filter = "Všechny soubory (*.*)|*.*";
      dialog.Filter = filter;

      DialogResult showdialogresult = dialog.ShowDialog();
      if (showdialogresult == DialogResult.OK)
      {
        result = CYVETO.Prizpusobeni.CYVETODialogResult.Yes;
        fileName = dialog.FileName;
      }

      return result;
    }

    public string FileName
    {
      get { return fileName; }
    }

    public string Title { get; set; }

    public bool RestoreDirectory { get; set; }

    public Dictionary<string, string> FileTypes { get; set; }

    public string DefaultExt { get; set; }
  }
}
