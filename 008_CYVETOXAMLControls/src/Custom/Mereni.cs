using System.Diagnostics;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.Custom {
  /// <summary>
  /// Nastroj pro mereni spotreby pameti nebo casu vykonu kodu.
  /// </summary>
  public class Mereni {
    /// <summary>
    /// Typy mereni
    /// </summary>
    public enum Typ { Pamet, Cas };

    /// <summary>
    /// Typ mereni.
    /// </summary>
    private Typ typ;

    /// <summary>
    /// Stopky pro mereni casu.
    /// </summary>
    private Stopwatch stopwatch;

    /// <summary>
    /// Merena hodnota pred vstupem do sectiony
    /// </summary>
    private long before = 0;

    /// <summary>
    /// Merena hodnota po vystupy ze sekce
    /// </summary>
    private long after = 0;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="Mereni"/> class.
    /// </summary>
    /// <param name="typ">Typ mereni.</param>
    public Mereni(Typ typ) {
      this.typ = typ;
      // Only time measurement gets a stopwatch; for Pamet it stays null and the Cas branches are
      // never reached.
      if (typ == Typ.Cas) this.stopwatch = new Stopwatch();
    }

    /// <summary>
    /// Jedná se o pozátek merení hodnoty.
    /// </summary>
    public void Begin() {
      switch (this.typ) {
        case Typ.Pamet:
          this.before = KontrolaPameti.GetAlocatedMemorySize();
          break;
        case Typ.Cas:
          // Start resumes rather than resets, so repeated Begin/End pairs on one instance add up
          // their elapsed time.
          this.stopwatch.Start();
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Jedná se o konec merení hodnoty.
    /// </summary>
    public void End() {
      switch (this.typ) {
        case Typ.Pamet:
          this.after = KontrolaPameti.GetAlocatedMemorySize();
          break;
        case Typ.Cas:
          this.stopwatch.Stop();
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Ukáže výsledek merení jako messagebox.
    /// </summary>
    public void ShowResult() {
      string l_strRes = "";

      switch (this.typ) {
        case Typ.Pamet:
          // Can be negative if memory was released in between. N0 groups thousands in the current
          // culture, e.g. 1234567 shows as 1,234,567 in English.
          l_strRes = (this.after - this.before).ToString("N0");
          
          break;
        case Typ.Cas:
          l_strRes = (this.stopwatch.ElapsedMilliseconds).ToString("N0");
          
          break;
        default:
          break;
      }

      MessageBox.Show("Result: "+l_strRes);
    }
  }
}
