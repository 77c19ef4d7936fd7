/*
 * Rewrites a SqlCommand in place so that an object flagged for direct SQL is read, inserted,
 * updated or deleted by generated text statements. PretransformujNaCistyDotaz is the public entry
 * point. It runs a ready-made query from the object when one is present. Otherwise it dispatches
 * by command type to a builder, with separate select and insert builders for names containing
 * "HistoryMDA", which target the matching "...Historie" table. Builders that need a row id get it
 * from zkusNajitParametrID and bind it as the "@__idParam" parameter through nastavParametrID.
 * Generated select texts are cached per object name in a static dictionary shared by all callers
 * under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Schema;

namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    public class CYVETOSqlDataUtils
    {
        // název parametru, kterým se předává id objektu do sestavených dotazů
        private const string parametrID = "@__idParam";

        /// <summary>
        /// The command is left untouched when there is no object, when the object is not flagged
        /// UkladatPrimoPresSQL, or when its name is "cHistoryGeneral". NonQueryWithoutChangeCommand
        /// and any other command type also leave it as it is.
        /// </summary>
        public static void PretransformujNaCistyDotaz(SqlCommand _sqlCommand, CYVETODataProviderRequestParams _reqParams)
        {
            // speciální nastavení pro cHistory na historií změn objektu
            if (_sqlCommand.CommandText.Contains("HistoryMDA") && _reqParams.Parameters.ObjektProSQL == null)
            {
                sestavSelectProHistorii(_sqlCommand, _reqParams);
            }
            if (_reqParams != null && _reqParams.Parameters != null && _reqParams.Parameters.ObjektProSQL != null)
            {
                var objektProSQL = _reqParams.Parameters.ObjektProSQL;
                if (objektProSQL != null && objektProSQL.UkladatPrimoPresSQL && objektProSQL.SQLObjectName != "cHistoryGeneral")
                {
                    // A non-empty KompletniDotaz takes priority over every builder and is run
                    // verbatim as text.
                    var query = objektProSQL.KompletniDotaz;
                    if (string.IsNullOrEmpty(query))
                    {
                        switch (_reqParams.CommandType)
                        {
                            case CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select:
                                // History objects get their own Select and Insert builders, while
                                // Update and Delete use the general builders.
                                if (objektProSQL.SQLObjectName.Contains("HistoryMDA")) sestavSelectProHistorii(_sqlCommand, _reqParams);
                                else sestavSelect(_sqlCommand, _reqParams);
                                break;
                            case CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert:
                                if (objektProSQL.SQLObjectName.Contains("HistoryMDA")) sestavInsertProHistorii(_sqlCommand, _reqParams);
                                else sestavInsert(_sqlCommand, _reqParams);
                                break;
                            case CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Update:
                                sestavUpdate(_sqlCommand, _reqParams);
                                break;
                            case CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Delete:
                                sestavDelete(_sqlCommand, _reqParams);
                                break;
                            case CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.NonQueryWithoutChangeCommand:
                            default:
                                // v tomto případě sql přímo v CYVETOSqlDataProvider :)
                                break;
                        }
                    }
                    else
                    {
                        _sqlCommand.CommandType = CommandType.Text;
                        _sqlCommand.CommandText = query;
                    }
                }
            }
        }

        private static string deklarujParamKdyzNeni(string _nazev, string _typ, string _default, CYVETODataProviderRequestParams _reqParams)
        {
            string ret = "";
            if (!_reqParams.Parameters.ContainsKey(_nazev))
            {
                ret = String.Format("declare @{0} {1}", _nazev, _typ);
                ret += "\r\n";
                if (!String.IsNullOrEmpty(_default))
                {
                    ret += String.Format("set @{0}={1}", _nazev, _default);
                    ret += "\r\n";
                }
            }
            return ret;
        }

        /* název sloupce a parametru se vkládá přímo do textu dotazu, proto smí obsahovat jen znaky identifikátoru */
        private static string overNazevParametru(string _nazev)
        {
            // An empty name, or any character other than a letter, digit, _, @, # or $, throws
            // ArgumentException. For example "nazev_1" passes, while "a b" and "a-b" throw.
            if (String.IsNullOrEmpty(_nazev) || !_nazev.All(c => Char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$'))
                throw new ArgumentException("Neplatný název parametru: " + _nazev);
            return _nazev;
        }

        private static void nastavParametrID(SqlCommand _sqlCommand, string _hodnota)
        {
            // Removing an existing entry first lets the same command be rebuilt repeatedly without
            // adding a second parameter of the same name. The value is bound as the id string from
            // zkusNajitParametrID.
            if (_sqlCommand.Parameters.Contains(parametrID))
                _sqlCommand.Parameters.RemoveAt(parametrID);
            _sqlCommand.Parameters.AddWithValue(parametrID, _hodnota);
        }

        private static void sestavSelectProHistorii(SqlCommand _sqlCommand, CYVETODataProviderRequestParams _reqParams)
        {
            // speciální nastavení pro cHistory na historií změn objektu
            if (_reqParams != null && _reqParams.Parameters != null)
            {
                // The table stem comes from stripping "dsp_" and "HistoryMDA_select" from the
                // command text. For example "dsp_FakturaHistoryMDA_select" gives "Faktura", so the
                // queries read dbo.FakturaHistorie.
                var objekt = _sqlCommand.CommandText.Replace("dsp_", "").Replace("HistoryMDA_select", "");

                // When "vratMaxPoradoveCisloZmeny" is true, the query returns one row with the
                // highest change number for the object, and isnull makes that 0 when the object
                // has no history. Without an id the command text stays as it arrived.
                if (_reqParams.Parameters.ContainsKey("vratMaxPoradoveCisloZmeny") &&
                    Convert.ToBoolean(_reqParams.Parameters["vratMaxPoradoveCisloZmeny"]))
                {
                    var ID = zkusNajitParametrID(_reqParams);

                    if (!String.IsNullOrEmpty(ID))
                    {
                        var txt = String.Format("select isnull(max(h.poradoveCisloZmeny), 0) as maxPoradoveCisloZmeny from dbo.{0}Historie h where h.idObjektu = {1}", objekt, parametrID);
                        _sqlCommand.CommandType = CommandType.Text;
                        _sqlCommand.CommandText = txt;
                        nastavParametrID(_sqlCommand, ID);
                    }
                }
                else
                {
                    // je TADY navíc vložen tabulkový prefix "h." před všechny sloupce
                    var txt = @"		
                        select top 0 h.id,  
				        h.idObjektu,  
				        h.staraHodnota,  
				        h.novaHodnota,  
				        h.poradoveCisloZmeny,  
				        h.property,  
				        h.cas,  
				        h.poradi,  
				        h.interniCas,  
				        isNull(h.login,(select login from cUzivatel where id = h.idUzivatel) ) as login,  
				        h.idUzivatel,  
				        h.cUzivatel_id_zastupovany,
				        h.loginZastupovanyUzivatel,
				        h.lastVersion,  
				        '{0}' as [object]
		                from dbo.{0}Historie h (nolock)
        		        where 1 = 2";

                    // The "top 0 ... where 1 = 2" template returns no rows, only the history
                    // table's column layout. The stem fills both {0} placeholders: the table name
                    // and the literal [object] column.
                    _sqlCommand.CommandType = CommandType.Text;
                    _sqlCommand.CommandText = String.Format(txt, objekt);
                }
            }
        }

        private static void sestavInsertProHistorii(SqlCommand _sqlCommand, CYVETODataProviderRequestParams _reqParams)
        {
            // speciální nastavení pro cHistory na historií změn objektu
            var objektProSQL = _reqParams.Parameters.ObjektProSQL;
            string txt = "";
            // With ANSI_WARNINGS OFF, SQL Server truncates strings too long for their columns
            // instead of failing the insert. Here the setting stays at the head of the text that
            // runs.
            txt += @"
                        SET ANSI_WARNINGS OFF 
            "; // musí být tady!

            // When the caller sent no "login" parameter, the login is looked up in cUzivatel by
            // @idUzivatel. This builder only sets text and adds no parameters, so every @ name in
            // the statement relies on parameters already on the command.
            if (!_reqParams.Parameters.ContainsKey("login"))
                txt += @"
            	            IF @login IS NULL
		                    SELECT @login = login FROM cUzivatel (nolock) WHERE id = @idUzivatel
";

	            // cas and interniCas are stored as varchar(30) in ODBC canonical style 21
	            // (yyyy-mm-dd hh:mi:ss.mmm). interniCas takes the server time at the moment of the
	            // insert.
	            txt += @"INSERT into {0}Historie 
	            (
		            id,
		            idObjektu,
		            staraHodnota,
		            novaHodnota,
		            poradoveCisloZmeny,
		            property,
		            cas,
		            interniCas,
		            login,
		            idUzivatel,
		            loginZastupovanyUzivatel,
		            cUzivatel_id_zastupovany,
		            lastVersion
	            )
	            VALUES
	            (
		            @id,
		            @idObjektu,
		            @staraHodnota,
		            @novaHodnota,
		            @poradoveCisloZmeny,
		            @property,
		            convert(varchar(30), @cas, 21),
		            convert(varchar(30), getdate(), 21),
		            @login,
		            @idUzivatel,
		            @loginZastupovanyUzivatel,
		            @cUzivatel_id_zastupovany,
		            cast(@lastVersion as varchar(10))
	            )";
            // For example SQLObjectName "FakturaHistoryMDA" inserts into FakturaHistorie.
            txt = string.Format(txt, objektProSQL.SQLObjectName.Replace("HistoryMDA", ""));

            _sqlCommand.CommandType = CommandType.Text;
            _sqlCommand.CommandText = txt;
        }

        /* kešování sql query z objektu */
        private static Dictionary<String, String> cacheSelect = new Dictionary<String, String>();

        private static void sestavSelect(SqlCommand _sqlCommand, CYVETODataProviderRequestParams _reqParams)
        {
            string txt = "";
            var objektProSQL = _reqParams.Parameters.ObjektProSQL;

            string ID = zkusNajitParametrID(_reqParams);
            if (!String.IsNullOrEmpty(ID))
            {
                // The lookup, the add and the read all run under the lock, because Dictionary is
                // not safe to read while another thread adds to it.
                lock (cacheSelect)
                {
                    lock (cacheSelect)
                    {
                        // The first request for a name builds and stores the text. Later requests
                        // for the same SQLObjectName reuse it for the rest of the process, keyed
                        // only on the name.
                        if (!cacheSelect.ContainsKey(objektProSQL.SQLObjectName))
                        {
                            // select jen z dané tabulky, pokud jsou properties vyplněny, tak pouze ty jinak všechny
                            var array = Enum.GetNames(objektProSQL.GetType().GetNestedType("Properties"));
                            txt = " select ";
                            foreach (var item in array)
                            {
                                var prop = item;
                                // Names starting with upper-case "CHT" are written with the prefix
                                // as "cHT", so "CHTStav" becomes column cHTStav. Other names are
                                // used as written.
                                if (item.Length > 3 && item.Substring(0, 3) == "CHT") prop = "cHT" + item.Substring(3);
                                txt += "HL." + prop + ", ";
                            }
                            // kvuli editaci na klientovi potools - nezobrazovala se rozkliknuti na dany objekt fce getObject
                            txt += "HL.lastVersion";
                            txt += " from dbo." + objektProSQL.SQLObjectName + " HL ";
                            txt += " where HL.id = " + parametrID + " ";

                            cacheSelect.Add(objektProSQL.SQLObjectName, txt);
                        }
                    }
                    txt = cacheSelect[objektProSQL.SQLObjectName];
                }

                // The id is bound only on this path, the one where a select text was produced.
                nastavParametrID(_sqlCommand, ID);
            }

            if (!string.IsNullOrEmpty(txt))
            {
                _sqlCommand.CommandType = CommandType.Text;
                _sqlCommand.CommandText = txt;
            }
        }

        private static void sestavInsert(SqlCommand _sqlCommand, CYVETODataProviderRequestParams _reqParams)
        {
            string txt = "";
            txt += @"
                        SET ANSI_WARNINGS OFF 
            "; // musí být tady!
            var objektProSQL = _reqParams.Parameters.ObjektProSQL;

            List<string> selectCols = new List<string>();
            if (objektProSQL.OnlySelectColumns != null)
                selectCols = objektProSQL.OnlySelectColumns;

            if (_reqParams.Parameters.ContainsKey("ID")
                || _reqParams.Parameters.ContainsKey("id")
                || !String.IsNullOrEmpty(objektProSQL.ID))
            {
                // When the id came only from the object, "ID" is added to the caller's parameter
                // dictionary, so it becomes an inserted column and a bound parameter.
                if (!_reqParams.Parameters.ContainsKey("ID") && !_reqParams.Parameters.ContainsKey("id"))
                    _reqParams.Parameters.Add("ID", objektProSQL.ID);

                txt = " insert into dbo." + objektProSQL.SQLObjectName + "(";
                foreach (string key in _reqParams.Parameters.Keys)
                {
                    // "sessionid" and keys listed in OnlySelectColumns are left out of the
                    // statement. Every other key is checked by overNazevParametru before it is
                    // spliced into the text.
                    if (key != "sessionid" && !selectCols.Contains(key))
                        txt += overNazevParametru(key) + ", ";
                }
                // Cuts the ", " left after the last column name.
                txt = txt.Substring(0, txt.Length - 2);
                txt += ") values (";
                foreach (string key in _reqParams.Parameters.Keys)
                {
                    if (key != "sessionid" && !selectCols.Contains(key))
                    {
                        string hodnota = "@" + overNazevParametru(key);
                        // An InsertValuesSQL entry replaces "@key" with its raw SQL expression.
                        // For example key "cas" mapped to "getdate()" puts getdate() into the
                        // values list.
                        if (objektProSQL.InsertValuesSQL != null && _reqParams.Parameters.ContainsKey(key) && objektProSQL.InsertValuesSQL.ContainsKey(key))
                            hodnota = objektProSQL.InsertValuesSQL[key];

                        txt = txt + hodnota + ", ";
                    }
                }
                txt = txt.Substring(0, txt.Length - 2);
                txt += ")";

                if (!String.IsNullOrEmpty(txt))
                {
                    _sqlCommand.CommandType = CommandType.Text;
                    _sqlCommand.CommandText = txt;
                    // Existing parameters are cleared, then every request key, sessionid included,
                    // becomes a parameter through the provider's converter.
                    _sqlCommand.Parameters.Clear();
                    foreach (string key in _reqParams.Parameters.Keys)
                    {
                        _sqlCommand.Parameters.Add(CYVETOSqlDataProvider.GetSqlParameterFromValueOrSSWDPRequestAddParamsDefinition(overNazevParametru(key), _reqParams.Parameters[key]));
                    }

                }
            }

        }

        private static void sestavUpdate(SqlCommand _sqlCommand, CYVETODataProviderRequestParams _reqParams)
        {
            string txt = "";
            txt += @"
                        SET ANSI_WARNINGS OFF 
            "; // musí být tady!
            var objektProSQL = _reqParams.Parameters.ObjektProSQL;

            string ID = zkusNajitParametrID(_reqParams);

            if (!String.IsNullOrEmpty(ID))
            {
                List<string> selectCols = new List<string>();
                if (objektProSQL.OnlySelectColumns != null)
                    selectCols = objektProSQL.OnlySelectColumns;

                string identifier = ID;

                txt = " update dbo." + objektProSQL.SQLObjectName + " set ";
                foreach (string key in _reqParams.Parameters.Keys)
                {
                    if (key != "sessionid" && key.ToLower() != "id" && key.ToLower() != "ID" && !selectCols.Contains(key))
                        txt += overNazevParametru(key) + " = @" + key + ", ";
                }
                txt = txt.Substring(0, txt.Length - 2);
                // The row is chosen by @__idParam rather than by the request's own id parameter.
                txt += String.Format(" where [id]={0}", parametrID);

                if (!String.IsNullOrEmpty(txt))
                {
                    _sqlCommand.CommandType = CommandType.Text;
                    _sqlCommand.CommandText = txt;
                    _sqlCommand.Parameters.Clear();
                    foreach (string key in _reqParams.Parameters.Keys)
                    {
                        _sqlCommand.Parameters.Add(CYVETOSqlDataProvider.GetSqlParameterFromValueOrSSWDPRequestAddParamsDefinition(overNazevParametru(key), _reqParams.Parameters[key]));
                    }
                    // Bound after Clear and the per-key adds, so the id parameter is the last one
                    // on the command.
                    nastavParametrID(_sqlCommand, identifier);
                }
            }
        }

        private static void sestavDelete(SqlCommand _sqlCommand, CYVETODataProviderRequestParams _reqParams)
        {
            string txt = "";
            var objektProSQL = _reqParams.Parameters.ObjektProSQL;

            string ID = zkusNajitParametrID(_reqParams);
            if (!String.IsNullOrEmpty(ID))
            {
                txt = String.Format("delete from dbo.{0} where [id]={1}", objektProSQL.SQLObjectName, parametrID);
            }

            if (!String.IsNullOrEmpty(txt))
            {
                _sqlCommand.CommandType = CommandType.Text;
                _sqlCommand.CommandText = txt;
                nastavParametrID(_sqlCommand, ID);
            }
        }

        /* Funkce slouzi pro zjisteni id ze sady parametru pro select, update, insert
         * */
        private static String zkusNajitParametrID(CYVETODataProviderRequestParams _reqParams)
        {
            // When both "id" and "ID" are present, "ID" wins because it is read last. An
            // SSWDPRequestAddParamsDefinition is unwrapped to its Value, so ID=42 yields "42". A
            // null result makes every caller skip building.
            object pID = null;
            if (_reqParams.Parameters.ContainsKey("id"))
                pID = _reqParams.Parameters["id"];
            if (_reqParams.Parameters.ContainsKey("ID"))
                pID = _reqParams.Parameters["ID"];
            if (pID is SSWDPRequestAddParamsDefinition)
                pID = ((SSWDPRequestAddParamsDefinition)pID).Value;

            if (pID == null)
                return null;
            else
                return pID.ToString();
        }

    }
}
