/*
 * Routes four register operations to cPokladnaSingl. With AvTrace.OnlyOneProxy set, each goes
 * through CallProcedure.Invoke with the method name as a string and the arguments in signature
 * order. Otherwise a new cPokladnaSingl is created per call and invoked directly. Both paths hand
 * back the same result type.
 */
namespace CYVETO.LanbeVan.Pokladna
{
    using System.Data;
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cPokladnaSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cPokladnaSingl_Proxy
    {
        public static DataTable GetPoklInfo(cPokladna pokladna)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((DataTable)(CallProcedure.Invoke(typeof(cPokladnaSingl), "GetPoklInfo", new object[] {
                    pokladna})));
            }
            return new cPokladnaSingl().GetPoklInfo(pokladna);
        }

        public static bool VyprselIntervalProPrenosDoPU(cPokladna pokladna)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // Casting the returned object to bool throws if Invoke returns null.
                return ((bool)(CallProcedure.Invoke(typeof(cPokladnaSingl), "VyprselIntervalProPrenosDoPU", new object[] {
                    pokladna})));
            }
            return new cPokladnaSingl().VyprselIntervalProPrenosDoPU(pokladna);
        }

        public static string UdelejPrenosDoUcta(cPokladna pokladna, bool jenKontrola, DBGuid cStredisko_id, bool vcetneStornovanych, bool strediskaZMoznychZdrojuUcetnictvi)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The five arguments must stay in the order of the target signature, because the
                // object array is positional.
                return ((string)(CallProcedure.Invoke(typeof(cPokladnaSingl), "UdelejPrenosDoUcta", new object[] {
                    pokladna, jenKontrola, cStredisko_id, vcetneStornovanych, strediskaZMoznychZdrojuUcetnictvi})));
            }
            return new cPokladnaSingl().UdelejPrenosDoUcta(pokladna, jenKontrola, cStredisko_id, vcetneStornovanych, strediskaZMoznychZdrojuUcetnictvi);
        }

        public static void UdelejUzaverku(cPokladna pokladna)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CallProcedure.Invoke(typeof(cPokladnaSingl), "UdelejUzaverku", new object[] {
                    pokladna});
                // Returns here so the direct call below is not made as well, which would run the
                // closing a second time.
                return;
            }
            new cPokladnaSingl().UdelejUzaverku(pokladna);
        }
    }
}
