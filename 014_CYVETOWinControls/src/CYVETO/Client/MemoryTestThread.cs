using System;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.Client
{
    /// <summary>
    /// Provede test pameti agendy (MemoryTestLauncher): otevre agendu v okne, zavre ji a zapise do
    /// MemoryDifferenceLoger, kolik pameti po ni zustalo obsazeno.
    /// </summary>
    public static class MemoryTestThread
    {
        public static void Test(IFormProAgendu formProAgendu, IDefiniceAgendy definice)
        {
            long pred = GC.GetTotalMemory(true);
            PraAgenda agenda = Agendy.SpustAgendu(definice, formProAgendu);
            if (agenda != null)
                Agendy.ZavriAgendu(agenda, formProAgendu, false);
            agenda = null;
            long po = GC.GetTotalMemory(true);
            MemoryDifferenceLoger.Zapis(definice.ID, pred, po);
            AvTrace.WriteToTrace(MemoryDifferenceLoger.GetProtocol(), null, AvTrace.TraceType.UserOperation);
        }
    }
}
