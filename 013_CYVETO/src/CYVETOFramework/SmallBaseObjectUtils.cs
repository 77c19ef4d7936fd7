/*
 * Helpers over business objects. One method checks how many records a load returned against a
 * LoadToListDefinitionEnum value, then throws or trims the list. The others walk the subordinate
 * tree that NactiPodrizene returns for a parent-key column. NastavPlatnostPodrizenym recurses
 * depth-first, narrowing each child's validity to that of its already narrowed parent.
 * VratPodrizeneKeSmazani walks level by level and numbers the deepest level first, so deleting in
 * key order removes children before their parents.
 */
using System;
using System.Collections.Generic;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Pomocne metody nad business objekty: nacitani podle definice poctu zaznamu a prace se stromem
    /// podrizenych zaznamu (vazba na nadrizeny pres sloupec cizi klic).
    /// </summary>
    public static class SmallBaseObjectUtils
    {
        /// <summary>
        /// Co ma nacteni seznamu zkontrolovat. Volajici pouzivaji mnoho nazvu; kazdy je alias jedne
        /// ze ctyr kontrol: List (bez kontroly), Single (prave jeden zaznam), SingleOrNull (nejvyse
        /// jeden) a TakeFirstOnly (jen prvni zaznam).
        /// </summary>
        public enum LoadToListDefinitionEnum
        {
            /// <summary>
            /// Aliases share their underlying value, so a switch on this enum sees only the four
            /// values 0 to 3, whichever name the caller used.
            /// </summary>
            None = 0,
            none = None, Default = None, LoadToListAsIs = None, DefinedBySessionId = None, All = None, loadAll = None,
            ReturnZeroOrManyRecordAllowed = None, NoListCheck = None, LoadAllObjects = None, ListOf0To_n_Records = None,
            List = None, returnSomeRecords = None, duleziDulezitost = None, databaseloadtolist = None, SelectAll = None,
            NijakePovinnostiToUseNSingle = None, LoadListFromDataStore = None, LTL_Normal = None, RoutineNameBySqlSP = None,
            DirectDataStoreQuery = None,

            Single = 1,
            single = Single, loadOnlyOne = Single, databasesingle = Single, SingleRecord = Single,
            ReturnExactlyOneRecordAllowed = Single, OnlyOneRecordAllowed_ElseException = Single, NenullNenasobny = Single,
            LoadListFromDataStoreThrowExceptionIfNoneOrMoreThanOneRecord = Single, LTL_OneRowvzdyPritomen = Single,
            ForceException_OnlyOneRecord = Single, AssertNotNull = Single, AssertIfNullOrNotFirstOnlyOne = Single,
            KdyzZadnyZaznamTakThrow = Single, MessageBox = Single, MandatoryOneOrNull = Single,

            SingleOrNull = 2,
            singleOrNull = SingleOrNull, SingleOrDefault = SingleOrNull, singleOrDefault = SingleOrNull,
            loadNullOrOnlyOne = SingleOrNull, databaseordefault = SingleOrNull, ZadnyZaznamAllowedSingleMozneNenajde = SingleOrNull,
            SingleThrowExceptionIfMultipleRecordsOrNull = SingleOrNull, SingleOrNullRecord = SingleOrNull,
            SelectSingleOrDefault = SingleOrNull, ReturnsFirstRecordOrNull = SingleOrNull, ReturnZeroOrOneRecordAllowed = SingleOrNull,
            OnlyOneRecordAllowed_ElseNull = SingleOrNull, OnlyOneOrNull = SingleOrNull,
            LoadListFromDataStoreThrowExceptionIfMoreThanOneRecord = SingleOrNull, LTL_OneOrNullRow = SingleOrNull,
            ForceException_OnlyOneRecord_OrNull = SingleOrNull, AssertIfNotNullOnlyOne = SingleOrNull,
            InfoMessageBoxForMoreThanOneRecord = SingleOrNull,

            TakeFirstOnly = 3,
        }

        /// <summary>
        /// Zkontroluje pocet nactenych zaznamu podle definice; pri poruseni vyhodi OnlyMessageBoxException
        /// s textem volajiciho, bez textu obecnou vyjimku. TakeFirstOnly seznam zkrati na prvni zaznam.
        /// </summary>
        public static List<T> ZkontrolujPocet<T>(List<T> seznam, LoadToListDefinitionEnum definice, string nazevObjektu,
            string textProViceZaznamuOnlyMessageBoxException, string textProNullOnlyMessageBoxException)
        {
            // None and all its aliases match no case and return the list untouched. A null list
            // therefore comes back as null only here, because the other three cases read Count.
            switch (definice)
            {
                case LoadToListDefinitionEnum.Single:
                    if (seznam.Count == 0)
                    {
                        // A text from the caller turns the failure into an
                        // OnlyMessageBoxException; without one, a general Exception names the
                        // object.
                        if (!string.IsNullOrEmpty(textProNullOnlyMessageBoxException))
                            throw new Exceptions.OnlyMessageBoxException(textProNullOnlyMessageBoxException);
                        throw new Exception("Nebyl nalezen žádný záznam (" + nazevObjektu + ").");
                    }
                    // vyhodViceZaznamu always throws, so with two or more records the break below
                    // is not reached.
                    if (seznam.Count > 1)
                        vyhodViceZaznamu(nazevObjektu, textProViceZaznamuOnlyMessageBoxException);
                    break;
                // Zero or one record passes, and an empty list is returned as is.
                case LoadToListDefinitionEnum.SingleOrNull:
                    if (seznam.Count > 1)
                        vyhodViceZaznamu(nazevObjektu, textProViceZaznamuOnlyMessageBoxException);
                    break;
                case LoadToListDefinitionEnum.TakeFirstOnly:
                    // Trims the caller's own list in place. For example, 5 records give
                    // RemoveRange(1, 4), which leaves only the first; an empty list stays empty.
                    if (seznam.Count > 1)
                        seznam.RemoveRange(1, seznam.Count - 1);
                    break;
            }
            // The returned list is the same instance that was passed in.
            return seznam;
        }

        /// <summary>
        /// Never returns normally; the text decides between an OnlyMessageBoxException and a
        /// general Exception.
        /// </summary>
        private static void vyhodViceZaznamu(string nazevObjektu, string text)
        {
            if (!string.IsNullOrEmpty(text))
                throw new Exceptions.OnlyMessageBoxException(text);
            throw new Exception("Bylo nalezeno více záznamů, očekáván nejvýše jeden (" + nazevObjektu + ").");
        }

        /// <summary>
        /// Zuzi platnost vsech podrizenych zaznamu (celeho podstromu, vazba sloupcem nazevSloupceNadrizeny)
        /// do platnosti nadrizeneho. Vraci zmenene zaznamy podle id; ulozi je volajici.
        /// </summary>
        public static Dictionary<string, IPlatnostOdDo> NastavPlatnostPodrizenym(SmallBaseObject nadrizeny, string nazevSloupceNadrizeny)
        {
            Dictionary<string, IPlatnostOdDo> zmenene = new Dictionary<string, IPlatnostOdDo>();
            // The parent must implement IPlatnostOdDo, or the cast throws. It is only read, never
            // changed or added to the result.
            nastavPlatnost((IPlatnostOdDo)nadrizeny, nadrizeny, nazevSloupceNadrizeny, zmenene);
            return zmenene;
        }

        private static void nastavPlatnost(IPlatnostOdDo platnostNadrizeneho, SmallBaseObject nadrizeny, string nazevSloupce, Dictionary<string, IPlatnostOdDo> zmenene)
        {
            foreach (SmallBaseObject podrizeny in nadrizeny.NactiPodrizene(nazevSloupce))
            {
                IPlatnostOdDo p = (IPlatnostOdDo)podrizeny;
                bool zmena = false;
                // A null bound on the parent means no limit and leaves the child alone. A null or
                // earlier start on the child is raised to the parent's start.
                if (!platnostNadrizeneho.PlatnostOd.IsNull
                    && (p.PlatnostOd.IsNull || (DateTime)p.PlatnostOd < (DateTime)platnostNadrizeneho.PlatnostOd))
                {
                    p.PlatnostOd = platnostNadrizeneho.PlatnostOd;
                    zmena = true;
                }
                // The end works the same way: a null or later end on the child is lowered to the
                // parent's end. Example: a parent valid from day 10 to day 20 and a child valid
                // from day 5 with no end leave the child valid from 10 to 20.
                if (!platnostNadrizeneho.PlatnostDo.IsNull
                    && (p.PlatnostDo.IsNull || (DateTime)p.PlatnostDo > (DateTime)platnostNadrizeneho.PlatnostDo))
                {
                    p.PlatnostDo = platnostNadrizeneho.PlatnostDo;
                    zmena = true;
                }
                // Changes are keyed by ID, so a record reached twice is stored once.
                if (zmena)
                    zmenene[podrizeny.ID] = p;
                // Recurses even when this child did not change, because its descendants are
                // checked against its narrowed interval, which lies inside the parent's.
                nastavPlatnost(p, podrizeny, nazevSloupce, zmenene);
            }
        }

        /// <summary>
        /// Cely podstrom zaznamu (bez nej samotneho) v poradi pro mazani: klic urcuje poradi, nejhlubsi
        /// urovne maji nejnizsi klice, takze se mazou driv nez jejich nadrizene.
        /// </summary>
        public static SortedDictionary<int, SmallBaseObject> VratPodrizeneKeSmazani(SmallBaseObject nadrizeny, string nazevSloupceNadrizeny)
        {
            List<List<SmallBaseObject>> urovne = new List<List<SmallBaseObject>>();
            // Starts from the parent, but only the levels found below it are stored, so the parent
            // is never in the result.
            List<SmallBaseObject> aktualni = new List<SmallBaseObject> { nadrizeny };
            // Ends when a level yields no children; a parent without children gives an empty
            // dictionary.
            while (aktualni.Count > 0)
            {
                List<SmallBaseObject> dalsi = new List<SmallBaseObject>();
                foreach (SmallBaseObject sbo in aktualni)
                    dalsi.AddRange(sbo.NactiPodrizene(nazevSloupceNadrizeny));
                if (dalsi.Count > 0)
                    urovne.Add(dalsi);
                aktualni = dalsi;
            }

            SortedDictionary<int, SmallBaseObject> vysledek = new SortedDictionary<int, SmallBaseObject>();
            int poradi = 0;
            // Numbers records from 0, starting at the deepest level; within a level they keep load
            // order. Example: a parent with children A and B, where A has child C, gives levels
            // [A,B],[C] and keys 0:C, 1:A, 2:B.
            for (int i = urovne.Count - 1; i >= 0; i--)
                foreach (SmallBaseObject sbo in urovne[i])
                    vysledek.Add(poradi++, sbo);
            return vysledek;
        }
    }
}
