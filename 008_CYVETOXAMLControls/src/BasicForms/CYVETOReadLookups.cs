using System.Windows;
using System.Windows.Forms.Integration;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Nacteni ciselniku WPF formulare (obdoba AvFormBasedOnUserControl.ReadLookups): projde logicky strom
    /// formulare a kazdy WPF ciselnik se zpusobem nacteni ReadLookUps, ktery jeste nenacital, nacte ve vlakne;
    /// WinForms ciselniky v hostitelich WindowsFormsHost nacte WinForms cestou (bez cekani na dobehnuti).
    /// Do ciselniku samotnych se nesestupuje.
    /// </summary>
    public static class CYVETOReadLookups
    {
        public static void ReadLookups(DependencyObject control)
        {
            foreach (object potomek in LogicalTreeHelper.GetChildren(control))
            {
                CYVETOCiselnik ciselnik = potomek as CYVETOCiselnik;
                WindowsFormsHost host = potomek as WindowsFormsHost;
                if (ciselnik != null)
                {
                    if (ciselnik.ThreadingRead && !ciselnik.ReadLookupsProbehlo && !ciselnik.NacteniDatProbehlo)
                    {
                        ciselnik.InitNacteniDatVeVlakne();
                        ciselnik.SpustNacteniDatVeVlakne();
                    }
                }
                else if (host != null)
                {
                    if (host.Child is AvUserControl)
                        AvFormBasedOnUserControl.ReadLookups(false, (AvUserControl)host.Child);
                }
                else if (potomek is DependencyObject)
                    ReadLookups((DependencyObject)potomek);
            }
        }
    }
}
