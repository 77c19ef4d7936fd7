/*
 * Holds the definition behind a sub-list filter button: the SQL object name passed to the
 * constructor, optional extra parameters, a tooltip name, a unique id and the list-with-buttons
 * agenda to show. NastavIndexAGridAgendy sets the agenda and an index together, and
 * IndexProVytvoreniObjektu reads that index back. GetAlias folds the object name and parameters
 * into one alias string.
 */
using CYVETO.WinControls.Prizpusobeni;
using System.Collections;
using CYVETO.WinControls.Agendy;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Definice pro tlacitko podseznamu 
    /// </summary>
    public class AvSeznamSCudlyProFilterDefOnly
    {
        private ISeznamSCudlySeVsemaVlastnostmaWin seznamSCudlyAgendy;
        private string uidProPodseznam;
        private string nazev;
        private string sqlObjectName;
        private Hashtable addParams;

        /// <summary>
        /// Metoda pro vyrobu agendy se seznamem s cudly - zde se urci co se zobrazi pro zakladani hodnot pro podminku
        /// </summary>
        public VratSeznamSCudlyProPodseznam MetodaProZiskaniSezSCudlyProPodseznam = null;

        /// <summary>
        /// Reads and writes the private field lp declared below; the two delegate fields beside it
        /// are plain public fields, null until assigned.
        /// </summary>
        public VratSeznamSCudlyProPodseznamParams MetodaProZiskaniSezSCudlyProPodseznamParams { get => lp; set => lp = value; }
        public VratSeznamSCudlyProPodseznamParamDelegate MetodaProZiskaniSezSCudlyProPodseznamParam = null;


        private VratSeznamSCudlyProPodseznamParams lp;
        /// <summary>
        /// Stays 0 until NastavIndexAGridAgendy is called, and is only exposed read-only through
        /// IndexProVytvoreniObjektu.
        /// </summary>
        private int index = 0;

        /// <summary>
        /// Only the SQL object name is required here; every other field starts null and is filled
        /// through the properties.
        /// </summary>
        public AvSeznamSCudlyProFilterDefOnly(string sqlObjectName)
        {
            this.sqlObjectName = sqlObjectName;
        }

        /// <summary>
        /// definice jaka agenda se seznamem, cudly a popiskama se zobrazi v podfiltru
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostmaWin SeznamSCudlyAgendy
        {
            get { return seznamSCudlyAgendy; }
            set { seznamSCudlyAgendy = value; }
        }//SeznamSCudlyAgendy

        /// <summary>
        /// Unik prvku podseznamu
        /// </summary>
        public string UidProPodseznam
        {
            get { return uidProPodseznam; }
            set { uidProPodseznam = value; }
        }//UidProPodseznam

        /// <summary>
        /// Tooltip tlacitka podseznamu
        /// </summary>
        public string Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }//Nazev

        /// <summary>
        /// Sql Objekt pro ktery se vyrabi definice
        /// </summary>
        public string SqlObjectName
        {
            get { return sqlObjectName; }
            set { sqlObjectName = value; }
        }//SqlObject

        /// <summary>
        /// Additional parametry pro utile generace dat v poctu sloupcu 
        /// </summary>
        public Hashtable AddParams
        {
            get { return addParams; }
            set { addParams = value; }
        }//AddParams

        /// <summary>
        /// doplneni neemstanych hodnot - pouziti napriuklad k vytvori akr = hlavicka.akr
        /// </summary>
        /// <param name="index"></param>
        /// <param name="grid"></param>
        public void NastavIndexAGridAgendy(int index, ISeznamSCudlySeVsemaVlastnostmaWin grid)
        {
            // Also overwrites the agenda set through SeznamSCudlyAgendy, so whichever of the two
            // is called last wins.
            this.index = index;
            this.seznamSCudlyAgendy = grid;
        }

        public int IndexProVytvoreniObjektu
        {
            get { return index; }
        }


        /// <summary>
        /// Builds "SqlObjectName$key#value$...$returnSyntax#1"; for SqlObjectName "obj" and
        /// AddParams {a: 1} the result is "obj$a#1$returnSyntax#1", and with AddParams null the
        /// loop runs over an empty table and gives "obj$returnSyntax#1". Key order follows
        /// Hashtable enumeration, which is not fixed. The $ and # separators match
        /// AvSeznamSCudlyProFilterObject.GetAlias, which also wraps its result in brackets.
        /// </summary>
        public string GetAlias()
        {
            string ret = SqlObjectName + "$";
            foreach (var item in (addParams ?? new Hashtable()).Keys)
            {
                ret += item.ToString() + "#" + addParams[item].ToString() + "$";
            }

            ret += "returnSyntax#1";

            return ret;
        }
    
    }//class
}//namespace
