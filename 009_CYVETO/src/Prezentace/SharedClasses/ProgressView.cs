using System.Windows.Threading;
using System.Data.SqlClient;
using CYVETO.CYVETOFramework;

namespace CYVETO.Prezentace.SharedClasses {
	/// <summary>
	/// Okno zobrazujici prubeh prunou spusteneho z avize pomoci metody InvokeMethod
	/// </summary>
	public class ProgressView {}
}
