/*
 * Holds one UID string, null until set, with no other state.
 */
namespace CYVETO.WinControls.Filter
{
    public class VratSeznamSCudlyProPodseznamParams
    {
        public string UID = null;
    }//class
}//namespace
