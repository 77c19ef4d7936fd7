/*
 * Lets an implementer take a DataRow keyed by UID through Synchronize, expose SynchronizeEvent
 * with the same signature, and keep two flags.
 */
using System.Data;

namespace CYVETO.WinControls.Interfaces
{
	public delegate void SynchronizeDelegate(string UID, DataRow dr);

	public interface AvISynchronize
	{
		event SynchronizeDelegate SynchronizeEvent;

		void Synchronize(string UID, DataRow dr);

		bool IsHidden { get; set; }

		bool PrvniSynchronizaceProbehla { get; set; }
	}
}
