/*
 * Lazily picks and caches one IAgendaGridFactory, and all agenda grids are created through it. On
 * first read it chooses a type name by CYVETORozhrani, loads that type from this assembly and
 * creates it with its parameterless constructor. The setter replaces the cached factory, and
 * assigning null makes the next read choose again.
 */
using System;
using CYVETO.Prizpusobeni;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Vytvari seznamy (gridy) agend tovarnou rozhrani, ve kterem aplikace bezi: bez nastavene tovarny
    /// WinForms DevExpressAgendaGridFactory, pro WPF a XBAP C1AgendaGridFactory.
    /// </summary>
    public static class CYVETOAgendaGridGenerator
    {
        private static IAgendaGridFactory factory = null;

        public static IAgendaGridFactory Factory
        {
            get
            {
                if (factory == null)
                {
                    CYVETOAplication.CYVETOTypRozhrani rozhrani = CYVETOAplication.Instance.CYVETORozhrani;
                    string typ = rozhrani == CYVETOAplication.CYVETOTypRozhrani.WPF || rozhrani == CYVETOAplication.CYVETOTypRozhrani.XBAP
                        ? "CYVETO.XAMLControls.Prizpusobeni.C1AgendaGridFactory"
                        : "CYVETO.WinControls.Prizpusobeni.DevExpressAgendaGridFactory";
                    // GetType with throwOnError true throws when the chosen type is not in this
                    // assembly, so a missing factory fails on first use instead of returning null.
                    factory = (IAgendaGridFactory)Activator.CreateInstance(typeof(CYVETOAgendaGridGenerator).Assembly.GetType(typ, true));
                }
                return factory;
            }
            set { factory = value; }
        }

        public static IDataGridProAgendu CreateAgendaGrid(object praAgenda)
        {
            return Factory.CreateAgendaGrid(praAgenda);
        }

        public static IDataGridProAgendu CreateAgendaGrid()
        {
            return Factory.CreateAgendaGrid();
        }
    }
}
