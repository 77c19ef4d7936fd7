using System.Collections;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Base
{
	public class IsHash : Hashtable
	{
		#region Metody pro plneni Hashtable

    /// <summary>
    /// Constructor.
    /// </summary>
    public IsHash()
    {

    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="keys">Skupina klicu pro daa.</param>
    /// <param name="values">Skupina vztahujicich se k jednotlivym klicum</param>
    public IsHash (string[] keys, string[] values)
		{
			this.NaplnZeStringu(keys, values);
		}

    /// <summary>
    /// Nahrazeni atributu spolecnych pro OneWay listbox a Checklistbox.
    /// </summary>
    /// <param name="keys">Skupina klicu.</param>
    /// <param name="values">SKupina vztahujicich se k jednotlivym klicum.</param>
    public void NaplnZeStringu(string[] keys, string[] values)
		{
			int count = 0;	
			foreach(string s in keys)
			{
				Add(s, values[count]);
				count += 1;
			}

		}

		#endregion
	}

}
