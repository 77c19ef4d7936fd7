/*
 * Shows the shared optimization log as a four-column table in a FlowDocument reader: start time,
 * indented text, record count and total milliseconds. The constructor sets the shared visible flag
 * and the Closed handler clears it. The table is rebuilt only when no document exists yet or the
 * log's last record time differs from the one shown. The auto-refresh checkbox drives a one-second
 * timer that calls the same rebuild, and the on-top checkbox sets Topmost. Clearing empties the
 * log and then asks for a rebuild.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;

namespace CYVETO.XAMLControls.Utils
{
/// <summary>
/// Interaction logic for frmCYVETOOptimalizationLog.xaml
/// </summary>
public partial class frmCYVETOOptimalizationLog : IDisposable
{

  private System.Windows.Forms.Timer refreshTimer;
  /// <summary>
  /// Holds the last record time already rendered; it is compared with the log to skip needless
  /// rebuilds.
  /// </summary>
  private DateTime lastShowedRecord = DateTime.MinValue;

  public frmCYVETOOptimalizationLog()
  {
    CYVETOOptimalizationLog.IsFrmCYVETOOptimalizationLogVisible = true;
    InitializeComponent();
    nactiLog();
  }

  /// <summary>
  /// Returns true when the table was rebuilt and false when it was skipped.
  /// </summary>
  private bool nactiLog()
  {
    bool result = false;
    //Pokud nemáme co ukazovat, proč aktualizovat.
    if (docReader.Document == null || lastShowedRecord != CYVETOOptimalizationLog.LastRecord)
    {
      lastShowedRecord = CYVETOOptimalizationLog.LastRecord;
      result = true;

      TableRow lastTableRow = null;
      Dictionary<Guid, CYVETOLogItem> swLog = CYVETOOptimalizationLog.GetLog();
      FlowDocument p_docu = new FlowDocument();

      p_docu.FontSize = 12;
      p_docu.Background = new SolidColorBrush(Color.FromRgb(250, 250, 250));
      // A very large column width keeps the document in a single column across the reader.
      p_docu.ColumnWidth = 99999;

      //table
      Table p_table = new Table();
      p_docu.Blocks.Add(p_table);

      //sloupce
      p_table.Columns.Add(new TableColumn());
      p_table.Columns.Add(new TableColumn());
      p_table.Columns.Add(new TableColumn());
      p_table.Columns.Add(new TableColumn());
      // Columns 0, 2 and 3 get fixed widths; the text column keeps the default width.
      p_table.Columns[0].Width = new GridLength(70);
      p_table.Columns[2].Width = new GridLength(50);
      p_table.Columns[3].Width = new GridLength(50);

      //rows
      TableRowGroup p_trGroup = new TableRowGroup();
      p_table.RowGroups.Add(p_trGroup);
      TableRow header = new TableRow();
      p_trGroup.Rows.Add(header);
      header.Cells.Add(new TableCell(new Paragraph(new Run("Spuštění"))));
      header.Cells.Add(new TableCell(new Paragraph(new Run("Text"))));
      header.Cells.Add(new TableCell(new Paragraph(new Run("Počet"))));
      header.Cells.Add(new TableCell(new Paragraph(new Run("Čas ms"))));

      if (swLog != null)
      {
        foreach (CYVETOLogItem log in swLog.Values)
        {
          // Hidden entries get no row.
          if (log.Hidden)
          {
            continue;
          }
          TableRow p_data = new TableRow();
          p_trGroup.Rows.Add(p_data);

          //level
          string level = "".PadRight(log.Level, '\t');

          double lastRowTime = log.GetTotalTime().TotalMilliseconds;
          p_data.Cells.Add(new TableCell(new Paragraph(new Run(log.Start.ToLongTimeString()))));
          p_data.Cells.Add(new TableCell(new Paragraph(new Run(" " + level + log.Text))));
          // A count of -1 leaves the cell empty; N0 adds group separators with no decimals.
          p_data.Cells.Add(new TableCell(new Paragraph(new Run(log.RecordCount != -1? log.RecordCount.ToString("N0"):""))));
          p_data.Cells.Add(new TableCell(new Paragraph(new Run(lastRowTime.ToString("N0")))));

          p_data.Cells[0].TextAlignment = TextAlignment.Right;
          p_data.Cells[2].TextAlignment = TextAlignment.Right;
          p_data.Cells[3].TextAlignment = TextAlignment.Right;
          SolidColorBrush b = new SolidColorBrush(Color.FromRgb(100, 100, 100));//vychozi barva
          string noteToolTip = "";
          string noteParagraph = "";
          // Passes in a default grey brush and empty notes by reference; the entry may replace any
          // of them.
          log.GetWarningTextAndBrush(ref b, ref noteToolTip, ref noteParagraph);
          p_data.Cells[1].Foreground = b;

          //pokud je na radkce informacni text = ukaž v tooltipu
          if (!string.IsNullOrEmpty(noteToolTip))
            p_data.Cells[1].ToolTip = noteToolTip;

          // When both notes are set, this assignment runs second, so the paragraph note wins the
          // tooltip.
          if (!string.IsNullOrEmpty(noteParagraph)) //pokud je na radkce informacni text = ukaž v tooltipu
            p_data.Cells[1].ToolTip = noteParagraph;
          lastTableRow = p_data;
        }
      }

      docReader.Document = p_docu;
      // Scrolls the reader to the newest visible entry.
      if (lastTableRow != null) lastTableRow.BringIntoView();
    }
    return result;
  }

  private void chckAutoRfresh_Checked(object sender, System.Windows.RoutedEventArgs e) { nastavChovani(); }

  private void chckOnTOP_Checked(object sender, System.Windows.RoutedEventArgs e) { nastavChovani(); }

  /// <summary>
  /// Both checkboxes route here. A timer is created only when none exists, so repeated checks never
  /// stack timers, and unchecking disposes it.
  /// </summary>
  private void nastavChovani()
  {
    Topmost = chckOnTOP.IsChecked.Value;
    if (!chckAutoRfresh.IsChecked.Value && refreshTimer != null)
      disposeTimer();
    if (chckAutoRfresh.IsChecked.Value && refreshTimer == null)
    {
      refreshTimer = new System.Windows.Forms.Timer();
      refreshTimer.Tick += refreshTimer_Tick;
      refreshTimer.Interval = 1000;
      refreshTimer.Start();
    }
  }

  #region IDisposable Members

  public void Dispose() { disposeTimer(); }

  private void disposeTimer()
  {
    if (refreshTimer != null)
    {
      refreshTimer.Stop();
      // The handler is detached and the field nulled, so nastavChovani can later create a fresh
      // timer.
      refreshTimer.Tick -= refreshTimer_Tick;
      KontrolaPameti.DisposeNotNull(refreshTimer);
      refreshTimer = null;
    }
  }

  #endregion

  private void refreshTimer_Tick(object sender, EventArgs e) { nactiLog(); }

  private ScrollViewer docReaderScrollViewer = null;
  /// <summary>
  /// Lazily finds and caches the reader's ScrollViewer. It first searches the reader itself. Then
  /// it walks down level by level: it takes a ScrollViewer child directly, searches inside the
  /// other children, and otherwise descends into the first child. It returns null without caching
  /// when it reaches an element with no children.
  /// </summary>
  public ScrollViewer DocReaderScrollViewer
  {
    get
    {
      if (docReaderScrollViewer == null)
      {
        DependencyObject swimmer = docReader;
        object result = TreeHelper.FindChildren<ScrollViewer>(swimmer);
        if (result != null && result is ScrollViewer)
        {
          this.docReaderScrollViewer = result as ScrollViewer;
          return this.docReaderScrollViewer;
        }
        do
        {
          if (VisualTreeHelper.GetChildrenCount(swimmer) > 0)
          {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(swimmer); i++)
            {
              DependencyObject child = VisualTreeHelper.GetChild(swimmer as Visual, i);
              if (child as ScrollViewer != null)
              {
                swimmer = child;
                break;
              }
              else
              {
                object nalezeny = TreeHelper.FindChildren<ScrollViewer>(child);
                if (nalezeny != null && nalezeny is ScrollViewer)
                {
                  this.docReaderScrollViewer = nalezeny as ScrollViewer;
                  return this.docReaderScrollViewer;
                }
              }
            }
            // If the loop broke on a ScrollViewer child, swimmer already holds it; otherwise the
            // walk goes one level deeper through child 0.
            if (!(swimmer is ScrollViewer))
              swimmer = VisualTreeHelper.GetChild(swimmer as Visual, 0);
          }
          else
          {
            return null;
          }


        } while (!(swimmer is ScrollViewer));

        this.docReaderScrollViewer = swimmer as ScrollViewer;

      }
      return this.docReaderScrollViewer;
    }

  }

  private void btnClear_Click(object sender, System.Windows.RoutedEventArgs e)
  {
    CYVETOOptimalizationLog.ClearLog();
    // The rebuild redraws only if the log's last record time now differs from the one shown.
    nactiLog();
  }

  private void frmCYVETOOptimalizationLogg_Closed(object sender, EventArgs e)
  {
    CYVETOOptimalizationLog.IsFrmCYVETOOptimalizationLogVisible = false;
  }

  private void opacitySlider_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
  {
    // The slider value is used directly as opacity, which WPF treats as 0 for transparent and 1
    // for opaque.
    this.Opacity = opacitySlider.Value;
  }

}
}
