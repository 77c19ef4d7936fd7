using System;
using System.IO;
using System.Reflection;

namespace CYVETO.Sys
{
    /// <summary>
    /// Dohledavani knihoven, ktere runtime sam nenajde: knihovna jiz nactena pod stejnym jmenem (bez ohledu
    /// na verzi), pak knihovna stejneho jmena v adresari aplikace; kdyz neni ani ta, zepta se
    /// AssemblyNonResolveEvent (klient tam hleda knihovny agend).
    /// </summary>
    public static class HookAssembly
    {
        public delegate Assembly AssemblyNonResolveDelegate(ResolveEventArgs reArgs);

        /// <summary>
        /// Posledni moznost, kdyz knihovnu nenajde ani HookAssembly.
        /// </summary>
        public static event AssemblyNonResolveDelegate AssemblyNonResolveEvent;

        private static bool zapojeno = false;
        private static readonly object zamek = new object();

        /// <summary>
        /// Zapoji dohledavani do AppDomain.CurrentDomain.AssemblyResolve (jen jednou).
        /// </summary>
        public static void HookAssemblyResolve()
        {
            lock (zamek)
            {
                if (zapojeno)
                    return;
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(assemblyResolve);
                zapojeno = true;
            }
        }

        /// <summary>
        /// Jmeno pozadovane knihovny bez verze: "Abc, Version=1.0.0.0, Culture=neutral" -> "Abc, Culture=neutral".
        /// </summary>
        public static string GetAssemblyBezVerze(ResolveEventArgs reArgs)
        {
            string[] casti = reArgs.Name.Split(',');
            string vysledek = casti[0].Trim();
            for (int i = 1; i < casti.Length; i++)
            {
                if (!casti[i].Trim().StartsWith("Version=", StringComparison.OrdinalIgnoreCase))
                    vysledek += ", " + casti[i].Trim();
            }
            return vysledek;
        }

        private static Assembly assemblyResolve(object sender, ResolveEventArgs args)
        {
            string jmeno = new AssemblyName(args.Name).Name;
            // .resources pozadavky jsou pro satelitni knihovny, ty aplikace nema
            if (jmeno.EndsWith(".resources", StringComparison.OrdinalIgnoreCase))
                return null;

            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (string.Equals(a.GetName().Name, jmeno, StringComparison.OrdinalIgnoreCase))
                    return a;
            }

            foreach (string pripona in new string[] { ".dll", ".exe" })
            {
                string cesta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, jmeno + pripona);
                if (File.Exists(cesta))
                    return Assembly.LoadFrom(cesta);
            }

            AssemblyNonResolveDelegate posledni = AssemblyNonResolveEvent;
            return posledni != null ? posledni(args) : null;
        }
    }
}
