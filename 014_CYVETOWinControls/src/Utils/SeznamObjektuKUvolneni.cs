using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Utils
{
    /// <summary>
    /// Objekty, ktere vlastnik (formular) uvolni, az bude sam uvolnen: kazdy nejvyse jednou, v poradi
    /// pridani. Objekt, ktery vlastnik uvolni sam drive, ze seznamu odebere.
    /// </summary>
    public class SeznamObjektuKUvolneni
    {
        private readonly List<IDisposable> objekty = new List<IDisposable>();

        public void Add(IDisposable objekt)
        {
            if (objekt != null && !objekty.Contains(objekt))
                objekty.Add(objekt);
        }

        /// <summary>
        /// Prida objekt, jen kdyz jde uvolnit (napr. filtr sestavy zadany rozhranim).
        /// </summary>
        public void TryAdd(object objekt)
        {
            Add(objekt as IDisposable);
        }

        public void Remove(object objekt)
        {
            IDisposable d = objekt as IDisposable;
            if (d != null)
                objekty.Remove(d);
        }

        /// <summary>
        /// Uvolni vsechny objekty seznamu a seznam vyprazdni; chyba pri uvolneni jednoho nezastavi ostatni.
        /// </summary>
        public void UvolniVse()
        {
            IDisposable[] kopie = objekty.ToArray();
            objekty.Clear();
            foreach (IDisposable d in kopie)
                KontrolaPameti.TryToDisposeNotNull(d);
        }
    }
}
