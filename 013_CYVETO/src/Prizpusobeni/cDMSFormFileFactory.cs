using System;
using System.Reflection;

namespace CYVETO.Prizpusobeni
{
    public static class cDMSFormFileFactory
    {
       public static ICDMSFormFile GetCDMSFormFileInstance()
        {

           // Path resolves against the application base directory; a missing file throws
           // FileNotFoundException.
           Assembly JalriLorAssembly = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "caDMS.dll"));
           Type CYVETOType = JalriLorAssembly.GetType("CYVETO.LanbeVan.DMS.frmDMSDokumentMetadata");
           // GetType returns null when the type name is absent, making CreateInstance throw; the
           // cast throws InvalidCastException.
           return (ICDMSFormFile)Activator.CreateInstance(CYVETOType);
        }
    }
}
