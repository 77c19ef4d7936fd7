/*
 * Holds grid state across a refresh: the selected row, the marked rows keyed by a string id with
 * their row number, column widths and order, the frozen column count, and the grouping and
 * sorting. Callers add entries through the Pridej and Uloz methods and read them back through
 * getters that return the live collections. Two flags gate the data. PristeNeukladatOznaceneRadky
 * covers rows, widths and order, and PristeNeukladatGrupyARazeni covers grouping and sorting.
 * While a flag is true, adds to its group are skipped and VynulujNastaveni keeps that group's
 * data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Basic
{
    internal class NastaveniGriduProRefresh
    {
        /// <summary>
        /// Duplicate keys are not allowed here. Dictionary.Add throws ArgumentException on a
        /// repeated uid, so the rows must be cleared before they are collected again.
        /// </summary>
        private Dictionary<string, int> oznaceneRadky = new Dictionary<string, int>();
        private KeyValuePair<string, int> vybranyRadek = new KeyValuePair<string, int>();
        private List<PropertyGroupDescription> grupovani = new List<PropertyGroupDescription>();
        private List<SortDescription> sortovani = new List<SortDescription>();
        private Dictionary<string, int> poradiSloupcu = new Dictionary<string, int>();
        private Dictionary<string, double> sirkaSloupcu = new Dictionary<string, double>();

        private int zmrazeneSloupce = 0;
        private bool pristeNeukladatOznaceneRadky;
        private bool pristeNeukladatGrupyARazeni;

        internal NastaveniGriduProRefresh()
        {
            PristeNeukladatOznaceneRadky = false;
            PristeNeukladatGrupyARazeni = false;
        }

        internal bool PristeNeukladatOznaceneRadky { get => pristeNeukladatOznaceneRadky; set => pristeNeukladatOznaceneRadky = value; }
        internal bool PristeNeukladatGrupyARazeni { get => pristeNeukladatGrupyARazeni; set => pristeNeukladatGrupyARazeni = value; }
        internal Dictionary<string, int> OznaceneRadky { get { return oznaceneRadky; } }
        /// <summary>
        /// A default pair, with a null key and 0, until UlozVybranyRadek stores a value.
        /// </summary>
        internal KeyValuePair<string, int> VybranyRadek { get { return vybranyRadek; } }
        internal List<PropertyGroupDescription> Grupovani { get { return grupovani; } }
        internal List<SortDescription> Sortovani { get { return sortovani; } }
        internal Dictionary<string, int> PoradiSloupcu { get { return poradiSloupcu; } }
        internal Dictionary<string, double> SirkaSloupcu { get { return sirkaSloupcu; } }
        internal int ZmrazeneSloupce { get { return zmrazeneSloupce; } }

        /// <summary>
        /// Clears the data of each group whose flag is false. With natvrdo set to true, both flags
        /// are cleared first, so everything is reset. The frozen column count is reset together
        /// with the row group.
        /// </summary>
        internal void VynulujNastaveni(bool natvrdo = false)
        {
            if (natvrdo)
            {
                PristeNeukladatGrupyARazeni = false;
                PristeNeukladatOznaceneRadky = false;
            }

            if (!PristeNeukladatOznaceneRadky)
            {
                vybranyRadek = new KeyValuePair<string, int>();
                oznaceneRadky.Clear();
                zmrazeneSloupce = 0;
                sirkaSloupcu.Clear();
                poradiSloupcu.Clear();
            }

            if (!PristeNeukladatGrupyARazeni)
            {
                grupovani.Clear();
                sortovani.Clear();
            }
        }

        internal void UlozVybranyRadek(string uid, int poradoveCislo)
        {
            if (!PristeNeukladatOznaceneRadky)
                vybranyRadek = new KeyValuePair<string, int>(uid, poradoveCislo);
        }

        internal void PridejOznacenyRadek(string uid, int poradovecisloRadku)
        {
            if (!PristeNeukladatOznaceneRadky)
                oznaceneRadky.Add(uid, poradovecisloRadku);
        }

        internal void PridejGrupovani(PropertyGroupDescription groupDescription)
        {
            if (!PristeNeukladatGrupyARazeni)
                grupovani.Add(groupDescription);
        }

        internal void PridejSortovani(SortDescription sd)
        {
            if (!PristeNeukladatGrupyARazeni)
                sortovani.Add(sd);
        }

        /// <summary>
        /// Stores the value whatever the flags are.
        /// </summary>
        internal void UlozZmrazeneSloupce(int zs)
        {
            zmrazeneSloupce = zs;
        }

        /// <summary>
        /// A column name that is already stored makes Add throw, so VynulujNastaveni has to run
        /// before widths or order are collected again.
        /// </summary>
        internal void PridejSirkuSloupce(string nazev, double sirka)
        {
            if (!PristeNeukladatOznaceneRadky)
                sirkaSloupcu.Add(nazev, sirka);
        }

        internal void PridejPoradiSloupce(string nazev, int poradi)
        {
            if (!PristeNeukladatOznaceneRadky)
                poradiSloupcu.Add(nazev, poradi);
        }
    }
}
