/*
 * Wraps a list-with-buttons control and derives from it a separate data source that asks the
 * server for filter SQL syntax, with returnSyntax set in its additional parameters. Assigning
 * SeznamSCudly, which the constructor also does, builds that object; GetSQLSyntax then runs it for
 * the current session and reads back the syntax, while ToString and GetAlias describe the same
 * object as text. A list must be assigned first, since the other members all read the derived
 * object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.CiselnikyWhere;

namespace CYVETO.WinControls.Filter
{
    public class AvSeznamSCudlyProFilterObject
    {
        private ISeznamSCudlySeVsemaVlastnostmaWin seznamSCudly;
        private IDataSource objektProLoad = null;

        public AvSeznamSCudlyProFilterObject(ISeznamSCudlySeVsemaVlastnostmaWin seznam)
        {
            SeznamSCudly = seznam;

        }


        /// <summary>
        /// definuje se ho seznam a teprve po nem se vse postara
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostmaWin SeznamSCudly
        {
            get { return seznamSCudly; }
            set
            {
                seznamSCudly = value;
                if (seznamSCudly != null)
                {
                    // Only a DataProSeznam load object is taken over; for any other type the field
                    // keeps whatever value it already held.
                    if (seznamSCudly.ObjektProLoad != null && seznamSCudly.ObjektProLoad is DataProSeznam)
                    {
                        objektProLoad = (seznamSCudly.ObjektProLoad as DataProSeznam).Clone();
                        //smazeme klicovy parametr naseho seznamu. Dane pole budeme pouyivat pro syntax
                        if (seznamSCudly.HlavickaIdParamertName != null && seznamSCudly.HlavickaIdParamertName.Length > 0)
                            (objektProLoad as DataProSeznam).RemoveKeyFromHashTable(seznamSCudly.HlavickaIdParamertName);

                        Hashtable ht = objektProLoad.AdditionalParms;
                        //Pokud nebyl nastaven rucne pridame true - vrati nam pouze Syntax - musi se mikne dopsat
                        if (!ht.Contains("returnSyntax"))
                            ht.Add("returnSyntax", "1");
                    }
                }
                else
                    objektProLoad = null;
            }
        }//SeznamSCudly


        /// <summary>
        /// objekt pro load - je to klon puvodniho objektu pro load u ktereho je vymazana 
        /// klicova hodnota ktera by ctenim dat urcite nabodovala (tento objekt je read only!!)
        /// </summary>
        public IDataSource ObjektProLoad
        {
            get { return objektProLoad; }
            set { objektProLoad = value; }
        }//ObjektProLoad

        /// <summary>
        /// vrati where
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public string GetSQLSyntax(string where)
        {
            // A null where keeps the Where already on the object; any other value replaces it and
            // stays for later calls.
            if (where != null)
                objektProLoad.Where = where;
            string vyraz = null;
            try
            {
                // Passes a null first argument and the current session ID, then reads the
                // returnSyntax column of the first row. Any exception here, including an empty
                // result table, is reported through CYVETOErrors.UserErrors and the method returns
                // null.
                DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(null, objektProLoad.SQLObjectName, Session.Current.ID, objektProLoad.Where, objektProLoad.AdditionalParms);
                vyraz = dt.Rows[0]["returnSyntax"].ToString();
            }
            catch (Exception chyba)
            {
                CYVETOErrors.UserErrors(chyba, Session.Current.ID, Session.Current.LoginName);
            }

            return vyraz;
        }

        public override string ToString()
        {
            if (objektProLoad == null) return null;
            // Produces the SQL object name followed by ";key=value" pairs, e.g.
            // "obj;returnSyntax=1". Copying the values into a string[] requires every value in
            // AdditionalParms to be a string; keys and values come out in matching Hashtable
            // order.
            string ret = objektProLoad.SQLObjectName;
            Hashtable ht = objektProLoad.AdditionalParms;
            string[] keys = new string[ht.Keys.Count];
            ht.Keys.CopyTo(keys, 0);
            string[] vals = new string[ht.Keys.Count];
            ht.Values.CopyTo(vals, 0);

            for (int i = 0; i < keys.Length; i++)
            {
                ret += ";" + keys[i] + "=" + vals[i];
            }

            return ret;
        }

        public string GetAlias()
        {
            string ret = null;
            ret = ToString();
            // Example: "obj;returnSyntax=1" becomes "obj$returnSyntax#1" and then
            // "[obj$returnSyntax#1]"; text that already holds either bracket is not wrapped again.
            ret = ret.Replace(";", "$").Replace("=", "#");

            if (!ret.Contains("[") && !ret.Contains("]"))
                ret = "[" + ret + "]";

            return ret;



        }


    }//class
}//namespace
