/*
 * Shows the files attached to the passed transport object in a list and lets the user add files or
 * mark them for deletion. The constructor stores the object, builds the UI, binds the list to the
 * object's file collection and then wires both buttons. Adding runs a multi-select open dialog and
 * appends each picked file, parsed and marked for insert, when no file already in the collection
 * matches it. Deleting leaves the file in the collection: it marks it for deletion, appends a
 * marker text to its name once and drops its buffer. Both handlers refresh the list afterwards.
 */
#region

using System;
using System.Linq;
using System.Windows;

using Microsoft.Win32;

using CYVETO.XAMLControls.BasicForms;

#endregion

namespace CYVETO.Sys.FileManagementSystem
{
  public partial class usrPridatSmazatDMSPrilohu
  {
    private readonly IOneFileTransportObject baseObject;

    public usrPridatSmazatDMSPrilohu(IOneFileTransportObject _baseObject)
    {
      baseObject = _baseObject;
      InitializeComponent();
      // This must run after InitializeComponent, because lstSoubory is created there.
      naplnSePodleObjektu();
      btnPridat.Click += btnPridat_Click;
      btnSmazat.Click += btnSmazat_Click;

      NadpisNadForm = "Přílohy";
    }

    protected override void cretaWindow()
    {
      base.cretaWindow();
      SkryjDolniPanel();
      Thisform.WindowStyle = WindowStyle.ToolWindow;
    }

    public void naplnSePodleObjektu() { lstSoubory.ItemsSource = baseObject.TransportFiles; }

    private void btnPridat_Click(object sender, EventArgs e)
    {
      var icoldlg = new OpenFileDialog();
      icoldlg.Title = "Přidat soubor";
      icoldlg.RestoreDirectory = true;
      icoldlg.Filter = "Všechny soubory (*.*)|*.*";
      icoldlg.Multiselect = true;
      if (icoldlg.ShowDialog() == true)
      {
        foreach (string fileName in icoldlg.FileNames)
        {
          // Matching uses the full path or the bare name, so C:\a\x.txt and D:\b\x.txt count as
          // the same file.
          OneFile existujici = baseObject.TransportFiles.Where(p => p.FileName == fileName || System.IO.Path.GetFileName(p.FileName) == System.IO.Path.GetFileName(fileName)).FirstOrDefault();
          // When nothing matches, existujici is null, Contains(null) is false and the file is
          // added.
          if (!baseObject.TransportFiles.Contains(existujici))
          {
            OneFile newOneFile = OneFile.ParseFile(fileName);
            newOneFile.OneFileState = OneFileStateEnum.Insert;
            baseObject.TransportFiles.Add(newOneFile);
          }
        }
        lstSoubory.Items.Refresh();
      }
    }

    private void btnSmazat_Click(object sender, EventArgs e)
    {
      if (lstSoubory.SelectedItem != null)
      {
        var vybranySoubor = (OneFile) lstSoubory.SelectedItem;

        vybranySoubor.OneFileState = OneFileStateEnum.Delete;
        // This guard keeps a second delete of the same item from appending the marker twice.
        if (vybranySoubor.FileName.IndexOf(OneFile.KeSmazaniText) == -1)
        {
          vybranySoubor.FileName += OneFile.KeSmazaniText;
          vybranySoubor.Buffer = null;
        }
        lstSoubory.Items.Refresh();
      }
    }
  }
}
