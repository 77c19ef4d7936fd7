/*
 * Declares what a code-list object exposes: flags for threaded, non-waiting, loaded and cached
 * reading, two data-reading methods, an identifying string and a lookups flag.
 */
namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Interface pro ciselnik. 
    /// </summary>
    public interface AvICiselnik
    {
        bool ThreadingRead { get; set; }
        bool NoWait { get; set; }
        bool Loaded { get; set; }
        bool FromCache { get; set; }
        void ReadData();
        void DoReadData();
        string IdentString { get; }

        void SetReadLookupsProbehlo();
        bool ReadLookupsProbehlo { get; }
    }
}
