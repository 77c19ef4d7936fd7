/*
 * Supplies the query description for this type through Base4P2O overrides: a select list, a FROM
 * clause with its joins and a fixed WHERE condition. It also declares typed properties, each
 * tagged with the SQL expression it is read from. The main table isp_eProjekt is aliased HL, and
 * five extra values come from joined lookup tables. The select list, the property attributes and
 * SSWSQLSelectColumnNamesEnum in the companion partial file name the same columns in the same
 * order. The select expressions and the WHERE condition only resolve while the aliases defined in
 * GetSSWSQLFromAndJoins exist.
 */
namespace CYVETO.EDS.Akce
{
  using System;
  using CYVETO.CYVETOFramework;
  using CYVETO.Sys.SQLUtils;
  
  /// <summary>
  /// SmallBaseObject for object _eProjektHledaniDat10IAEP2O
  /// </summary>
  [Serializable()]
  public partial class _eProjektHledaniDat10IAEP2O : Base4P2O<_eProjektHledaniDat10IAEP2O, SmallBaseObject>
  {
    /// <summary>
    /// Builds the select list as name/expression pairs. Every HL column is listed first, followed
    /// by five values taken from joined tables (KK, KTP, KFS, KFMS, KFM). The ColumnName values
    /// follow the same order as SSWSQLSelectColumnNamesEnum, apart from its leading None. Adding,
    /// removing or renaming a column therefore means changing this list, the matching property
    /// attribute and that enum together. Otherwise ordering by an enum value or filtering on a
    /// property can name a column the query does not produce.
    /// </summary>
    public override System.Collections.Generic.List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
    {      return new System.Collections.Generic.List<SSWSQLSelectColumnDetails>()
        {
          new SSWSQLSelectColumnDetails() { ColumnName="id", ColumnExpression="HL.[id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="lastVersion", ColumnExpression="HL.[lastVersion]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyKapitola_id", ColumnExpression="HL.[eKodyKapitola_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="typ", ColumnExpression="HL.[typ]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyPrioritaProjektu_id", ColumnExpression="HL.[eKodyPrioritaProjektu_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyFunkceStatu_id_1u", ColumnExpression="HL.[eKodyFunkceStatu_id_1u]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyFunkceStatu_id", ColumnExpression="HL.[eKodyFunkceStatu_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyCinnost_id", ColumnExpression="HL.[eKodyCinnost_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cisloZadosti", ColumnExpression="HL.[cisloZadosti]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cisloEDS", ColumnExpression="HL.[cisloEDS]" },
          new SSWSQLSelectColumnDetails() { ColumnName="strukturalniFond", ColumnExpression="HL.[strukturalniFond]" },
          new SSWSQLSelectColumnDetails() { ColumnName="rok", ColumnExpression="HL.[rok]" },
          new SSWSQLSelectColumnDetails() { ColumnName="priorita", ColumnExpression="HL.[priorita]" },
          new SSWSQLSelectColumnDetails() { ColumnName="prioritaII", ColumnExpression="HL.[prioritaII]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyKapitola_id_trankap", ColumnExpression="HL.[eKodyKapitola_id_trankap]" },
          new SSWSQLSelectColumnDetails() { ColumnName="dispBilance", ColumnExpression="HL.[dispBilance]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cStredisko_id_trankap", ColumnExpression="HL.[cStredisko_id_trankap]" },
          new SSWSQLSelectColumnDetails() { ColumnName="nazev", ColumnExpression="HL.[nazev]" },
          new SSWSQLSelectColumnDetails() { ColumnName="typDokumentu", ColumnExpression="HL.[typDokumentu]" },
          new SSWSQLSelectColumnDetails() { ColumnName="ulice", ColumnExpression="HL.[ulice]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cisloEvidencni", ColumnExpression="HL.[cisloEvidencni]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cisloPopisne", ColumnExpression="HL.[cisloPopisne]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cisloOrientacni", ColumnExpression="HL.[cisloOrientacni]" },
          new SSWSQLSelectColumnDetails() { ColumnName="obec", ColumnExpression="HL.[obec]" },
          new SSWSQLSelectColumnDetails() { ColumnName="dorucovaciPosta", ColumnExpression="HL.[dorucovaciPosta]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyUzemi_id", ColumnExpression="HL.[eKodyUzemi_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="linie", ColumnExpression="HL.[linie]" },
          new SSWSQLSelectColumnDetails() { ColumnName="psc", ColumnExpression="HL.[psc]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cStat_id", ColumnExpression="HL.[cStat_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="formaDotace", ColumnExpression="HL.[formaDotace]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyOdvetvoveTrideni_id", ColumnExpression="HL.[eKodyOdvetvoveTrideni_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="datumVypracovani", ColumnExpression="HL.[datumVypracovani]" },
          new SSWSQLSelectColumnDetails() { ColumnName="datumZapisu", ColumnExpression="HL.[datumZapisu]" },
          new SSWSQLSelectColumnDetails() { ColumnName="vypracoval", ColumnExpression="HL.[vypracoval]" },
          new SSWSQLSelectColumnDetails() { ColumnName="vstupNaZaklade", ColumnExpression="HL.[vstupNaZaklade]" },
          new SSWSQLSelectColumnDetails() { ColumnName="individualni", ColumnExpression="HL.[individualni]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodySKP_id", ColumnExpression="HL.[eKodySKP_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="vychoziRokIndikatoru", ColumnExpression="HL.[vychoziRokIndikatoru]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cilovyRokIndikatoru", ColumnExpression="HL.[cilovyRokIndikatoru]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cStredisko_id", ColumnExpression="HL.[cStredisko_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cMena_id", ColumnExpression="HL.[cMena_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="kurzPrijeti", ColumnExpression="HL.[kurzPrijeti]" },
          new SSWSQLSelectColumnDetails() { ColumnName="kurzPrislibu", ColumnExpression="HL.[kurzPrislibu]" },
          new SSWSQLSelectColumnDetails() { ColumnName="kurzRozhodnuti", ColumnExpression="HL.[kurzRozhodnuti]" },
          new SSWSQLSelectColumnDetails() { ColumnName="kurzVyhodnoceni", ColumnExpression="HL.[kurzVyhodnoceni]" },
          new SSWSQLSelectColumnDetails() { ColumnName="deMinimis", ColumnExpression="HL.[deMinimis]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyTypuProjektu_id", ColumnExpression="HL.[eKodyTypuProjektu_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="zacatek", ColumnExpression="HL.[zacatek]" },
          new SSWSQLSelectColumnDetails() { ColumnName="konec", ColumnExpression="HL.[konec]" },
          new SSWSQLSelectColumnDetails() { ColumnName="projektEDS", ColumnExpression="HL.[projektEDS]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cUzivatel_id_zamkl", ColumnExpression="HL.[cUzivatel_id_zamkl]" },
          new SSWSQLSelectColumnDetails() { ColumnName="evidCis", ColumnExpression="HL.[evidCis]" },
          new SSWSQLSelectColumnDetails() { ColumnName="rezervaUni1", ColumnExpression="HL.[rezervaUni1]" },
          new SSWSQLSelectColumnDetails() { ColumnName="rezerva1", ColumnExpression="HL.[rezerva1]" },
          new SSWSQLSelectColumnDetails() { ColumnName="rezerva2", ColumnExpression="HL.[rezerva2]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eProjektUcastnik_id_noFK", ColumnExpression="HL.[eProjektUcastnik_id_noFK]" },
          new SSWSQLSelectColumnDetails() { ColumnName="kamarad_id", ColumnExpression="HL.[kamarad_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="eRozpoctoveOpatreni_id", ColumnExpression="HL.[eRozpoctoveOpatreni_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="stav", ColumnExpression="HL.[stav]" },
          new SSWSQLSelectColumnDetails() { ColumnName="unqCisloEDS", ColumnExpression="HL.[unqCisloEDS]" },
          new SSWSQLSelectColumnDetails() { ColumnName="hashIISSP", ColumnExpression="HL.[hashIISSP]" },
          new SSWSQLSelectColumnDetails() { ColumnName="hashbyteCol", ColumnExpression="HL.[hashbyteCol]" },
          new SSWSQLSelectColumnDetails() { ColumnName="cRSPKodyZaznamovaJednotka_id", ColumnExpression="HL.[cRSPKodyZaznamovaJednotka_id]" },
          new SSWSQLSelectColumnDetails() { ColumnName="kodKapitola", ColumnExpression="KK.kodKapitola" },
          new SSWSQLSelectColumnDetails() { ColumnName="kodTypProjektu", ColumnExpression="KTP.kodTypProjektu" },
          new SSWSQLSelectColumnDetails() { ColumnName="eKodyFunkceStatuKod", ColumnAlias="eKodyFunkceStatuKod", ColumnExpression="KFS.kod" },
          new SSWSQLSelectColumnDetails() { ColumnName="cRSPKodyFinancniMisto_id", ColumnExpression="KFMS.cRSPKodyFinancniMisto_id" },
          new SSWSQLSelectColumnDetails() { ColumnName="cRSPKodyFinancniMistoKod", ColumnAlias="cRSPKodyFinancniMistoKod", ColumnExpression="KFM.kod" },
        };
    }
    /// <summary>
    /// Declares the FROM table and its joins. KK, KTP, KFS, KFMS, KFM, DHFE and DHPE are inner
    /// joins (IsLeftJoin = false), so a project row is dropped unless each of them finds a match.
    /// That includes a chapter, a project type, a state function, a cost centre mapped to a
    /// financial place, and hash rows for the function and the type. Inner joins can also multiply
    /// rows: a project whose cStredisko_id matches two KFMS rows comes back twice, once per
    /// financial place. The companion file turns DISTINCT off, so such duplicates are not
    /// collapsed. KKE, DHN and EH are left joins and never remove rows.
    /// </summary>
    public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
    {
      // Join entries are keyed by the same text as their Alias. Order matters where one join
      // refers to another: KKE uses KK.id and KFM uses KFMS.cRSPKodyFinancniMisto_id. cIAEDataHash
      // is joined three times under different aliases, each restricted by its objekt column to a
      // different source table name. The doubled single quotes are the T-SQL escape for a quote
      // inside a string literal. They yield valid SQL only if this text ends up inside a quoted
      // string, so they must be kept doubled.
      return new SSWSQLFromAndJoinsDetails()
      {
        FromDetails = { TableName = "isp_eProjekt", Alias = "HL" } ,
        JoinsDetails =
        {
          { "KK", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName="isp_eKodyKapitola", Alias="KK", Conditions="HL.eKodyKapitola_id = KK.id" }  },
          { "KKE", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName="isp_eKodyKapitolaExt", Alias="KKE", Conditions="KK.id = KKE.eKodyKapitola_id" }  },
          { "KTP", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName="isp_eKodyTypuProjektu", Alias="KTP", Conditions="HL.eKodyTypuProjektu_id = KTP.id" }  },
          { "KFS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName="isp_eKodyFunkceStatu", Alias="KFS", Conditions="HL.eKodyFunkceStatu_id = KFS.id" }  },
          { "KFMS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName="isp_eKodyFinancniMistoStredisko", Alias="KFMS", Conditions="HL.cStredisko_id = KFMS.cStredisko_id" }  },
          { "KFM", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName="cRSPKodyFinancniMisto", Alias="KFM", Conditions="KFMS.cRSPKodyFinancniMisto_id = KFM.id" }  },
          { "DHFE", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName="cIAEDataHash", Alias="DHFE", Conditions="DHFE.objektRadekID = HL.eKodyFunkceStatu_id and DHFE.objekt = ''isp_eKodyFunkceStatu''" }  },
          { "DHN", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName="cIAEDataHash", Alias="DHN", Conditions="DHN.objektRadekID = HL.id and DHN.objekt= ''isp_eProjekt''" }  },
          { "DHPE", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName="cIAEDataHash", Alias="DHPE", Conditions="DHPE.objektRadekID = HL.eKodyTypuProjektu_id and DHPE.objekt = ''isp_eKodyTypuProjektu''" }  },
          { "EH", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName="cRSPPrenosExportHash", Alias="EH", Conditions="EH.tabulkaRadekID = HL.id and EH.tabulkaNazev = ''isp_eProjekt''" }  }
        }
      };
    }
    /// <summary>
    /// Returns a condition that applies on top of any caller filter and reads KFM.kod, so it
    /// depends on the KFM join (and through it on KFMS) staying in GetSSWSQLFromAndJoins. A row is
    /// kept only when the scalar function returns exactly 1. Any other result, including NULL,
    /// removes it.
    /// </summary>
    public override string GetCYVETOFixedWhereCondition()
    {
      // The literal argument uses the same doubled-quote form as the join conditions and must stay
      // consistent with them.
      return "dbo.fnc_IsIAEZpravaOdberatelFinancniMisto(''ME10'', KFM.kod) = 1";
    }

    /// <summary>
    /// Each property's attribute repeats the SQL expression of the matching select column, minus
    /// the square brackets. GetMDASQLSelectColumnMapping in the companion file reads these
    /// attributes, so a predicate such as x =&gt; x.Id == value is translated to a condition on
    /// HL.id.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public DBGuid Id { get; set; }
    [MDASQLSelectColumnMapping("HL.lastVersion")]
    public DBInt LastVersion { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyKapitola_id")]
    public DBGuid EKodyKapitola_id { get; set; }
    [MDASQLSelectColumnMapping("HL.typ")]
    public DBString Typ { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyPrioritaProjektu_id")]
    public DBGuid EKodyPrioritaProjektu_id { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyFunkceStatu_id_1u")]
    public DBGuid EKodyFunkceStatu_id_1u { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyFunkceStatu_id")]
    public DBGuid EKodyFunkceStatu_id { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyCinnost_id")]
    public DBGuid EKodyCinnost_id { get; set; }
    [MDASQLSelectColumnMapping("HL.cisloZadosti")]
    public DBString CisloZadosti { get; set; }
    [MDASQLSelectColumnMapping("HL.cisloEDS")]
    public DBString CisloEDS { get; set; }
    [MDASQLSelectColumnMapping("HL.strukturalniFond")]
    public DBString StrukturalniFond { get; set; }
    /// <summary>
    /// Rok is an integer column, unlike most descriptive fields, which are DBString.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.rok")]
    public DBInt Rok { get; set; }
    [MDASQLSelectColumnMapping("HL.priorita")]
    public DBString Priorita { get; set; }
    [MDASQLSelectColumnMapping("HL.prioritaII")]
    public DBString PrioritaII { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyKapitola_id_trankap")]
    public DBGuid EKodyKapitola_id_trankap { get; set; }
    [MDASQLSelectColumnMapping("HL.dispBilance")]
    public DBString DispBilance { get; set; }
    [MDASQLSelectColumnMapping("HL.cStredisko_id_trankap")]
    public DBGuid CStredisko_id_trankap { get; set; }
    [MDASQLSelectColumnMapping("HL.nazev")]
    public DBString Nazev { get; set; }
    [MDASQLSelectColumnMapping("HL.typDokumentu")]
    public DBString TypDokumentu { get; set; }
    [MDASQLSelectColumnMapping("HL.ulice")]
    public DBString Ulice { get; set; }
    [MDASQLSelectColumnMapping("HL.cisloEvidencni")]
    public DBString CisloEvidencni { get; set; }
    [MDASQLSelectColumnMapping("HL.cisloPopisne")]
    public DBString CisloPopisne { get; set; }
    [MDASQLSelectColumnMapping("HL.cisloOrientacni")]
    public DBString CisloOrientacni { get; set; }
    [MDASQLSelectColumnMapping("HL.obec")]
    public DBString Obec { get; set; }
    [MDASQLSelectColumnMapping("HL.dorucovaciPosta")]
    public DBString DorucovaciPosta { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyUzemi_id")]
    public DBGuid EKodyUzemi_id { get; set; }
    [MDASQLSelectColumnMapping("HL.linie")]
    public DBString Linie { get; set; }
    [MDASQLSelectColumnMapping("HL.psc")]
    public DBString Psc { get; set; }
    [MDASQLSelectColumnMapping("HL.cStat_id")]
    public DBGuid CStat_id { get; set; }
    [MDASQLSelectColumnMapping("HL.formaDotace")]
    public DBString FormaDotace { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyOdvetvoveTrideni_id")]
    public DBGuid EKodyOdvetvoveTrideni_id { get; set; }
    [MDASQLSelectColumnMapping("HL.datumVypracovani")]
    public DBDateTime DatumVypracovani { get; set; }
    [MDASQLSelectColumnMapping("HL.datumZapisu")]
    public DBDateTime DatumZapisu { get; set; }
    [MDASQLSelectColumnMapping("HL.vypracoval")]
    public DBString Vypracoval { get; set; }
    [MDASQLSelectColumnMapping("HL.vstupNaZaklade")]
    public DBString VstupNaZaklade { get; set; }
    [MDASQLSelectColumnMapping("HL.individualni")]
    public DBString Individualni { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodySKP_id")]
    public DBGuid EKodySKP_id { get; set; }
    [MDASQLSelectColumnMapping("HL.vychoziRokIndikatoru")]
    public DBInt VychoziRokIndikatoru { get; set; }
    [MDASQLSelectColumnMapping("HL.cilovyRokIndikatoru")]
    public DBInt CilovyRokIndikatoru { get; set; }
    [MDASQLSelectColumnMapping("HL.cStredisko_id")]
    public DBGuid CStredisko_id { get; set; }
    [MDASQLSelectColumnMapping("HL.cMena_id")]
    public DBGuid CMena_id { get; set; }
    [MDASQLSelectColumnMapping("HL.kurzPrijeti")]
    public DBDecimal KurzPrijeti { get; set; }
    [MDASQLSelectColumnMapping("HL.kurzPrislibu")]
    public DBDecimal KurzPrislibu { get; set; }
    [MDASQLSelectColumnMapping("HL.kurzRozhodnuti")]
    public DBDecimal KurzRozhodnuti { get; set; }
    [MDASQLSelectColumnMapping("HL.kurzVyhodnoceni")]
    public DBDecimal KurzVyhodnoceni { get; set; }
    [MDASQLSelectColumnMapping("HL.deMinimis")]
    public DBString DeMinimis { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyTypuProjektu_id")]
    public DBGuid EKodyTypuProjektu_id { get; set; }
    /// <summary>
    /// Zacatek and Konec are stored as integers. Konec is what the AktualniRok filter in the
    /// companion file compares with the year returned by fnc__eGetRokKapitola.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.zacatek")]
    public DBInt Zacatek { get; set; }
    [MDASQLSelectColumnMapping("HL.konec")]
    public DBInt Konec { get; set; }
    [MDASQLSelectColumnMapping("HL.projektEDS")]
    public DBString ProjektEDS { get; set; }
    /// <summary>
    /// Mapped straight from HL like the other id columns; no join uses it, so its value does not
    /// affect which rows are returned.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.cUzivatel_id_zamkl")]
    public DBGuid CUzivatel_id_zamkl { get; set; }
    [MDASQLSelectColumnMapping("HL.evidCis")]
    public DBString EvidCis { get; set; }
    [MDASQLSelectColumnMapping("HL.rezervaUni1")]
    public DBGuid RezervaUni1 { get; set; }
    [MDASQLSelectColumnMapping("HL.rezerva1")]
    public DBString Rezerva1 { get; set; }
    [MDASQLSelectColumnMapping("HL.rezerva2")]
    public DBString Rezerva2 { get; set; }
    [MDASQLSelectColumnMapping("HL.eProjektUcastnik_id_noFK")]
    public DBGuid EProjektUcastnik_id_noFK { get; set; }
    [MDASQLSelectColumnMapping("HL.kamarad_id")]
    public DBGuid Kamarad_id { get; set; }
    [MDASQLSelectColumnMapping("HL.eRozpoctoveOpatreni_id")]
    public DBGuid ERozpoctoveOpatreni_id { get; set; }
    [MDASQLSelectColumnMapping("HL.stav")]
    public DBString Stav { get; set; }
    [MDASQLSelectColumnMapping("HL.unqCisloEDS")]
    public DBString UnqCisloEDS { get; set; }
    /// <summary>
    /// HashIISSP is an integer column on HL, separate from the cIAEDataHash rows joined as DHFE,
    /// DHN and DHPE.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.hashIISSP")]
    public DBInt HashIISSP { get; set; }
    /// <summary>
    /// The only property typed as a plain byte array rather than one of the DB wrapper types.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.hashbyteCol")]
    public byte[] HashbyteCol { get; set; }
    [MDASQLSelectColumnMapping("HL.cRSPKodyZaznamovaJednotka_id")]
    public DBGuid CRSPKodyZaznamovaJednotka_id { get; set; }
    /// <summary>
    /// From here on, properties come from joined tables rather than HL. A filter on KodKapitola is
    /// translated to KK.kodKapitola and so relies on the KK join.
    /// </summary>
    [MDASQLSelectColumnMapping("KK.kodKapitola")]
    public DBString KodKapitola { get; set; }
    [MDASQLSelectColumnMapping("KTP.kodTypProjektu")]
    public DBString KodTypProjektu { get; set; }
    /// <summary>
    /// KFS.kod and KFM.kod are both named kod, so both select entries carry an explicit
    /// ColumnAlias; without it the result would hold two columns called kod.
    /// </summary>
    [MDASQLSelectColumnMapping("KFS.kod")]
    public DBString EKodyFunkceStatuKod { get; set; }
    /// <summary>
    /// Taken from the KFMS join, so its value depends on which KFMS row matched the project's
    /// cStredisko_id. With several matches, each returned row carries a different one.
    /// </summary>
    [MDASQLSelectColumnMapping("KFMS.cRSPKodyFinancniMisto_id")]
    public DBGuid CRSPKodyFinancniMisto_id { get; set; }
    /// <summary>
    /// The same KFM.kod value that the fixed WHERE condition passes to
    /// fnc_IsIAEZpravaOdberatelFinancniMisto, so every returned row has a code for which that
    /// function gave 1.
    /// </summary>
    [MDASQLSelectColumnMapping("KFM.kod")]
    public DBString CRSPKodyFinancniMistoKod { get; set; }
  }
}
