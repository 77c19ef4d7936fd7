/*
 * Helpers for posting templates (predkontace). They decide whether the newer templates apply to
 * the session's accounting year, map two flags onto TypPredkontace, and supply captions for
 * template grid columns. VytvorPlatebniPredkontace first picks an execute right by agenda and
 * checks it; on refusal it shows a message box and returns null. Otherwise it loads the primary
 * document of the agenda's type by ID, marks it as a payment template with a document code, and
 * returns it as IUTParametrPredkontace.
 */
using System;
using System.Collections.Generic;
using CYVETO.LanbeVan.UTPodvojneUcetnictvi;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.Fakturace;
using CYVETO.LanbeVan.SmlouvyAObjednavky;
using CYVETO.LanbeVan.VPSVerejnaPokladniSprava;
using CYVETO.LanbeVan.EkologickeFaktury;
using CYVETO.LanbeVan.StykSBankou;
using CYVETO.WinControls.Basic;
using System.Windows.Forms;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class UtilityPredkontace
    {
        public static bool JeUTPredkontace()
        {
            bool vysledek = true;
            int rokBezStoleti = -1;
            // For year 2012, Substring(2) gives "12", so the value is 12. If parsing fails,
            // TryParse sets 0, which yields false.
            Int32.TryParse(Session.Current.UcetniRok.ToString().Substring(2), out rokBezStoleti);
            // The newer posting templates apply only from year 10 onward and never when
            // IsPeltaVan() is true.
            if (rokBezStoleti < 10 || ApplicationIdentifiers.IsPeltaVan())
                vysledek = false;
            return vysledek;
        }

        /// <summary>
        /// vrátí platebni / zuctovaci UT predkontace
        /// </summary>
        public static TypPredkontace GetTypPredkontace(bool platebni, bool ut2010)
        {
            // Covers all four flag combinations; ut2010 picks the 2010 variant of either the
            // payment or the settlement kind.
            TypPredkontace _reValue;
            if (platebni)
                _reValue = ut2010 ? TypPredkontace.Platebni2010 : TypPredkontace.Platebni;
            else //zuctovaci
                _reValue = ut2010 ? TypPredkontace.Zuctovaci2010 : TypPredkontace.Zuctovaci;
            return _reValue;
        }

        /// <summary>
        /// Keys are data column names and values are Czech captions. A new dictionary is built on
        /// each call, so a caller may change its copy.
        /// </summary>
        public static Dictionary<string, string> GetColumnMappingPredkontace()
        {
            return new Dictionary<string, string>
            {
                { "typDokladu", "Typ dokladu" }, 
                { "cisloDokladu", "Číslo dokladu" }, 
                { "typOperaceLong", "Typ operace" }, 
                { "datumVytvoreni", "Datum vytvoření" }, 
                { "datumUhrady", "Datum úhrady" }, 
                { "obdobi", "Období" }, 
                { "klicLong", "Zaúčtovací klíč" }, 
                { "strediskoVzniku", "Středisko vzniku" }, 
                { "login", "Uživatel" }, 
                { "cisloRadku", "Číslo řádku" }, 
                { "kodOperace", "Operace" }, 
                { "cisloUctuMD", "Číslo účtu MD" }, 
                { "cisloUctuD", "Číslo účtu D" }, 
                { "strediskoMD", "Středisko MD" }, 
                { "strediskoD", "Středisko D" }, 
                { "castka", "Částka" }, 
                { "castkaCM", "Částka v měně" },
                { "menaKod", "Měna" }, 
                { "kurz", "Kurz" }, 
                { "datumKurzu", "Datum kurzu" }, 
                { "nakladoveStredisko", "Nákladové středisko" }, 
                { "kodPobocky", "Partner" }, 
                { "partner", "Název partnera" }, 
                { "kodZakazky", "Číslo zakázky" }, 
                { "osobniCislo", "Číslo zaměstnance" }, 
                { "RezervniFondMD", "Rezervní fond - členění MD" }, 
                { "RezervniFondD", "Rezervní fond - členění D" }, 
                { "parovani", "Párování" }, 
                { "datumSplatnosti", "Datum splatnosti" }, 
                { "poznamka", "Poznámka" }, 
                { "poznamka2", "Text" }, 
                { "datumUcPripadu", "Datum úč. případu" }, 
                { "souvisejiciDokument", "Související dokument" }, 
                { "stavStornoLong", "Stav storna" }, 
                { "stavOpravaLong", "Stav opravy" }, 
                { "SumCastkaDoklad", "Částka celkem" }, 
                { "castkaSaldo", "Saldo" }, 
                { "schvaleno", "Schváleno" }
            };
        }

        /// <summary>
        /// Vytvorime platebni predkontaci podle zadaneho ID
        /// </summary>
        public static IUTParametrPredkontace VytvorPlatebniPredkontace(string idPrvotnihoDokladu, string cPlatba_id, string Agenda_id, DateTime? datumSplatnosti = null)
        {
            // Stays null when the right is refused or the agenda matches no branch below.
            IUTParametrPredkontace _reValue = null;
            //naplni se podle typu dokladu
            string pravo = "NESMYSL";
            //najdu pravo pro platebni predkontace
            switch (Agenda_id)
            {
                case "FA_PRIJATE_FAKTURY":
                case "FA_ZALOHOVE_LISTY":
                case "FA_PRIJATE_ZALOHY":
                case "FA_OSTATNI_PLATBY":
                case "AC_ZAVAZKY_ZALOZENI":
                    pravo = "cFaPrijatyDoklad_metoda_predkontaceP";
                    break;
                case "FA_VYDANE_FAKTURY":
                case "FA_VYDANE_ZALOHY":
                case "FA_OSTATNI_PRIJMY":
                case "AC_POHLEDAVKY_ZALOZENI":
                    pravo = "cFaVydanyDoklad_metoda_predkontaceP";
                    break;
                case "VPS_VYDAJ":
                    pravo = "cVPSVydaj_platebniPredkontace";
                    break;
                //Ekologicke fakturace nutno navazat na vlastni pravo predkontace,
                //	je jich vice faktur, je nutne jednotliva prava posdilovat konkretnim potomkum
                case "EF_FAKTURY":
                    pravo = "FA_OSTATNI_PLATBY_metoda_predkontaceP";
                    break;
                case "EF_PLATBA":
                case "EF_OPRAVNA_SANK_FAKTURA":
                case "EF_OPRAVNA_SANK_PEN":
                case "EF_PENALIZACE":
                    pravo = "cFaOstatniPlatby_metoda_predkontaceP";
                    break;
            }
            //provereni prava predkontace
            if (pravo.Length > 0)
                if (!Session.Current.Rights.IsAccessExecute(pravo))
                {
                    AvMessageBox.Show("Přístup k funkci odmítnut.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return _reValue;
                }

            // Membership is tested by substring search in a pipe-joined list. Each listed agenda
            // also appears in the inner switch, which chooses received or issued invoice objects.
            if ("FA_ZALOHOVE_LISTY|FA_PRIJATE_FAKTURY|FA_PRIJATE_ZALOHY|FA_OSTATNI_PLATBY|FA_VYDANE_FAKTURY|FA_VYDANE_ZALOHY|FA_OSTATNI_PRIJMY|AC_POHLEDAVKY_ZALOZENI|AC_ZAVAZKY_ZALOZENI".IndexOf(Agenda_id) > -1)
            {
                IcFaDoklad _doklad = null;
                switch (Agenda_id)
                {
                    case "FA_PRIJATE_FAKTURY":
                    case "FA_PRIJATE_ZALOHY":
                    case "FA_OSTATNI_PLATBY":
                    case "AC_ZAVAZKY_ZALOZENI":
                    case "FA_ZALOHOVE_LISTY":
                        _doklad = new cFaPrijatyDoklad(Session.Current.ID);
                        break;
                    case "FA_VYDANE_FAKTURY":
                    case "FA_VYDANE_ZALOHY":
                    case "FA_OSTATNI_PRIJMY":
                    case "AC_POHLEDAVKY_ZALOZENI":
                        _doklad = new cFaVydanyDoklad(Session.Current.ID);
                        break;
                }

                // ClientLoad returns the loaded instance, which replaces the empty one created in
                // the switch.
                _doklad = (IcFaDoklad)_doklad.ClientLoad(idPrvotnihoDokladu);
                _doklad.UTPCaharakter = UTPCharakterEnum.Platebni;


                _reValue = _doklad;
            }
            else if (Agenda_id.IndexOf("SO_PK") > -1)
            {
                cPlatebniKalendar platebniKalendar = new cPlatebniKalendar(Session.Current.ID);
                platebniKalendar = (cPlatebniKalendar)platebniKalendar.ClientLoad(idPrvotnihoDokladu);
                platebniKalendar.UTPCaharakter = UTPCharakterEnum.Platebni;
                platebniKalendar.UTPKodDokladu = UTPKodDokladuEnum.PlatebniKalendarFaVydane;
                _reValue = platebniKalendar;
            }
            else if (Agenda_id.IndexOf("SO_RADEK_PK") > -1)
            {
                // A payment calendar row needs the accounting year ID in addition to the session.
                // Unlike the other branches, its UTPCaharakter is left as loaded.
                cPlatebniKalendarRadek platebniKalRadek = new cPlatebniKalendarRadek(Session.Current.ID, Session.Current.CUcetniRok_id);
                platebniKalRadek = (cPlatebniKalendarRadek)platebniKalRadek.ClientLoad(idPrvotnihoDokladu);
                //pro zpusob vykazani v UP, kdy Predkontace nebude formou prirazovani pl. kalendare k fakture v ss plateb, ale hlavickou pl kal, radkem v agende smlouvy a ridu pl kal v SO
                platebniKalRadek.UTPKodDokladu = UTPKodDokladuEnum.PlatebniKalendarFaVydane;
                _reValue = platebniKalRadek;
            }
            else if (Agenda_id.IndexOf("VPS_VYDAJ") > -1)
            {
                cVPSVydaj vpsVydaj = new cVPSVydaj(Session.Current.ID);
                vpsVydaj = (cVPSVydaj)vpsVydaj.ClientLoad(idPrvotnihoDokladu);
                vpsVydaj.UTPCaharakter = UTPCharakterEnum.Platebni;
                // A document with Vratka false is coded VPSVydaj, and one with Vratka true is
                // coded VPSVydajVratkaNeprijeta.
                vpsVydaj.UTPKodDokladu = !vpsVydaj.Vratka.ToBoolean() ? UTPKodDokladuEnum.VPSVydaj : UTPKodDokladuEnum.VPSVydajVratkaNeprijeta;
                _reValue = vpsVydaj;
            }
            else if (Agenda_id.IndexOf("EF_FAKTURY") > -1)
            {
                cEFEkologickaFaktura platebniEK = new cEFEkologickaFaktura(Session.Current.ID);
                platebniEK = (cEFEkologickaFaktura)platebniEK.ClientLoad(idPrvotnihoDokladu);
                // An optional due date overrides the loaded one before the object is returned.
                if (datumSplatnosti.HasValue)
                    platebniEK.DatumSplatnosti = (DBDateTime)datumSplatnosti.Value;
                platebniEK.UTPCaharakter = UTPCharakterEnum.Platebni;
                // Payment type "PU" selects the money-account code and "DB" selects the
                // bank-connection code; any other value leaves the code as loaded.
                if (platebniEK.Uhrada == "PU")
                    platebniEK.UTPKodDokladu = UTPKodDokladuEnum.EFPenezniUcet;
                if (platebniEK.Uhrada == "DB")
                    platebniEK.UTPKodDokladu = UTPKodDokladuEnum.EFBankovniSpojeni;
                _reValue = platebniEK;
            }
            else if (Agenda_id.IndexOf("EF_PLATBA") > -1)
            {
                cPlatba platebniEKPlatba = new cPlatba(Session.Current.ID);
                platebniEKPlatba = (cPlatba)platebniEKPlatba.ClientLoad(idPrvotnihoDokladu);
                platebniEKPlatba.UTPCaharakter = UTPCharakterEnum.Platebni;
                platebniEKPlatba.UTPKodDokladu = UTPKodDokladuEnum.Platba;
                _reValue = platebniEKPlatba;
            }
            return _reValue;
        }


        /// <summary>
        /// Produced by GetTypPredkontace from the payment and ut2010 flags.
        /// </summary>
        public enum TypPredkontace
        {
            Platebni2010,
            Zuctovaci2010,
            Platebni,
            Zuctovaci
        }
    }
}
