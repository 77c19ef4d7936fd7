/*
 * Fills and returns a ParametrProPredDoklady for a primary document id, an optional payment id and
 * an agenda code. The single static method first checks the user's execute right for the received
 * or issued document group. It then branches on the agenda. Invoice agendas load the received or
 * issued document, validate it through cFaDokladSingl_Proxy.LzePlatebni, and copy amount,
 * currency, dates, VAT rate, period and read-only state. Contract, request, order, payment
 * calendar and calendar row agendas fill a smaller set of fields. A denied right or a failed
 * LzePlatebni check shows a message box and returns null, and null is also returned when Agenda_id
 * matches no branch.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.DMS;
using CYVETO.LanbeVan.Fakturace;
using CYVETO.LanbeVan.StykSBankou;
using CYVETO.LanbeVan.SmlouvyAObjednavky;
using CYVETO.LanbeVan.PodvojneUcetnictvi;

namespace CYVETO.LanbeVan.SharedClasses
{
    /// <summary>
    /// Holds only the static VytvorPlatebniPredkontace and no fields, so an instance carries no
    /// state.
    /// </summary>
    public class UtilityPlatebniPredkontace
    {
        /// <summary>
        /// An instance is not needed to call the static method.
        /// </summary>
        public UtilityPlatebniPredkontace() { }

        /// <summary>
        /// idPrvotnihoDokladu is the id that ClientLoad receives in every branch. cPlatba_id may be
        /// null, and its nullness changes both the LzePlatebni check and how read-only mode is
        /// decided. Agenda_id picks the branch, first by exact names, then by substring for the SO_
        /// codes in the order SO_SFE, SO_ZADANKY, SO_OBJEDNAVKY, SO_PK, SO_RADEK_PK, so an id
        /// containing several of them is handled by the first.
        /// </summary>
        public static ParametrProPredDoklady VytvorPlatebniPredkontace(String idPrvotnihoDokladu, String cPlatba_id, String Agenda_id)
        {
            // Stays null until a branch constructs it, so each early return and an unmatched
            // agenda hand back null.
            ParametrProPredDoklady parametry_kontace = null;

            // Default right id, kept for any agenda outside both groups below, so the rights check
            // still runs against this value.
            String MethodId = "NESMYSL";

            // Received-side agendas map to the received document right and issued-side agendas to
            // the issued one; the same grouping is repeated in the later switches and if-chains.
            switch (Agenda_id)
            {
                case "FA_PRIJATE_FAKTURY":
                case "FA_ZALOHOVE_LISTY":
                case "FA_PRIJATE_ZALOHY":
                case "FA_OSTATNI_PLATBY":
                case "AC_ZAVAZKY_ZALOZENI":
                    MethodId = "cFaPrijatyDoklad_metoda_predkontaceP"; break;               
                case "FA_VYDANE_FAKTURY":
                case "FA_VYDANE_ZALOHY":
                case "FA_OSTATNI_PRIJMY":
                case "FA_VYDANE_ZALOHOVE_LISTY":
                case "AC_POHLEDAVKY_ZALOZENI":
                    MethodId = "cFaVydanyDoklad_metoda_predkontaceP"; break;
            }

                // Always true because MethodId is never empty; a denied right shows a message and
                // returns null before anything is loaded.
                if (MethodId.Length > 0)
                {
                    if (!Session.Current.Rights.IsAccessExecute(MethodId))
                    {
                        CYVETO.WinControls.Basic.AvMessageBox.Show("Přístup k funkci odmítnut.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information); 

                        return parametry_kontace;
                    }
                }

                // Membership is tested by substring search in the pipe-separated list rather than
                // by equality; the SO_ branches below are reached only when this search fails.
                if ("FA_ZALOHOVE_LISTY|FA_PRIJATE_FAKTURY|FA_PRIJATE_ZALOHY|FA_OSTATNI_PLATBY|FA_VYDANE_FAKTURY|FA_VYDANE_ZALOHY|FA_OSTATNI_PRIJMY|FA_VYDANE_ZALOHOVE_LISTY|AC_POHLEDAVKY_ZALOZENI|AC_ZAVAZKY_ZALOZENI".IndexOf(Agenda_id) > -1)
                {
                    IcFaDoklad FaDoklad = null;

                    // Stays an empty string when no matching period row exists, and it is passed
                    // on as Obdobi that way.
                    String Obdobi = String.Empty;

                    // Only the first cFaObdobi row with stav '0' is read, and only its obdobi
                    // column is used.
                    String dotaz = "stav = '0'";

                    DataTable dt = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cFaObdobi", Session.Current.ID, dotaz);
                    if (dt.Rows.Count > 0)
                        Obdobi = dt.Rows[0]["obdobi"].ToString();

                    // Chooses the concrete class that ClientLoad then fills; the later casts to
                    // cFaPrijatyDoklad or cFaVydanyDoklad are valid only because of this choice.
                    switch (Agenda_id)
                    {
                        case "FA_PRIJATE_FAKTURY":
                        case "FA_PRIJATE_ZALOHY":
                        case "FA_OSTATNI_PLATBY":
                        case "FA_ZALOHOVE_LISTY":
                        case "AC_ZAVAZKY_ZALOZENI":
                            FaDoklad = new cFaPrijatyDoklad(Session.Current.ID);
                            break;
                        case "FA_VYDANE_FAKTURY":
                        case "FA_VYDANE_ZALOHY":
                        case "FA_OSTATNI_PRIJMY":
                        case "FA_VYDANE_ZALOHOVE_LISTY":
                        case "AC_POHLEDAVKY_ZALOZENI":
                            FaDoklad = new cFaVydanyDoklad(Session.Current.ID);
                            break;
                    }

                    // ClientLoad returns the loaded object, and that object replaces the blank
                    // instance created above.
                    FaDoklad = (IcFaDoklad)((IObjectDMS)FaDoklad).ClientLoad(idPrvotnihoDokladu);

                    // The second argument tells LzePlatebni whether a specific payment was passed.
                    // An empty result lets the document proceed, and any other text is the reason
                    // shown to the user.
                    String err_msg = CYVETO.LanbeVan.Fakturace.cFaDokladSingl_Proxy.LzePlatebni(FaDoklad, (cPlatba_id != null));

                    if (err_msg != "")
                    {
                        String txt = "Nejsou splněny podmínky pro vytvoření platební předkontace: " + err_msg;

                        // When the reason mentions several payments, the generic prefixed text is
                        // replaced by a message that points the user to the Platby k úhradě
                        // agenda.
                        if (err_msg.Contains("Existuje více plateb"))
                            txt = "K prvotnímu dokladu existuje více plateb, platební předkontace lze vytvořit pouze v agendě Platby k úhradě.";

                        CYVETO.WinControls.Basic.AvMessageBox.Show(txt, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return parametry_kontace;
                    }

                    // State ids are looked up by the letters U and T for this document. When no
                    // payment is given, they are compared with the document's own state to decide
                    // read-only mode.
                    String idStaV = CYVETO.LanbeVan.Fakturace.cFaDokladSingl_Proxy.GetIdStavu("U", FaDoklad);
                    String idStaT = CYVETO.LanbeVan.Fakturace.cFaDokladSingl_Proxy.GetIdStavu("T", FaDoklad);
                                        
                    String idStavDokladu = "";

                    // The amount comes through IDokladProVytvoreniPlateb, so both document classes
                    // must implement that interface or this cast throws.
                    decimal CastkaK_prevodu = ((IDokladProVytvoreniPlateb)FaDoklad).CastkaPlatby.ToDecimal();

                    // KodRealDokladu and Cislo joined by a colon; this becomes PopisekDokladu
                    // further down.
                    String tK_PrevoduInfo = FaDoklad.KodRealDokladu.ToString() + ":" + FaDoklad.Cislo.ToString();

                    String sql_objektu = ((ILoadSave)FaDoklad).SQLObjectName;

                    // The third argument is the document kind code. The SO_ branches pass literals
                    // (SML, ZAD, OBJ) in the same position, and every branch passes true as the
                    // last argument.
                    parametry_kontace =
                        new ParametrProPredDoklady(
                        idPrvotnihoDokladu,
                        sql_objektu,
                        FaDoklad.KodRealDokladu.ToString(),
                        CastkaK_prevodu,
                        true);

                    // Copies currency data. DatumKurzu is copied only when set, so a null rate
                    // date leaves the parameter's own value unchanged.
                    parametry_kontace.CastaCM = FaDoklad.UhradaCM.ToDecimal();
                    parametry_kontace.Kurz = FaDoklad.Kurz.ToDecimal();
                    parametry_kontace.CMena_id = FaDoklad.CMena_id.ToGuid();
                    if (!FaDoklad.DatumKurzu.IsNull) parametry_kontace.DatumKurzu = (DBDateTime)FaDoklad.DatumKurzu.ToDateTime();

                    // Each group reads the state id of its own document class. With IsPeltaVan,
                    // the note comes from UcelPlatby for FA_PRIJATE_FAKTURY and FA_ZALOHOVE_LISTY,
                    // and from Poznamka for all other invoice agendas.
                    switch (Agenda_id)
                    {
                        case "FA_PRIJATE_FAKTURY":
                            idStavDokladu = ((cFaPrijatyDoklad)FaDoklad).CFaPrijatyDokladStav_id.ToString();
                            if (CYVETO.CYVETOFramework.ApplicationIdentifiers.IsPeltaVan())
                                parametry_kontace.Poznamka = ((cFaPrijatyDoklad)FaDoklad).UcelPlatby.ToString();
                            break;
                        case "FA_PRIJATE_ZALOHY":
                        case "FA_OSTATNI_PLATBY":
                        case "AC_ZAVAZKY_ZALOZENI":
                            idStavDokladu = ((cFaPrijatyDoklad)FaDoklad).CFaPrijatyDokladStav_id.ToString();
                            if (CYVETO.CYVETOFramework.ApplicationIdentifiers.IsPeltaVan())
                                parametry_kontace.Poznamka = ((cFaPrijatyDoklad)FaDoklad).Poznamka.ToString();
                            break;
                        case "FA_ZALOHOVE_LISTY":
                            idStavDokladu = ((cFaPrijatyDoklad)FaDoklad).CFaPrijatyDokladStav_id.ToString();
                            if (CYVETO.CYVETOFramework.ApplicationIdentifiers.IsPeltaVan())
                                parametry_kontace.Poznamka = ((cFaPrijatyDoklad)FaDoklad).UcelPlatby.ToString();
                            break;
                        case "FA_VYDANE_FAKTURY":
                        case "FA_VYDANE_ZALOHY":
                        case "FA_OSTATNI_PRIJMY":
                        case "AC_POHLEDAVKY_ZALOZENI":
                        case "FA_VYDANE_ZALOHOVE_LISTY":
                            idStavDokladu = ((cFaVydanyDoklad)FaDoklad).CFaVydanyDokladStav_id.ToString();
                            if (CYVETO.CYVETOFramework.ApplicationIdentifiers.IsPeltaVan())
                                parametry_kontace.Poznamka = ((cFaVydanyDoklad)FaDoklad).Poznamka.ToString();
                            break;
                    }

                    // Without a payment, the document state decides read-only mode; with a
                    // payment, the payment's state decides it instead.
                    if (cPlatba_id == null)
                    {
                        // The negated pair means idStavDokladu equals idStaT or idStaV. For
                        // example, a document in the U state makes the agenda read-only, and any
                        // other state leaves the flag as the constructor set it.
                        if (!(idStavDokladu != idStaT && idStavDokladu != idStaV))
                            parametry_kontace.IsAgendaReadOnly = true;
                    }
                    else
                    {
                        // The payment is loaded by cPlatba_id. Read-only is set when its state
                        // equals the state that cPlatbaSingl_Proxy returns for the letter U.
                        cPlatba platba = new cPlatba(Session.Current.ID);

                        platba = (cPlatba)platba.ClientLoad(cPlatba_id);

                        String stav_platby_uzp = cPlatbaSingl_Proxy.GetCPlatbaStavZPismenka("U", Session.Current.ID);

                        if (platba.CPlatbaStav_id.ToString() == stav_platby_uzp)
                            parametry_kontace.IsAgendaReadOnly = true;
                    }

                    // For invoice agendas, both the label and CPobocka_id are taken from the
                    // loaded document.
                    parametry_kontace.PopisekDokladu = tK_PrevoduInfo;
                    parametry_kontace.CPobocka_id = FaDoklad.CPobocka_id.ToString();

                    // The booking date is the due date, or the issue date when the due date is
                    // null; both DatumUcPripadu and ObdobiNastrel derive from this value.
                    DBDateTime DatumNastreleni;

                    DatumNastreleni = FaDoklad.DatumSplatnosti;

                    if (DatumNastreleni.IsNull)
                        DatumNastreleni = FaDoklad.DatumVystaveni;

                    parametry_kontace.DatumUcPripadu = DatumNastreleni;

                    DateTime value = DatumNastreleni.ToDateTime();

                    // Keeps the last two digits of a four-digit year, so 1999 gives 99; a year
                    // below 1000 would be too short for Substring(2, 2) and throw.
                    String Year = value.Year.ToString().Substring(2, 2);

                    String Month;

                    // Pads the month to two digits, so month 7 of 1999 yields ObdobiNastrel 9907
                    // and month 11 yields 9911.
                    if (value.Month <= 9)
                        Month = "0" + value.Month;
                    else Month = value.Month.ToString();
                        
                    parametry_kontace.ObdobiNastrel = Year + Month;

                    // The open FA period read at the start, or an empty string when none was
                    // found.
                    parametry_kontace.Obdobi = Obdobi;

                    parametry_kontace.ObdobiInfo = Obdobi == null ? "Období modulu FA: není přiřazeno" : "Období modulu FA: " + Obdobi;

                    // The payment id is passed through unchanged, including null.
                    parametry_kontace.CPlatba_id = cPlatba_id;

                    // The VAT rate comes from the received-document proxy for all five received
                    // agendas.
                    if (Agenda_id == "FA_PRIJATE_FAKTURY" || Agenda_id == "FA_PRIJATE_ZALOHY"
                        || Agenda_id == "FA_OSTATNI_PLATBY" || Agenda_id == "FA_ZALOHOVE_LISTY"
                        || Agenda_id == "AC_ZAVAZKY_ZALOZENI")
                        parametry_kontace.SazbaDph = CYVETO.LanbeVan.Fakturace.cFaPrijatyDokladSingl_Proxy.VratSazbuRadku(FaDoklad.ID, FaDoklad.SessionId);

                    // Issued agendas use the issued-document proxy. FA_VYDANE_ZALOHOVE_LISTY is
                    // not listed, so SazbaDph is not assigned for it here.
                    if (Agenda_id == "FA_VYDANE_FAKTURY" || Agenda_id == "FA_VYDANE_ZALOHY"
                        || Agenda_id == "FA_OSTATNI_PRIJMY"
                        || Agenda_id == "AC_POHLEDAVKY_ZALOZENI")
                        parametry_kontace.SazbaDph = CYVETO.LanbeVan.Fakturace.cFaVydanyDokladSingl_Proxy.VratSazbuRadku(FaDoklad.ID, FaDoklad.SessionId);

                    // The employee is copied only for these three issued agendas, which were all
                    // loaded as cFaVydanyDoklad.
                    if (Agenda_id == "FA_VYDANE_FAKTURY" || Agenda_id == "FA_OSTATNI_PRIJMY"
                        || Agenda_id == "AC_POHLEDAVKY_ZALOZENI")
                        parametry_kontace.CZamestnanec_id = ((cFaVydanyDoklad)FaDoklad).CZamestnanec_id.ToString();
                }
                else if (Agenda_id.IndexOf("SO_SFE") > -1)
                {
                    // The contract stage agenda uses SML both as the kind code and as the label
                    // prefix, and the amount is fixed at zero.
                    String AgendaKod = "SML";

                    decimal CastkaK_prevodu = 0;

                    cSmlouva sml = new cSmlouva(Session.Current.ID);

                    sml = (cSmlouva)sml.ClientLoad(idPrvotnihoDokladu);

                    // This instance is never loaded; it only supplies SQLObjectName to the
                    // constructor.
                    cSmlouvaFakturacniEtapa sfe = new cSmlouvaFakturacniEtapa(Session.Current.ID);

                    parametry_kontace =
                       new ParametrProPredDoklady(
                       idPrvotnihoDokladu,
                       sfe.SQLObjectName,
                       AgendaKod,
                       CastkaK_prevodu,
                       true);

                    // Without a loaded contract id, only the constructor values are returned.
                    // Otherwise, pipe characters are stripped from the contract number in the
                    // label.
                    if (sml.ID != null)
                    {
                        parametry_kontace.PopisekDokladu = AgendaKod + ":" + sml.Cislo.ToString().Replace("|", "");

                        // The first cZakazkaSmlouva row linked to the contract gives CZakazka_id;
                        // with no such row, CZakazka_id is not assigned.
                        DataTable dtZAK = CYVETO.CYVETOFramework.CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cZakazkaSmlouva", Session.Current.ID, null, String.Format("cSmlouva_id='{0}'", sml.ID));

                        if (dtZAK.Rows.Count > 0)
                        {
                            parametry_kontace.CZakazka_id = dtZAK.Rows[0]["cZakazka_id"].ToString();
                        }

                        parametry_kontace.CZamestnanec_id = sml.CZamestnanec_id.ToString();
                        parametry_kontace.CPobocka_id = sml.CPobocka_id.ToString();
                        // For this agenda, CStrediskoD_id and Obdobi are cleared and SazbaDph
                        // becomes the text "0".
                        parametry_kontace.CStrediskoD_id = null; 
                        parametry_kontace.SazbaDph = "0";
                        parametry_kontace.Obdobi = null;
                    }
                }
                else if (Agenda_id.IndexOf("SO_ZADANKY") > -1)
                {
                    // The request agenda starts with an empty number, which the header or the
                    // fallback below fills in.
                    String AgendaKod = "ZAD";

                    String PopisekDokladu = "";

                    cZadanka zad = new cZadanka(Session.Current.ID);

                    zad = (cZadanka)zad.ClientLoad(idPrvotnihoDokladu);

                    decimal CastkaK_prevodu = 0;

                    // zADRD is only constructed, not loaded here; it supplies SQLObjectName and
                    // the CZadanka_id used by the fallback.
                    cZadankaRadek zADRD = new cZadankaRadek(Session.Current.ID);

                    parametry_kontace = 
                        new ParametrProPredDoklady(
                            idPrvotnihoDokladu, 
                            zADRD.SQLObjectName,
                            AgendaKod,
                            CastkaK_prevodu,
                            true);

                    // With the header present, its number and linked ids are copied, and each null
                    // id becomes an empty string. Otherwise, a set CZadanka_id on the row object
                    // is used to load the header instead.
                    if (zad != null)
                    {
                        PopisekDokladu = zad.Cislo.ToString();
                        parametry_kontace.CZakazka_id = zad.CZakazka_id != null ? zad.CZakazka_id.ToString() : "";
                        parametry_kontace.CZamestnanec_id = zad.CZamestnanec_id != null ? zad.CZamestnanec_id.ToString() : "";
                        parametry_kontace.CPobocka_id = zad.CPobocka_id != null ? zad.CPobocka_id.ToString() : "";
                        parametry_kontace.CStrediskoD_id = null;
                    }
                    else
                    {
                        if (!zADRD.CZadanka_id.IsNull)
                        {
                            cZadanka cz = new cZadanka(Session.Current.ID);
                            cz = (cZadanka)cz.ClientLoad(zADRD.CZadanka_id.ToString());
                            PopisekDokladu = cz.Cislo.ToString();
                            parametry_kontace.CZakazka_id = cz.CZakazka_id != null ? cz.CZakazka_id.ToString() : "";
                            parametry_kontace.CZamestnanec_id = cz.CZamestnanec_id != null ? cz.CZamestnanec_id.ToString() : "";
                            parametry_kontace.CPobocka_id = cz.CPobocka_id != null ? cz.CPobocka_id.ToString() : "";
                        }
                    }

                    // Gives ZAD: followed by the number, or just ZAD: when neither path set a
                    // number.
                    PopisekDokladu = AgendaKod + ":" + PopisekDokladu.ToString();
                    parametry_kontace.PopisekDokladu = PopisekDokladu;

                    // The booking date is the server's current time, converted through its string
                    // form into DBDateTime.
                    parametry_kontace.DatumUcPripadu = (DBDateTime)CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now.ToString();
                }
                else if (Agenda_id.IndexOf("SO_OBJEDNAVKY") > -1)
                {
                    // The order agenda mirrors the request agenda with OBJ, cObjednavka and
                    // cObjednavkaRadek: header first, then the row's CObjednavka_id as fallback,
                    // with server time as the booking date.
                    String AgendaKod = "OBJ";

                    String PopisekDokladu = "";

                    cObjednavka obj = new cObjednavka(Session.Current.ID);

                    obj = (cObjednavka)obj.ClientLoad(idPrvotnihoDokladu);

                    decimal CastkaK_prevodu = 0;

                    // objradek is only constructed; it supplies SQLObjectName and the
                    // CObjednavka_id read in the fallback.
                    cObjednavkaRadek objradek = new cObjednavkaRadek(Session.Current.ID);

                    parametry_kontace =
                        new ParametrProPredDoklady(
                            idPrvotnihoDokladu,
                            objradek.SQLObjectName,
                            AgendaKod,
                            CastkaK_prevodu,
                            true);

                    if (obj != null)
                    {
                        PopisekDokladu = obj.Cislo.ToString();
                        parametry_kontace.CZakazka_id = obj.CZakazka_id != null ? obj.CZakazka_id.ToString() : "";
                        parametry_kontace.CZamestnanec_id = obj.CZamestnanec_id != null ? obj.CZamestnanec_id.ToString() : "";
                        parametry_kontace.CPobocka_id = obj.CPobocka_id != null ? obj.CPobocka_id.ToString() : "";
                        parametry_kontace.CStrediskoD_id = null;
                    }
                    else
                    {
                        if (!objradek.CObjednavka_id.IsNull)
                        {
                            cObjednavka ob = new cObjednavka(Session.Current.ID);
                            ob = (cObjednavka)ob.ClientLoad(objradek.CObjednavka_id.ToString());
                            PopisekDokladu = ob.Cislo.ToString();
                            parametry_kontace.CZakazka_id = ob.CZakazka_id != null ? ob.CZakazka_id.ToString() : "";
                            parametry_kontace.CZamestnanec_id = ob.CZamestnanec_id != null ? ob.CZamestnanec_id.ToString() : "";
                            parametry_kontace.CPobocka_id = ob.CPobocka_id != null ? ob.CPobocka_id.ToString() : "";
                        }
                    }

                    // Gives OBJ: alone when no number was found.
                    PopisekDokladu = AgendaKod + ":" + PopisekDokladu.ToString();
                    parametry_kontace.PopisekDokladu = PopisekDokladu;

                    parametry_kontace.DatumUcPripadu = (DBDateTime)CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now.ToString();
                }
                else if (Agenda_id.IndexOf("SO_PK") > -1)
                {
                    // The payment calendar header agenda also uses SML, and its label stays null
                    // unless a linked contract is found.
                    String AgendaKod = "SML";

                    String tK_PrevoduInfo = null;

                    cPlatebniKalendar pls = new cPlatebniKalendar(Session.Current.ID);

                    pls = (cPlatebniKalendar)pls.ClientLoad(idPrvotnihoDokladu);

                    decimal CastkaK_prevodu = 0;

                    cPlatebniKalendarRadek plsr = new cPlatebniKalendarRadek(Session.Current.ID);

                    parametry_kontace =
                        new ParametrProPredDoklady(
                            idPrvotnihoDokladu,
                            plsr.SQLObjectName,
                            AgendaKod,
                            CastkaK_prevodu,
                            true);

                    // Only a calendar linked to a contract gets a formatted contract number,
                    // CZakazka_id, employee and branch.
                    if (!pls.CSmlouva_id.IsNull)
                    {
                        cSmlouva sml = new cSmlouva(Session.Current.ID);

                        sml = (cSmlouva)sml.ClientLoad(pls.CSmlouva_id.ToString());

                        // A 9-character number splits 2/3/4, so ABCDEFGHI gives AB/CDE/FGHI. An
                        // 11-character number adds a final pair, so ABCDEFGHIJK gives
                        // AB/CDE/FGHI/JK. Any other length is kept as it is.
                        if (sml.Cislo.ToString().Length == 9)
                        {
                            tK_PrevoduInfo =
                                    sml.Cislo.ToString().Substring(0, 2) + "/" +
                                    sml.Cislo.ToString().Substring(2, 3) + "/" +
                                    sml.Cislo.ToString().Substring(5, 4);
                        }
                        else
                            if (sml.Cislo.ToString().Length == 11)
                            {
                                tK_PrevoduInfo =
                                    sml.Cislo.ToString().Substring(0, 2) + "/" +
                                    sml.Cislo.ToString().Substring(2, 3) + "/" +
                                    sml.Cislo.ToString().Substring(5, 4) + "/" +
                                    sml.Cislo.ToString().Substring(9, 2);
                            }
                            else
                                tK_PrevoduInfo = sml.Cislo.ToString();

                            DataTable dtZAK = CYVETO.CYVETOFramework.CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cZakazkaSmlouva", Session.Current.ID, null, String.Format("cSmlouva_id='{0}'", sml.ID));

                            if (dtZAK.Rows.Count > 0)
                            {
                                parametry_kontace.CZakazka_id = dtZAK.Rows[0]["cZakazka_id"].ToString();
                            }

                            parametry_kontace.CZamestnanec_id = sml.CZamestnanec_id.ToString();
                            parametry_kontace.CPobocka_id = sml.CPobocka_id.ToString();
                    }

                    // Concatenating a null label yields just SML:, because C# treats null as empty
                    // in string concatenation.
                    tK_PrevoduInfo = AgendaKod + ":" + tK_PrevoduInfo;
                    parametry_kontace.PopisekDokladu = tK_PrevoduInfo;

                    // This agenda clears DatumUcPripadu and Obdobi and sets the rate to "0";
                    // CStrediskoD_id and CPlatba_id are not assigned here.
                    parametry_kontace.SazbaDph = "0";
                    parametry_kontace.DatumUcPripadu = null;
                    parametry_kontace.Obdobi = null;
                }
                else if (Agenda_id.IndexOf("SO_RADEK_PK") > -1)
                {
                    // The calendar row is also loaded with the session's CUcetniRok_id. When no
                    // contract is linked, its id with | and / removed is the label.
                    cPlatebniKalendarRadek pls_row = new cPlatebniKalendarRadek(Session.Current.ID, Session.Current.CUcetniRok_id);

                    pls_row = (cPlatebniKalendarRadek)pls_row.ClientLoad(idPrvotnihoDokladu);

                    String AgendaKod = "SML";

                    String PopisekDokladu = pls_row.ID.ToString().Replace("|", "").Replace("/", "");

                    cPlatebniKalendar pls = new cPlatebniKalendar(Session.Current.ID);

                    // The header is loaded through the row's CPlatebniKalendar_id and supplies
                    // both the contract link and CStredisko_id.
                    pls = (cPlatebniKalendar)pls.ClientLoad(pls_row.CPlatebniKalendar_id.ToString());

                    decimal CastkaK_prevodu = 0;

                    // Unlike the other SO_ agendas, the amount is the row's Castka, or zero when
                    // Castka is null.
                    if (!pls_row.Castka.IsNull) CastkaK_prevodu = pls_row.Castka.ToDecimal();

                    parametry_kontace =
                        new ParametrProPredDoklady(
                            idPrvotnihoDokladu,
                            pls_row.SQLObjectName,
                            AgendaKod,
                            CastkaK_prevodu,
                            true);

                    if (!pls.CSmlouva_id.IsNull)
                    {
                        cSmlouva sml = new cSmlouva(Session.Current.ID);

                        sml = (cSmlouva)sml.ClientLoad(pls.CSmlouva_id.ToString());

                        // Splits the contract number into 2/3/4 and 2/3/4/2 the same way as in the
                        // SO_PK branch, replacing the row-id label.
                        if (sml.Cislo.ToString().Length == 9)
                        {
                            PopisekDokladu =
                                    sml.Cislo.ToString().Substring(0, 2) + "/" +
                                    sml.Cislo.ToString().Substring(2, 3) + "/" +
                                    sml.Cislo.ToString().Substring(5, 4);
                        }
                        else
                            if (sml.Cislo.ToString().Length == 11)
                            {
                                PopisekDokladu =
                                    sml.Cislo.ToString().Substring(0, 2) + "/" +
                                    sml.Cislo.ToString().Substring(2, 3) + "/" +
                                    sml.Cislo.ToString().Substring(5, 4) + "/" +
                                    sml.Cislo.ToString().Substring(9, 2);
                            }
                            else
                                PopisekDokladu = sml.Cislo.ToString();

                        DataTable dtZAK = CYVETO.CYVETOFramework.CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cZakazkaSmlouva", Session.Current.ID, null, String.Format("cSmlouva_id='{0}'", sml.ID));

                        if (dtZAK.Rows.Count > 0)
                        {
                            parametry_kontace.CZakazka_id = dtZAK.Rows[0]["cZakazka_id"].ToString();
                        }

                        parametry_kontace.CZamestnanec_id = sml.CZamestnanec_id.ToString();
                        parametry_kontace.CPobocka_id = sml.CPobocka_id.ToString();
                    }

                    // Copied whether or not a contract is linked, unlike the other SO_ agendas,
                    // which clear CStrediskoD_id or leave it unassigned.
                    parametry_kontace.CStrediskoD_id = pls.CStredisko_id.ToString();

                    PopisekDokladu = AgendaKod + ":" + PopisekDokladu;
                    parametry_kontace.PopisekDokladu = PopisekDokladu;

                    parametry_kontace.SazbaDph = "0";
                    parametry_kontace.DatumUcPripadu = (DBDateTime)CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now.ToString();

                    // The period comes from the first cSoObdobi row whose uzavreno is null.
                    DataTable dt = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cSoObdobi", Session.Current.ID, " uzavreno is null ");

                    cSoObdobi ObdobiAgendySmlouvy = new cSoObdobi(Session.Current.ID);

                    if (dt.Rows.Count > 0)
                    {
                        ObdobiAgendySmlouvy = (cSoObdobi)ObdobiAgendySmlouvy.ClientLoad(dt.Rows[0]["id"].ToString());
                    }
                    else
                    {
                        // With no such row, ClientLoad is called with a new random Guid, and the
                        // check below tests the Obdobi of the object it returns.
                        ObdobiAgendySmlouvy = (cSoObdobi)ObdobiAgendySmlouvy.ClientLoad(System.Guid.NewGuid().ToString());
                    }

                    // This is the only SO_ branch that passes the payment id on.
                    parametry_kontace.CPlatba_id = cPlatba_id;

                    // A missing period only shows a message; the parameters are still returned,
                    // with Obdobi left unassigned.
                    if (!ObdobiAgendySmlouvy.Obdobi.IsNull)
                        parametry_kontace.Obdobi = ObdobiAgendySmlouvy.Obdobi.ToString();
                    else
                        CYVETO.WinControls.Basic.AvMessageBox.Show("Aktualní období neexistuje.",
                            "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            // Reached by every path that did not return early, and null when Agenda_id matched no
            // branch.
            return parametry_kontace;
        }
    }
}
