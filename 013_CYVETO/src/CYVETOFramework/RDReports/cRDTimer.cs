/*
 * Model object for a scheduled report mailing: what to send (a report definition or a data
 * source), in which format, to whom and when. The schedule columns (kind, time, fixed date,
 * weekday and month bitmasks, day of month, repeat range, start, end count or end date) feed
 * VypoctiNasledujiciOdeslani, which searches day by day for the next send time. ZaznamenejOdeslani
 * records a finished send and moves the next term on from it. ServerSave recomputes the next term
 * from the current time only when the form has asked for it. The two Fill overrides map every
 * column between the fields and the DataRow, and the base class keeps the history.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Casovac sestavy: kdy a komu se ma sestava (definice sestavy nebo datovy zdroj) poslat.
    /// Jednorazove k pevnemu datu, nebo opakovane ve vybranych dnech tydne ci mesicich
    /// (den v mesici) od data zacatku; opakovani lze omezit poctem odeslani nebo datem konce.
    /// Nasledujici odeslani se pocita pred ulozenim; "zadne dalsi" je 9999-12-31. Zmeny se zapisuji do historie
    /// (cRDTimerHistoryMDA), kterou agenda casovacu tiskne (SQLObjectNameProHistorii "cRDTimer").
    /// </summary>
    [Serializable]
    public class cRDTimer : SmallHistoricObject
    {
        /// <summary>
        /// Stored by name as text in typCasovani, so renaming a member makes older rows fail to
        /// parse in GetTypCasovani.
        /// </summary>
        public enum TypCasovaniEnum { KonkretniDatum, OpakovaneSpousteni_Tydny, OpakovaneSpousteni_Mesice }

        /// <summary>
        /// Also stored by name, in rozsahOpakovani; KonecPo uses konecPocet and KonecDne uses
        /// konecDatum.
        /// </summary>
        public enum RozsahOpakovaniEnum { Neomezene, KonecPo, KonecDne }

        public enum FormatSestavyEnum { PDF, XLSX, CSV, FORMA }

        /// <summary>
        /// Bit order runs from Monday, matching jeVybranyDen, which maps Monday to bit 0 (value 1)
        /// and Sunday to bit 6 (value 64); tydne holds the OR of the chosen days, e.g. Monday and
        /// Wednesday give 5.
        /// </summary>
        [Flags]
        public enum DnyEnum { Pondeli = 1, Utery = 2, Streda = 4, Ctvrtek = 8, Patek = 16, Sobota = 32, Nedele = 64 }

        /// <summary>
        /// Bit n stands for month n+1, matching jeVybranyDen's 1 &lt;&lt; (Month - 1); January and
        /// December together are stored in mesicne as 2049.
        /// </summary>
        [Flags]
        public enum MesiceEnum
        {
            Leden = 1, Unor = 2, Brezen = 4, Duben = 8, Kveten = 16, Cerven = 32,
            Cervenec = 64, Srpen = 128, Zari = 256, Rijen = 512, Listopad = 1024, Prosinec = 2048
        }

        /// <summary>
        /// Hodnota nasledujiciOdeslani casovace, ktery uz nema dalsi odeslani.
        /// </summary>
        public static readonly DateTime ZadneDalsiOdeslani = new DateTime(9999, 12, 31);

        private DBString nazev;
        private DBString popis;
        /// <summary>
        /// Holds a TypCasovaniEnum member name; null or empty text reads as KonkretniDatum.
        /// </summary>
        private DBString typCasovani;
        private DBDateTime casSpusteni;
        private DBDateTime pevneDatum;
        /// <summary>
        /// Weekday bitmask in DnyEnum layout; it is consulted only for weekly timers.
        /// </summary>
        private DBInt tydne;
        private DBInt mesicne;
        /// <summary>
        /// Day of month for monthly timers; it must lie in 1 to 31 to ever match, because it is
        /// compared with DateTime.Day.
        /// </summary>
        private DBInt denVMesici;
        private DBString rozsahOpakovani;
        private DBDateTime zacatek;
        private DBInt konecPocet;
        private DBDateTime konecDatum;
        private DBString filtr;
        private DBString filtrCesky;
        private DBString formatSestavy;
        private DBBool zipovat;
        private DBBool podepsatSestavu;
        private DBBool casoveRazitko;
        private DBString adresati;
        private DBString mailSubject;
        private DBString mailBody;
        /// <summary>
        /// Last computed send time, or ZadneDalsiOdeslani once the schedule is used up; this field
        /// and the two below are read-only from outside and change only on load, in
        /// ZaznamenejOdeslani or in ServerSave.
        /// </summary>
        private DBDateTime nasledujiciOdeslani;
        private DBDateTime posledniOdeslani;
        /// <summary>
        /// Count of finished sends; KonkretniDatum stops after the first, and KonecPo compares it
        /// with konecPocet.
        /// </summary>
        private DBInt pocetOdeslani;
        private DBGuid cUzivatel_id;
        private DBGuid cUzivatel_id_vlastnik;
        private DBGuid cRDDatovyZdroj_id;
        private DBGuid cRDReportDefinition_id;

        private cRDTimer()
        {
        }

        public cRDTimer(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDTimer"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Nastavi formular: pred ulozenim se prepocita nasledujici odeslani.
        /// </summary>
        public bool PredUlozenimGenerovatNasledujiciOdeslani { get; set; }

        /// <summary>
        /// Null or empty text gives KonkretniDatum; any other text must be an enum member name (or
        /// number), or Enum.Parse throws ArgumentException, which stops VypoctiNasledujiciOdeslani
        /// as well.
        /// </summary>
        public TypCasovaniEnum GetTypCasovani()
        {
            if (this.typCasovani.IsNull || this.typCasovani.ToString() == "")
                return TypCasovaniEnum.KonkretniDatum;
            return (TypCasovaniEnum)Enum.Parse(typeof(TypCasovaniEnum), this.typCasovani.ToString());
        }

        /// <summary>
        /// Same rule as GetTypCasovani: empty means Neomezene and unknown text throws.
        /// </summary>
        public RozsahOpakovaniEnum GetRozsahOpakovani()
        {
            if (this.rozsahOpakovani.IsNull || this.rozsahOpakovani.ToString() == "")
                return RozsahOpakovaniEnum.Neomezene;
            return (RozsahOpakovaniEnum)Enum.Parse(typeof(RozsahOpakovaniEnum), this.rozsahOpakovani.ToString());
        }

        /// <summary>
        /// Prvni termin odeslani po okamziku od (vcetne casu spusteni), nebo ZadneDalsiOdeslani,
        /// kdyz uz zadny neni: jednorazovy casovac po prvnim odeslani, opakovany po vycerpani
        /// poctu odeslani (KonecPo) nebo po datu konce (KonecDne), nebo bez vybraneho dne/mesice.
        /// </summary>
        public DateTime VypoctiNasledujiciOdeslani(DateTime od)
        {
            // Only the time part of casSpusteni counts; with no value the sends fall at midnight.
            TimeSpan cas = this.casSpusteni.IsNull ? TimeSpan.Zero : this.casSpusteni.ToDateTime().TimeOfDay;
            int odeslano = this.pocetOdeslani.IsNull ? 0 : this.pocetOdeslani.ToInt32();
            TypCasovaniEnum typ = this.GetTypCasovani();

            // A one-off timer ignores od: it returns the fixed date at casSpusteni as long as
            // nothing has been sent, even if that moment is already past.
            if (typ == TypCasovaniEnum.KonkretniDatum)
            {
                if (this.pevneDatum.IsNull || odeslano > 0)
                    return ZadneDalsiOdeslani;
                return this.pevneDatum.ToDateTime().Date + cas;
            }

            RozsahOpakovaniEnum rozsah = this.GetRozsahOpakovani();
            // KonecPo with konecPocet 3 stops once pocetOdeslani reaches 3; a null konecPocet
            // leaves the timer unlimited.
            if (rozsah == RozsahOpakovaniEnum.KonecPo && !this.konecPocet.IsNull && odeslano >= this.konecPocet.ToInt32())
                return ZadneDalsiOdeslani;

            // The search starts on od's date, or on zacatek when that is later, so a start date in
            // the future holds back the first send.
            DateTime den = od.Date;
            if (!this.zacatek.IsNull && this.zacatek.ToDateTime().Date > den)
                den = this.zacatek.ToDateTime().Date;
            // nejvyse 12 let dopredu: pak uz zadny vybrany den (napr. 31. v mesicich bez nej) neprijde
            DateTime mez = den.AddYears(12);
            // Walks one day at a time and returns the first chosen day whose send moment is after
            // od. Example: weekly, tydne 5 (Mon, Wed), time 08:00, od Wednesday 10:00: Wednesday
            // 08:00 is not after od, Thursday to Sunday are not chosen, so the result is Monday
            // 08:00.
            for (; den <= mez; den = den.AddDays(1))
            {
                // Checked before the day test, so the end date itself can still be used and the
                // first day past it ends the search.
                if (rozsah == RozsahOpakovaniEnum.KonecDne && !this.konecDatum.IsNull && den > this.konecDatum.ToDateTime().Date)
                    return ZadneDalsiOdeslani;
                // The comparison is strict, so a send exactly at od is skipped; that is why
                // ZaznamenejOdeslani can pass the send moment and get the following term.
                if (den + cas <= od || !this.jeVybranyDen(typ, den))
                    continue;
                return den + cas;
            }
            // Reached when no day in the 12-year window matched, e.g. denVMesici 30 with only
            // February chosen in mesicne.
            return ZadneDalsiOdeslani;
        }

        private bool jeVybranyDen(TypCasovaniEnum typ, DateTime den)
        {
            if (typ == TypCasovaniEnum.OpakovaneSpousteni_Tydny)
            {
                // DayOfWeek counts from Sunday = 0; adding 6 modulo 7 moves Sunday to 6 and Monday
                // to 0, matching DnyEnum bits.
                int poradi = ((int)den.DayOfWeek + 6) % 7; // pondeli = 0
                return !this.tydne.IsNull && (this.tydne.ToInt32() & (1 << poradi)) != 0;
            }
            // Any monthly case without a month mask, without the day's month bit or without a day
            // of month gives false, so such a timer never finds a term.
            if (this.mesicne.IsNull || (this.mesicne.ToInt32() & (1 << (den.Month - 1))) == 0 || this.denVMesici.IsNull)
                return false;
            return den.Day == this.denVMesici.ToInt32();
        }

        /// <summary>
        /// Zaznamena odeslani v okamziku kdy: posledni odeslani, pocet odeslani a dalsi termin.
        /// </summary>
        public void ZaznamenejOdeslani(DateTime kdy)
        {
            this.posledniOdeslani = kdy;
            // The count goes up before the next term is worked out, so the KonecPo limit already
            // includes the send just recorded.
            this.pocetOdeslani = (this.pocetOdeslani.IsNull ? 0 : this.pocetOdeslani.ToInt32()) + 1;
            // Uses kdy and not the current time, so the next term is strictly after this send even
            // if the computation runs later.
            this.nasledujiciOdeslani = this.VypoctiNasledujiciOdeslani(kdy);
        }

        public override void ServerSave()
        {
            // Only when the form set the flag is the next term rebuilt from the current time; it
            // is set before base.ServerSave runs, so the save sees the new value, and scheduler
            // saves without the flag keep the stored term.
            if (this.PredUlozenimGenerovatNasledujiciOdeslani)
                this.nasledujiciOdeslani = this.VypoctiNasledujiciOdeslani(DateTime.Now);
            base.ServerSave();
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Every column goes through ToString and the implicit conversions of the DB wrapper
            // types, so this list must match FillDataRowFromPropertiesBeforeSaveMDA column for
            // column.
            this.nazev = dr["nazev"].ToString();
            this.popis = dr["popis"].ToString();
            this.typCasovani = dr["typCasovani"].ToString();
            this.casSpusteni = dr["casSpusteni"].ToString();
            this.pevneDatum = dr["pevneDatum"].ToString();
            this.tydne = dr["tydne"].ToString();
            this.mesicne = dr["mesicne"].ToString();
            this.denVMesici = dr["denVMesici"].ToString();
            this.rozsahOpakovani = dr["rozsahOpakovani"].ToString();
            this.zacatek = dr["zacatek"].ToString();
            this.konecPocet = dr["konecPocet"].ToString();
            this.konecDatum = dr["konecDatum"].ToString();
            this.filtr = dr["filtr"].ToString();
            this.filtrCesky = dr["filtrCesky"].ToString();
            this.formatSestavy = dr["formatSestavy"].ToString();
            this.zipovat = dr["zipovat"].ToString();
            this.podepsatSestavu = dr["podepsatSestavu"].ToString();
            this.casoveRazitko = dr["casoveRazitko"].ToString();
            this.adresati = dr["adresati"].ToString();
            this.mailSubject = dr["mailSubject"].ToString();
            this.mailBody = dr["mailBody"].ToString();
            this.nasledujiciOdeslani = dr["nasledujiciOdeslani"].ToString();
            this.posledniOdeslani = dr["posledniOdeslani"].ToString();
            this.pocetOdeslani = dr["pocetOdeslani"].ToString();
            this.cUzivatel_id = dr["cUzivatel_id"].ToString();
            this.cUzivatel_id_vlastnik = dr["cUzivatel_id_vlastnik"].ToString();
            this.cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
            this.cRDReportDefinition_id = dr["cRDReportDefinition_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the fields' Value in the same column set as the load method; a column added
            // to one method and not the other is lost on the next round trip.
            dr["nazev"] = this.nazev.Value;
            dr["popis"] = this.popis.Value;
            dr["typCasovani"] = this.typCasovani.Value;
            dr["casSpusteni"] = this.casSpusteni.Value;
            dr["pevneDatum"] = this.pevneDatum.Value;
            dr["tydne"] = this.tydne.Value;
            dr["mesicne"] = this.mesicne.Value;
            dr["denVMesici"] = this.denVMesici.Value;
            dr["rozsahOpakovani"] = this.rozsahOpakovani.Value;
            dr["zacatek"] = this.zacatek.Value;
            dr["konecPocet"] = this.konecPocet.Value;
            dr["konecDatum"] = this.konecDatum.Value;
            dr["filtr"] = this.filtr.Value;
            dr["filtrCesky"] = this.filtrCesky.Value;
            dr["formatSestavy"] = this.formatSestavy.Value;
            dr["zipovat"] = this.zipovat.Value;
            dr["podepsatSestavu"] = this.podepsatSestavu.Value;
            dr["casoveRazitko"] = this.casoveRazitko.Value;
            dr["adresati"] = this.adresati.Value;
            dr["mailSubject"] = this.mailSubject.Value;
            dr["mailBody"] = this.mailBody.Value;
            dr["nasledujiciOdeslani"] = this.nasledujiciOdeslani.Value;
            dr["posledniOdeslani"] = this.posledniOdeslani.Value;
            dr["pocetOdeslani"] = this.pocetOdeslani.Value;
            dr["cUzivatel_id"] = this.cUzivatel_id.Value;
            dr["cUzivatel_id_vlastnik"] = this.cUzivatel_id_vlastnik.Value;
            dr["cRDDatovyZdroj_id"] = this.cRDDatovyZdroj_id.Value;
            dr["cRDReportDefinition_id"] = this.cRDReportDefinition_id.Value;
        }

        public DBString Nazev { get { return this.nazev; } set { this.nazev = value; } }
        public DBString Popis { get { return this.popis; } set { this.popis = value; } }
        public DBString TypCasovani { get { return this.typCasovani; } set { this.typCasovani = value; } }
        public DBDateTime CasSpusteni { get { return this.casSpusteni; } set { this.casSpusteni = value; } }
        public DBDateTime PevneDatum { get { return this.pevneDatum; } set { this.pevneDatum = value; } }
        public DBInt Tydne { get { return this.tydne; } set { this.tydne = value; } }
        public DBInt Mesicne { get { return this.mesicne; } set { this.mesicne = value; } }
        /// <summary>
        /// Den v mesici mesicniho casovace (0, dokud neni zadan).
        /// </summary>
        public int DenVMesici { get { return this.denVMesici.IsNull ? 0 : this.denVMesici.ToInt32(); } set { this.denVMesici = value; } }
        public DBString RozsahOpakovani { get { return this.rozsahOpakovani; } set { this.rozsahOpakovani = value; } }
        public DBDateTime Zacatek { get { return this.zacatek; } set { this.zacatek = value; } }
        public DBInt KonecPocet { get { return this.konecPocet; } set { this.konecPocet = value; } }
        public DBDateTime KonecDatum { get { return this.konecDatum; } set { this.konecDatum = value; } }
        public DBString Filtr { get { return this.filtr; } set { this.filtr = value; } }
        public DBString FiltrCesky { get { return this.filtrCesky; } set { this.filtrCesky = value; } }
        public DBString FormatSestavy { get { return this.formatSestavy; } set { this.formatSestavy = value; } }
        public DBBool Zipovat { get { return this.zipovat; } set { this.zipovat = value; } }
        public DBBool PodepsatSestavu { get { return this.podepsatSestavu; } set { this.podepsatSestavu = value; } }
        public DBBool CasoveRazitko { get { return this.casoveRazitko; } set { this.casoveRazitko = value; } }
        /// <summary>
        /// Adresati e-mailu oddeleni strednikem.
        /// </summary>
        public string RecipientsString { get { return this.adresati.IsNull ? "" : this.adresati.ToString(); } set { this.adresati = value; } }
        public DBString MailSubject { get { return this.mailSubject; } set { this.mailSubject = value; } }
        public DBString MailBody { get { return this.mailBody; } set { this.mailBody = value; } }
        public DBDateTime NasledujiciOdeslani { get { return this.nasledujiciOdeslani; } }
        public DBDateTime PosledniOdeslani { get { return this.posledniOdeslani; } }
        public DBInt PocetOdeslani { get { return this.pocetOdeslani; } }
        public DBGuid CUzivatel_id { get { return this.cUzivatel_id; } set { this.cUzivatel_id = value; } }
        public DBGuid CUzivatel_id_vlastnik { get { return this.cUzivatel_id_vlastnik; } set { this.cUzivatel_id_vlastnik = value; } }
        public DBGuid CRDDatovyZdroj_id { get { return this.cRDDatovyZdroj_id; } set { this.cRDDatovyZdroj_id = value; } }
        public DBGuid CRDReportDefinition_id { get { return this.cRDReportDefinition_id; } set { this.cRDReportDefinition_id = value; } }
    }
}
