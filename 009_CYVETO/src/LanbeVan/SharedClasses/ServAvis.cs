using CYVETO.WinControls.Custom;
using CYVETO.LanbeVan.SharedClasses;
using CYVETO.WinControls.Prizpusobeni;
using System.Data.SqlClient;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SharedClasses
{
  partial class ServAvis
  {
  }
}
