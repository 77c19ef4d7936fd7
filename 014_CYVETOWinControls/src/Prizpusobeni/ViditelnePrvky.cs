using System.Reflection;
using CYVETO.CYVETOFramework;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using System.ComponentModel;

namespace CYVETO.WinControls.Prizpusobeni
{
    public class ViditelnePrvky : ViditelnePrvkyBase
    {
        public ViditelnePrvky()
        {
        }

        public ViditelnePrvky(bool lightMode)
            : base(lightMode)
        {
        }

        /// <summary>
        /// Vrací seznam s cudly vazanými na agendu, ze které se poslal objekt pro naplnění. Objekt není zkušeným způsobem sloučen (jedna návěští - více sloupců), seznam je tedy nutno otestovat
        /// na existenci podseznamu a následné volve rozpracovat. Pokud tento mechanismus není funkční ve společné knihovně se používá fce VratSeznamSCudly() bez parametrů, tudíž je ponecháno
        /// ke zpětné kompatibilitě.
        /// </summary>
        /// <param name="agenda"></param>
        /// <returns></returns>
        public override ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(PraAgenda agenda)
        {
            // The cast throws InvalidCastException if the generated grid does not implement the
            // interface.
            return (ISeznamSCudlySeVsemaVlastnostma) CYVETOAgendaGridGenerator.CreateAgendaGrid(agenda);
        }

        /// <summary>
        /// Implementuje se při vyhledávání vazeb v objektu. Zatím se podporuje pouze pro 1 typ, ale do budoucna bude prostor pro jakýkoliv typ
        /// </summary>
        /// <returns></returns>
        public override ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly()
        {
            return (ISeznamSCudlySeVsemaVlastnostma) CYVETOAgendaGridGenerator.CreateAgendaGrid();
        }

        public override ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(IContainer components)
        {
            return new AvSeznamSCudly(components);
        }
        public override ISeznamSpustenychAgend VratSeznamSpustenychAgend()
        {
            return new CYVETO.WinControls.Agendy.SeznamSpustenychAgend();
        }

        public override IfrmReportsSeVsemaVlastnostma VratFrmReports()
        {
            return new CYVETO.WinControls.BasicForms.frmFilter();
        }

        #region old sestavy

        private ISestavyOld objektProStareSestavy;

        public override object ObjektProStareSestavy
        {
            get
            {
                // The assembly is loaded only if the file exists in the current working directory;
                // otherwise null is returned and asked for again on the next read.
                if (objektProStareSestavy == null &&
                    System.IO.File.Exists("AvisSestavy.dll"))
                {
                    // CreateInstance returns null if the type is missing, which leaves the field
                    // null and repeats the load on the next read.
                    objektProStareSestavy = (ISestavyOld)System.Reflection.Assembly.LoadFrom("AvisSestavy.dll").CreateInstance("CYVETO.Sestavy.cDefiniceFiltruOld");
                }


                return objektProStareSestavy;
            }
            set
            {
                // The cast throws for a value of any other type, and null resets the value so the
                // next read loads it again.
                objektProStareSestavy = (ISestavyOld)value;
            }
        }

        #endregion
    }
}
