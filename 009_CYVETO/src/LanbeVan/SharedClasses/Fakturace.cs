/*
 * Provides static lookups and column definitions for invoicing and VAT-record agendas.
 * AgFakturace.TypDokladu classifies an agenda_id string as a received or an issued document.
 * AgFakturaceZapocteni and AgEvidenceDPH return position-aligned arrays of dataset field names,
 * SQL column expressions and Czech captions, with the same count and order, so index i in each
 * describes the same grid column. AgEvidenceDPH.SqlNames splices its TypDokladu enum name into SQL
 * as a table name. DataForm carries values for prefilling an insert dialog, and
 * IsTypDaneFillInRows returns false with a message naming every document row that lacks a VAT tax
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class AgFakturace
    {
        public enum TypPohledavkyEnum
        {
            Pohledavka,
            Zavazek
        }

        /// <summary>
        /// Typ dokladu fakturace [cFaPrijatyDoklad / cFaVydanyDoklad]
        /// </summary>
        public enum TypDokladuEnum 
        { 
            cFaPrijatyDoklad, 
            cFaVydanyDoklad
        }

        /// <summary>
        /// Classifies by exact, case-sensitive comparison against the issued-document ids listed
        /// first. An id in neither list, null, or differently cased text (for example
        /// 'fa_vydane_faktury') keeps the default and is treated as received. Example:
        /// 'AC_POHLEDAVKY_ZALOZENI' returns cFaVydanyDoklad, and 'FA_OSTATNI_PLATBY' returns
        /// cFaPrijatyDoklad.
        /// </summary>
        public static AgFakturace.TypDokladuEnum TypDokladu(string agenda_id)
        {
            // Default result for any agenda_id not matched below.
            AgFakturace.TypDokladuEnum func = AgFakturace.TypDokladuEnum.cFaPrijatyDoklad;
            if (agenda_id == "FA_VYDANE_FAKTURY" ||
                agenda_id == "FA_VYDANE_ZALOHY" ||
                agenda_id == "FA_OSTATNI_PRIJMY" ||
                agenda_id == "AC_POHLEDAVKY_ZALOZENI" ||
                agenda_id == "FA_VYDANE_ZALOHOVE_LISTY" ||
                agenda_id == "FA_INSOLVENCNI_OPRAVNY_DOKLAD")
                func = AgFakturace.TypDokladuEnum.cFaVydanyDoklad;
            if (agenda_id == "FA_PRIJATE_FAKTURY" ||
                agenda_id == "FA_OSTATNI_PLATBY" ||
                agenda_id == "AC_ZAVAZKY_ZALOZENI" ||
                agenda_id == "FA_PRIJATE_ZALOHY" ||
                agenda_id == "FA_ZALOHOVE_LISTY")
                func = AgFakturace.TypDokladuEnum.cFaPrijatyDoklad;
            return func;
        }
    }

    /// <summary>
    /// Evidence záznamů k zápočtu - FA.
    /// </summary>
    public class AgFakturaceZapocteni
    {
        #region Functions
        /// <summary>
        /// Vrací jména polí dataSetu dojnaplnění gridu evidence povinností k zápočtu.
        /// </summary>
        public static string[] DataSetNames()
        {
           // Nine dataset field names. Position k here corresponds to caption k from PublicNames;
           // for example, index 5 'pobockaKod' pairs with 'Kód pobočky' or 'Osobní číslo'.
           string[] func = new string[] { "dokladDruh", "dokladCislo", "datumSplatnosti",
                                          "castkaCM", "menaKod", 
			                              "pobockaKod", "partnerNazev", "platbaStav",
                                          "strediskoKod" };

            return func;
        }

        /// <summary>
        /// Vrací jména polí gridu evidence povinností k zápočtu.
        /// </summary>
        public static string[] PublicNames(bool zamestnanec)
        {
            // Only the sixth and seventh captions depend on zamestnanec: true gives 'Osobní číslo'
            // and 'Zaměstnanec' instead of the branch code and partner name. The count stays nine,
            // and the matching field names (pobockaKod, partnerNazev) do not change with it.
            string[] func = new string[] { "Druh dokladu", "Číslo dokladu", "Datum splatnosti", 
		                                   "Částka v měně", "Měna", 
			                               (!zamestnanec ? "Kód pobočky" : "Osobní číslo"), 
                                           (!zamestnanec ? "Název partnera" : "Zaměstnanec"), 
                                           "Stav platby", "Středisko" };

            return func;
        }
        #endregion
    }


    /// <summary>
    /// DataSetNames, SqlNames, PublicNames and GuidsProPravo each return 17 entries in one shared
    /// column order, from the document number through the three difference columns. Adding or
    /// moving a column means editing all four arrays at the same position.
    /// </summary>
    public class AgEvidenceDPH
    {        
        #region Consts

        #endregion

        #region Enums
        /// <summary>
        /// SqlNames builds table names from these member names via ToString (dbo.&lt;name&gt;,
        /// dbo.&lt;name&gt;Object and the column [&lt;name&gt;_id]), so a renamed or added member
        /// changes which tables the VAT grid query reads.
        /// </summary>
        public enum TypDokladu
        {
            cFaPrijatyDoklad,
            cFaVydanyDoklad,
            cPlatebniKalendar,
            cPKDoklad,
            cUTInterniDoklad
        }

        public enum TypDane
        {
            PrijatyDoklad,
            VydanyDoklad
        }
        #endregion       
                
        #region Structs
        /// <summary>
        /// Struktura pro předávání dat do formuláře.
        /// </summary>
        public struct DataForm
        {
            /// <summary>
            /// Private backing fields for the properties below. Because DataForm is a struct, it is
            /// copied on assignment, so setting a property on a copy leaves the original unchanged.
            /// </summary>
            DBBool jenSuma;
            DBDecimal castkaCelkem;
            DBDecimal castkaZaklad;
            DBDecimal castkaDPH;
            DBDateTime duzp;
            TypDane typDane;
            DBGuid cObject_id;
            DBString obdobi;
            DBString typ;
            DBString cisloDokladu;
            TypDokladu typDokladu;


            /// <summary>
            /// Volba pro předvyplnění pole [jenSuma] ve vkládácím dialogu.
            /// </summary>
            public DBBool JenSuma
            {
                get { return jenSuma; }
                set { jenSuma = value; }
            }

            /// <summary>
            /// Volba pro předvyplnění pole [castkaCelkem] ve vkládácím dialogu.
            /// </summary>
            public DBDecimal CastkaCelkem
            {
                get { return castkaCelkem; }
                set { castkaCelkem = value; }
            }

            /// <summary>
            /// Volba pro předvyplnění pole [castkaZaklad] ve vkládácím dialogu.
            /// </summary>
            public DBDecimal CastkaZaklad
            {
                get { return castkaZaklad; }
                set { castkaZaklad = value; }
            }

            /// <summary>
            /// Volba pro předvyplnění pole [castkaDPH] ve vkládácím dialogu.
            /// </summary>
            public DBDecimal CastkaDPH
            {
                get { return castkaDPH; }
                set { castkaDPH = value; }
            }

            /// <summary>
            /// Volba pro předvyplnění pole [duzp] ve vkládácím dialogu.
            /// </summary>
            public DBDateTime Duzp
            {
                get { return duzp; }
                set { duzp = value; }
            }

            /// <summary>
            /// Volba pro předvyplnění pole [typDane] ve vkládácím dialogu.
            /// </summary>
            public TypDane TypDane
            {
                get { return typDane; }
                set { typDane = value; }
            }

            /// <summary>
            /// Volba pro předvyplnění pole [cObject_id] ve vkládácím dialogu.
            /// </summary>
            public DBGuid CObject_id
            {
                get { return cObject_id; }
                set { cObject_id = value; }
            }

            /// <summary>
            /// Volba pro předvyplnění pole [obdobi] ve vkládácím dialogu.
            /// </summary>
            public DBString Obdobi
            {
                get { return obdobi; }
                set { obdobi = value; }
            }

            /// <summary>
            /// Volba pro předvyplnění pole [typ] ve vkládácím dialogu.
            /// </summary>
            public DBString Typ
            {
                get { return typ; }
                set { typ = value; }
            }

            /// <summary>
            /// Volba pro předvyplnění pole [cisloDokladu] ve vkládácím dialogu.
            /// </summary>
            public DBString CisloDokladu
            {
                get { return cisloDokladu; }
                set { cisloDokladu = value; }
            }


            /// <summary>
            /// Volba pro předvyplnění pole typDokladu ve vkládácím dialogu.
            /// </summary>
            public TypDokladu TypDokladu
            {
                get { return typDokladu; }
                // The setter is private, so outside the struct the document type is supplied only
                // through the constructor. default(DataForm) or new DataForm() leaves it at
                // cFaPrijatyDoklad, the first member, with the other fields at their type
                // defaults.
                private set { typDokladu = value; }
            }

            /// <summary>
            /// Sets all eleven fields. The parameter order differs from the field order
            /// (castkaZaklad first, typ after typDokladu, castkaCelkem last), and several
            /// parameters share a type, so swapped arguments of the same type compile without
            /// error.
            /// </summary>
            public DataForm(DBDecimal castkaZaklad, DBDecimal castkaDPH, DBDateTime duzp, TypDane typDane, DBGuid cObject_id, DBString obdobi, DBString cisloDokladu, TypDokladu typDokladu, DBString typ, DBBool jenSuma, DBDecimal castkaCelkem)
            {
                this.castkaZaklad = castkaZaklad;
                this.castkaDPH = castkaDPH;
                this.duzp = duzp;
                this.typDane = typDane;
                this.cObject_id = cObject_id;
                this.obdobi = obdobi;
                this.cisloDokladu = cisloDokladu;
                this.typDokladu = typDokladu;
                this.typ = typ;
                this.jenSuma = jenSuma;
                this.castkaCelkem = castkaCelkem;
            }
        }
        #endregion


        #region Objects
        public class cZaznamniPovinnost : CYVETO.WinControls.Custom.DropDownSeznam
        {
            public cZaznamniPovinnost()
            {
                // Copies the Items of a list built for the fixed pair 'cFaPrijatyDoklad' /
                // 'zaznamniPovinnost'. No constructor argument changes the source, so every
                // instance offers the same items.
                this.Items = new CYVETO.WinControls.Custom.DropDownSeznam("cFaPrijatyDoklad", "zaznamniPovinnost").Items;
            }

        }
        #endregion

        /// <summary>
        /// Field names in grid order; for example, index 13 'cisloZalohy' matches the fourteenth
        /// SqlNames expression and the caption 'Číslo zálohy'.
        /// </summary>
        public static string[] DataSetNames()
        {
            List<string> func = new List<string>(new string[] { "cisloDokladu", "typDokladu_doklad", "typDokladu", "druhDoklad", 
                                                                    "castkaZaklad", "castkaDPH", "duzp", "obdobiDPH", "storno", 
                                                                    "poznamka", "sazbaDPHTyp_kod", "sazbaDPHTyp_nazev", "sazba", 
                                                                    "cisloZalohy", "rozdilZaloh", "rozdilZaklad", "rozdilDPH" });
            return func.ToArray();
        }

        /// <summary>
        /// cisloDokladuGrid is inserted unchanged as the first expression, and typDokladu's name
        /// becomes a table name in the last three. The expressions assume the surrounding query
        /// defines the aliases DPH_Z, DOKL_DRUH, DPH_TYP, SAZBA_DPH, DOKL_ZAL_PF and DOKL_ZAL_VF,
        /// plus DOKL outside the cPKDoklad case.
        /// </summary>
        public static string[] SqlNames(string cisloDokladuGrid, TypDokladu typDokladu)
        {
            List<string> sqlList;
            // The last three expressions yield 0 when DPH_Z has no source object id. Otherwise the
            // first takes the source row's castkaBezDph sum minus the part linked to this
            // document: a source total of 1000 with 600 linked gives 400. The other two add the
            // source's cFaDPHZdroj base or VAT total to the linked amount (castkaBezDph for the
            // base, castkaDPH for VAT).
            string[] sqlNames = new string[] {
                        //#cislo dokladu
                        cisloDokladuGrid,

                        //#typ dokl
                        "DOKL.typ",
                        
                        //#typdokladu
                        "DPH_Z.[typDokladu]",

                        //#druh dokladu
                        "DOKL_DRUH.kod",
                        
                        //#castka zakl
                        "DPH_Z.castkaZaklad",
		                
                        //#castka DPH
                        "DPH_Z.castkaDPH",

                        //#duzp
                        "DPH_Z.duzp",                        

                        //#obdobi dph
                        "DPH_Z.obdobiDPH",

                        //storno
                        "DPH_Z.storno",
                        
                        //#poznamka
                        "DPH_Z.poznamka",

                        //#kod tem dane
                        "DPH_TYP.kod",

                        //#nazev tem dane
                        "DPH_TYP.[nazev]",

                        //#sazba dph
                        "SAZBA_DPH.[sazba]",
                        
                        //#cislo zalohy
                        "case IsNull(DPH_Z.[cObject_Name_Zdroj],'')  when 'cFaPrijatyDoklad' then dbo.fnc_cisloFakturyZobraz(DOKL_ZAL_PF.[cislo]) when 'cFaVydanyDoklad' then dbo.fnc_cisloFakturyZobraz(DOKL_ZAL_VF.[cislo]) end",
                        
                        //#Rozdíl fak - zal
                        "case IsNull(cast(DPH_Z.[cObject_id_Zdroj] as varchar(36)),'')  when '' then 0 else (select IsNull(Sum(IsNull([castkaBezDph],0)),0) from dbo." + typDokladu.ToString() + "  where [id]=DPH_Z.[cObject_id_Zdroj]) - (select IsNull(Sum(IsNull([castkaBezDph],0)),0) from dbo." + typDokladu.ToString() + "Object  where [cObject_id]=DPH_Z.[cObject_id_Zdroj] and [" + typDokladu.ToString() + "_id] = DPH_Z.[cObject_id]  ) end ",
                        "case IsNull(cast(DPH_Z.[cObject_id_Zdroj] as varchar(36)),'')  when '' then 0 else (select IsNull(Sum(IsNull([castkaZaklad],0)),0) from dbo.cFaDPHZdroj  where [cObject_id_Zdroj]=DPH_Z.[cObject_id_Zdroj]) + (select IsNull(Sum(IsNull([castkaBezDph],0)),0) from dbo." + typDokladu.ToString() + "Object  where [cObject_id]=DPH_Z.[cObject_id_Zdroj] and [" + typDokladu.ToString() + "_id] = DPH_Z.[cObject_id]  ) end",
                        "case IsNull(cast(DPH_Z.[cObject_id_Zdroj] as varchar(36)),'')  when '' then 0 else (select IsNull(Sum(IsNull([castkaDPH],0)),0) from dbo.cFaDPHZdroj  where [cObject_id_Zdroj]=DPH_Z.[cObject_id_Zdroj]) + (select IsNull(Sum(IsNull([castkaDPH],0)),0) from dbo." + typDokladu.ToString() + "Object  where [cObject_id]=DPH_Z.[cObject_id_Zdroj] and [" + typDokladu.ToString() + "_id] = DPH_Z.[cObject_id]  ) end"
                };

            sqlList = new List<string>(sqlNames);

            // For cPKDoklad the column count and order stay the same, with three differences: the
            // document type is the literal 'P', the kind code comes from DOKL_DRUH.[kodDruhu], and
            // the three difference columns are constant zeros as numeric(15,2). As a result, no
            // table name is built from typDokladu on this path.
            if (typDokladu.Equals(TypDokladu.cPKDoklad))
            {
                sqlNames = new string[] {
                        //#cislo dokladu
                        cisloDokladuGrid,

                        //#typ dokl
                        "'P'",
                        
                        //#typdokladu
                        "DPH_Z.[typDokladu]",

                        //#druh dokladu
                        "DOKL_DRUH.[kodDruhu]",
                        
                        //#castka zakl
                        "DPH_Z.castkaZaklad",
		                
                        //#castka DPH
                        "DPH_Z.castkaDPH",

                        //#duzp
                        "DPH_Z.duzp",                        

                        //#obdobi dph
                        "DPH_Z.obdobiDPH",

                        //storno
                        "DPH_Z.storno",
                        
                        //#poznamka
                        "DPH_Z.poznamka",

                        //#kod tem dane
                        "DPH_TYP.kod",

                        //#nazev tem dane
                        "DPH_TYP.[nazev]",

                        //#sazba dph
                        "SAZBA_DPH.[sazba]",
                        
                        //#cislo zalohy
                        "case IsNull(DPH_Z.[cObject_Name_Zdroj],'')  when 'cFaPrijatyDoklad' then dbo.fnc_cisloFakturyZobraz(DOKL_ZAL_PF.[cislo]) when 'cFaVydanyDoklad' then dbo.fnc_cisloFakturyZobraz(DOKL_ZAL_VF.[cislo]) end",
                        
                        //#Rozdíl fak - zal
                        "Cast(0 as numeric(15,2))",
                        "Cast(0 as numeric(15,2))",
                        "Cast(0 as numeric(15,2))"
                };
                sqlList = new List<string>( sqlNames);
            }                     

            return sqlList.ToArray();
        }

        /// <summary>
        /// Captions for the grid columns, aligned with DataSetNames; for example, 'rozdilZaklad' is
        /// shown as 'Rozdíl základu v evidenci'.
        /// </summary>
        public static string[] PublicNames()
        {
            List<string> func = new List<string>( new string[] { "Číslo dokladu", "Typ dokladu", "Typ dokladu v evidenci DPH", "Druh dokladu", 
                                                                    "Částka základ", "Částka DPH", "DUZP", "Období DPH", "Storno", 
                                                            "Poznámka", "Typ daně", "Typ daně název", "Sazba DPH", 
                                                            "Číslo zálohy", "Nedopárovaná částka základu zálohy", "Rozdíl základu v evidenci", "Rozdíl DPH v evidenci" });
            return func.ToArray();
        }

        /// <summary>
        /// Returns exactly the same 17 names in the same order as DataSetNames, but from a
        /// separately written array.
        /// </summary>
        public static string[] GuidsProPravo()
        {
            List<string> func = new List<string>(new string[] { "cisloDokladu", "typDokladu_doklad", "typDokladu", "druhDoklad", 
                                                                    "castkaZaklad", "castkaDPH", "duzp", "obdobiDPH", "storno", 
                                                                    "poznamka", "sazbaDPHTyp_kod", "sazbaDPHTyp_nazev", "sazba", 
                                                                    "cisloZalohy", "rozdilZaloh", "rozdilZaklad", "rozdilDPH"
            });
            return func.ToArray();
        }

        /// <summary>
        /// Expects the columns cSazbaDPHTyp_id and cisloRadku. The filter matches rows whose tax
        /// type is DBNull. An empty table, or one with every tax type set, returns true without any
        /// message. Example: rows 2 and 5 lacking a tax type produce the text '[2] [5] ', the
        /// plural message, and false.
        /// </summary>
        public static bool IsTypDaneFillInRows(DataTable radkyTable)
        {
            DataRow[] drs = radkyTable.Select("cSazbaDPHTyp_id is null");
            string cisloRadku = "";
            foreach (DataRow dr in drs)
            {
                cisloRadku += "[" + dr["cisloRadku"].ToString() + "] ";
            }
            if (!String.IsNullOrEmpty(cisloRadku))
            {
                // The wording is chosen by row count: one missing row uses the singular sentence,
                // two or more use the plural.
                if (drs.Length > 1)
                    cisloRadku = String.Format("Řádky dokladu číslo : {0}\nnemají zadaný typ daně DPH.\nDoklad nelze uložit.", cisloRadku);
                else
                    cisloRadku = String.Format("Řádek dokladu číslo : {0}\nnemá zadaný typ daně DPH.\nDoklad nelze uložit.", cisloRadku);
                // The message box is modal and shown before false is returned, so the check has a
                // visible side effect in addition to its result.
                CYVETO.WinControls.Basic.AvMessageBox.Show(cisloRadku, "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
    }
}
