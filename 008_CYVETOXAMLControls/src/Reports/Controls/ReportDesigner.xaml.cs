using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Utils;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports.Designer;
using CYVETO.CYVETOFramework;
namespace CYVETO.XAMLControls.Reports.Controls
{
}
