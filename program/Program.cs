using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CYVETO.Client;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base;
using CYVETO.EDS.Base.EDSWebForm;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CYVETO.Tests")]

namespace CYVETO
{
    /// <summary>
    /// Start klienta: pripravi aplikaci, pri splash screenu nacte konfiguraci a spusti hlavni okno,
    /// ktere pri nacteni prihlasi uzivatele. Argument sluzbaEDS misto toho hostuje webovou sluzbu
    /// formulare EDS (FormularEDSSMVS), argument wpf spusti rozhrani WPF (hlavni ramec MainFrame), argument formular
    /// spusti formularovou aplikaci EDS pro zadatele (formular EDS nad souborem projektu .EDS, bez databaze).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && string.Compare(args[0], "sluzbaEDS", true) == 0)
            {
                hostujSluzbuEDS();
                return;
            }
            if (args.Length > 0 && string.Compare(args[0], "wpf", true) == 0)
            {
                spustWpf();
                return;
            }
            try
            {
                CYVETOAplication.Instance.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.EDS;
                if (args.Length > 0 && string.Compare(args[0], "formular", true) == 0)
                    nastavFormular();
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

        /// <summary>
        /// Formularova aplikace EDS pro zadatele: bez databaze (prihlaseni bez dialogu, ciselniky ze souboru .EDS),
        /// data formulare sdili aplikace (caMain.DataFormu).
        /// </summary>
        internal static void nastavFormular()
        {
            CYVETOAplication.Instance.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.EDSForm;
            AvTrace.SetBezimBezDatabaze(true);
            // rok formulare do otevreni souboru (soubor ho nastavi na svuj)
            caMain.Rok = DateTime.Now.Year;
            caMain.DataFormu = new cDataFormu();
        }

        /// <summary>
        /// Rozhrani WPF: aplikace WPF s oknem, ve kterem je hlavni ramec MainFrame (prihlaseni LoginControl,
        /// seznam agend, agendy v ramci). Kde WPF neni (Mono), skonci chybovou zpravou programu.
        /// </summary>
        private static void spustWpf()
        {
            CYVETOAplication.Instance.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.EDS;
            CYVETOAplication.Instance.CYVETORozhrani = CYVETOAplication.CYVETOTypRozhrani.WPF;
            try
            {
                spustWpfOkno();
            }
            catch (Exception e)
            {
                StartUpUtils.SetUIVariablesWin();
                CYVETOAplication.CYVETOErrors.UserErrors(e);
            }
        }

        // WPF typy jen v teto metode: kde WPF neni, selze az jeji volani (v try vyse)
        private static void spustWpfOkno()
        {
            System.Windows.Application aplikace = new System.Windows.Application();
            System.Windows.Window okno = new System.Windows.Window();
            okno.Title = CYVETOAplication.Instance.ApplicationName;
            okno.Content = new CYVETO.XAMLControls.Agendy.MainFrame(okno);
            aplikace.Run(okno);
        }

        /// <summary>
        /// Hostuje sluzbu FormularEDSSMVS na adrese webServiceFormular z client.config (tam ji hleda i formular),
        /// dokud se proces neukonci.
        /// </summary>
        private static void hostujSluzbuEDS()
        {
            CYVETOAplication.Instance.ApplicationIdentifier = CYVETOAplication.ApplicationIdentifierEnum.EDS;
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(Enviroment.GetAppPath(), AvTrace.FileNameClientConfigApplicationIdentifier));
            string adresa = config.SelectSingleNode("//webServiceFormular/@webServiceAddress").Value;
            using (ServiceHost host = VytvorHostSluzbyEDS(adresa))
            {
                host.Open();
                Console.WriteLine("Služba FormularEDSSMVS běží na " + adresa);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>
        /// Host sluzby cProjektSingle_Wcf s BasicHttpBinding formulare na adrese adresa (neotevreny).
        /// </summary>
        internal static ServiceHost VytvorHostSluzbyEDS(string adresa)
        {
            BasicHttpBinding binding = (BasicHttpBinding)WebServiceClient.CreateBinding(adresa);
            // naslouchat jen na hostiteli adresy (127.0.0.1), ne na vsech rozhranich
            binding.HostNameComparisonMode = HostNameComparisonMode.Exact;
            ServiceHost host = new ServiceHost(typeof(cProjektSingle_Wcf));
            host.AddServiceEndpoint(typeof(CYVETO.EDS.Akce.IcProjektSingle_Wcf), binding, adresa);
            return host;
        }
    }
}
