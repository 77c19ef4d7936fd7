using System;
using System.Collections.Generic;
using System.Reflection;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Kontrola uvolnovani pameti: tabulka zijicich objektu (IKontrolaPameti se zapisuji pod svym guidem
    /// a pri uvolneni odmazavaji), bezpecne Dispose a odpojeni delegatu ze statickych udalosti.
    /// </summary>
    public static class KontrolaPameti
    {
        private static readonly Dictionary<string, string> tabulka = new Dictionary<string, string>();

        /// <summary>
        /// Zapise zijici objekt (guid -> popis).
        /// </summary>
        public static void ZapisObjektDoTabulky(string guid, string popis)
        {
            lock (tabulka)
                tabulka[guid] = popis;
        }

        /// <summary>
        /// Zmeni popis zapsaneho objektu; nezapsany objekt se nezapise.
        /// </summary>
        public static void ObnovPopisVTabulce(string guid, string popis)
        {
            lock (tabulka)
            {
                if (tabulka.ContainsKey(guid))
                    tabulka[guid] = popis;
            }
        }

        /// <summary>
        /// Odmaze uvolneny objekt z tabulky.
        /// </summary>
        public static void OdmazniObjektZTabulky(string guid)
        {
            lock (tabulka)
                tabulka.Remove(guid);
        }

        /// <summary>
        /// Velikost pameti alokovane spravovanou haldou (v bajtech).
        /// </summary>
        public static long GetAlocatedMemorySize()
        {
            return GC.GetTotalMemory(false);
        }

        public static void DisposeNotNull(IDisposable objekt)
        {
            if (objekt != null)
                objekt.Dispose();
        }

        /// <summary>
        /// Uvolni objekt, pokud jde uvolnit; chyby pri uvolnovani ignoruje.
        /// </summary>
        public static void TryToDisposeNotNull(object objekt)
        {
            IDisposable d = objekt as IDisposable;
            if (d == null)
                return;
            try
            {
                d.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Odebere ze staticke udalosti typu vsechny delegaty, jejichz cilem je target (jinak by ho
        /// staticka udalost drzela v pameti). Hleda staticke pole delegatu udalosti (jmeno udalosti,
        /// pripadne s malym pismenem na zacatku).
        /// </summary>
        public static void RemoveDelegateStatic(Type typ, string udalost, object target)
        {
            if (typ == null || string.IsNullOrEmpty(udalost) || target == null)
                return;
            BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            FieldInfo pole = typ.GetField(udalost, flags)
                ?? typ.GetField(char.ToLowerInvariant(udalost[0]) + udalost.Substring(1), flags);
            if (pole == null || !typeof(Delegate).IsAssignableFrom(pole.FieldType))
                return;
            lock (typ)
            {
                Delegate d = (Delegate)pole.GetValue(null);
                if (d == null)
                    return;
                foreach (Delegate cast in d.GetInvocationList())
                {
                    if (ReferenceEquals(cast.Target, target))
                        d = Delegate.Remove(d, cast);
                }
                pole.SetValue(null, d);
            }
        }

        /// <summary>
        /// Uvolni hostitele WinForms kontrolek (WindowsFormsHost) v logickem strome WPF prvku i s jejich kontrolkami.
        /// </summary>
        public static void DisposeWindowsFormHosts(object prvek)
        {
            if (prvek != null)
                uvolniHostitele(prvek);
        }

        private static void uvolniHostitele(object prvek)
        {
            System.Windows.Forms.Integration.WindowsFormsHost host = prvek as System.Windows.Forms.Integration.WindowsFormsHost;
            if (host != null)
            {
                DisposeNotNull(host.Child);
                host.Child = null;
                host.Dispose();
                return;
            }
            System.Windows.DependencyObject d = prvek as System.Windows.DependencyObject;
            if (d == null)
                return;
            foreach (object dite in System.Windows.LogicalTreeHelper.GetChildren(d))
                uvolniHostitele(dite);
        }
    }
}
