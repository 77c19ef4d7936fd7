/*
 * Enumerates the four counters the framework tracks, valued 0 to 3.
 */
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETOFramework
{
	public enum CounterType
	{
		PrihlaseniUzivatele,
		PocetUlozenychRadku,
		PocetSestav,
		PocetInvoke
	}

}
