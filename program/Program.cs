using System;
using System.Windows.Forms;
using CYVETO.Client;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Base;
using CYVETO.Prizpusobeni;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CYVETO.Tests")]

namespace CYVETO
{
    /// <summary>
    /// Start klienta: pripravi aplikaci, pri splash screenu nacte konfiguraci a spusti hlavni okno,
    /// ktere pri nacteni prihlasi uzivatele.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                CYVETOAplication.Instance.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.EDS;
                StartUpUtils.InitApplication(args);
                StartUpUtils.InitApplicationPriSplashSc();
                Application.Run(new MainMdiContainerIsprofin());
            }
            catch (TypeInitializationException e)
            {
                StartUpUtils.OsetriTypeInitializationException(e);
            }
            catch (InvisibleException)
            {
                // aplikace se ukoncuje, uzivatel uz byl informovan
            }
        }
    }
}
