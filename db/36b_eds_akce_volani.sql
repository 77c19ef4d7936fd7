-- Stand-in for SQL Server over PostgreSQL: what the public calls of part 002 (EDS projects) read and write: limit orders
-- with their lines, the projects' budget-classification lines (cProjektPvsSingl) and the further project calls.
set search_path = dbo, public;

-- limitka (cLimitPrikaz: _eLimitPrikaz, db/04_eds.sql): limit je druh limitky jako text (X, N ...), ne částka;
-- číslo jednací je v akci jedinečné (cLimitPrikazSingl.UlozLimitPrikaz hlásí IX_UNQ_isp_eLimitPrikaz$cisloEDS$cisloJednaci)
alter table _eLimitPrikaz alter column "limit" type varchar(255);
alter table _eLimitPrikaz add column if not exists lastVersion int;
create unique index if not exists "IX_UNQ_isp_eLimitPrikaz$cisloEDS$cisloJednaci" on _eLimitPrikaz (cisloEDS, cisloJednaci);
create table if not exists _eLimitPrikazHistorie (like _eProjektHistorie including all);

-- řádky limitky (cLimitPrikazRadek: _eLimitPrikazRadek)
create table if not exists isp_eLimitPrikazRadek (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodRadku varchar, nazevRadku varchar, kodZdrojFin varchar, nazevZdrojFin varchar, formRadku varchar,
    kodDruhoveTrideni varchar, spolufinancovani varchar, ucelovyZnak varchar,
    castka numeric(19,2), cerpatDo timestamp, uvolneno numeric(19,2), celkem numeric(19,2), uvolnenoLimitPrikaz numeric(19,2),
    poznamka varchar, poradiCerpani int,
    eLimitPrikaz_id uuid, eKodyRadku_id uuid, eRidiciDokumentaceBilance_id uuid, cRSPKodyUcel_id uuid, cRSPKodyZdroj_id uuid,
    eKodyOdvetvoveTrideni_id uuid, eKodyDruhoveTrideni_id uuid, eKodyUcelovyZnak_id uuid,
    kodUcel varchar, kodZdroj varchar, kodOdvetvoveTrideni varchar, poz varchar, eBilance_id uuid
);
create or replace view _eLimitPrikazRadek as select * from isp_eLimitPrikazRadek;
create table if not exists _eLimitPrikazRadekHistorie (like _eProjektHistorie including all);

-- řádky limitky k opravě při zrušení příkazu (cLimitPrikazSingl.ZruzitPrikaz, parametr cLimitPrikaz_id): částka řádku
-- a druh limitky
create or replace view _eLimitPrikazOpravitRadek as
    select R.id, R.castka, P."limit", R.eLimitPrikaz_id as cLimitPrikaz_id
    from isp_eLimitPrikazRadek R join _eLimitPrikaz P on P.id = R.eLimitPrikaz_id;

-- číselné řady vratek limitek (cLimitPrikazVratkaRada: _eLimitPrikazVratkaRada)
create table if not exists isp_eLimitPrikazVratkaRada (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    rok int,
    ciselnaRada int
);
create or replace view _eLimitPrikazVratkaRada as select * from isp_eLimitPrikazVratkaRada;
create table if not exists _eLimitPrikazVratkaRadaHistorie (like _eProjektHistorie including all);

-- rozpočtové skladby akce v činnostech (cProjektPvs: _eProjektPvs); cProjektPvsSingl.SaveAll najde nebo založí bilanci
-- akce podle kódů paragrafu, položky, zdroje, účelu a účelového znaku
create table if not exists isp_eProjektPvs (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    rok int,
    platnostOd timestamp,
    platnostDo timestamp,
    eKodyCinnost_id uuid,
    eProjekt_id uuid,
    eBilance_id uuid
);
create or replace view _eProjektPvs as select * from isp_eProjektPvs;
create table if not exists _eProjektPvsHistorie (like _eProjektHistorie including all);

create table if not exists cRSPKodyZdroj (
    id uuid primary key default gen_random_uuid(),
    kod varchar, nazev varchar, platnostOd timestamp, platnostDo timestamp
);
insert into cRSPKodyZdroj (id, kod, nazev) values
    ('7c2e1d4f-0000-4000-8000-000000001301', '1100000', 'Státní rozpočet'), ('7c2e1d4f-0000-4000-8000-000000001302', '5100000', 'Vlastní zdroje');

create table if not exists isp_eKodyUcelovyZnak (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodUcelovyZnak varchar, popisUcelovehoZnaku varchar, kodyka_id uuid, eKodyFunkceStatu_id uuid,
    platnostOd timestamp, platnostDo timestamp
);
create or replace view _eKodyUcelovyZnak as select * from isp_eKodyUcelovyZnak;
create table if not exists _eKodyUcelovyZnakHistorie (like _eProjektHistorie including all);

-- řídicí dokumentace (cRidiciDokumentaceSingl.UlozRidiciDokumentaci/OpravDatumSchvaleni): dřívější dokumentace akce platné
-- pro vyhodnocení (parametry eProjekt_id a platnyProVyhodnoceni) ztratí platnost, když se uloží nová
-- (pohled _eRidiciDokumentacePuvodni je v db/33)

-- části řídicí dokumentace (sloupce podle FillDataRowFromPropertiesBeforeSaveMDA tříd cRidiciDokumentace*)
-- cRidiciDokumentaceIdentifikace: _eRidiciDokumentaceIdentifikace
create table if not exists isp_eRidiciDokumentaceIdentifikace (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    identifikacniCisloEDS varchar,
    identifikacniCisloSF varchar,
    kapitola varchar,
    vykonovaStruktura varchar,
    nazevProjektu varchar,
    formaFinancovani varchar,
    stredisko varchar,
    kodPriorityProjektu varchar,
    prioritaSpravceI varchar,
    prioritaSpravceII varchar,
    ucastnikNazev varchar,
    ucastnikObchodniJmeno varchar,
    ucastnikJmeno varchar,
    ucastnikPrijmeni varchar,
    ucastnikTitulPred varchar,
    ucastnikTitulZa varchar,
    ucastnikStat varchar,
    ucastnikUlice varchar,
    ucastnikCisPopis varchar,
    ucastnikCisEvid varchar,
    ucastnikCisOri varchar,
    ucastnikPSC varchar,
    ucastnikObec varchar,
    ucastnikDorucPosta varchar,
    ucastnikOkresLAU varchar,
    ucastnikOkresLAUNazev varchar,
    ic varchar,
    dic varchar,
    rc varchar,
    icZahranici varchar,
    pravniForma varchar,
    cisloUctu varchar,
    kodBanky varchar,
    iban varchar,
    swift varchar,
    kontakt varchar,
    kontaktTel varchar,
    kontaktFax varchar,
    kontaktEmail varchar,
    statutar varchar,
    statutarTel varchar,
    statutarFax varchar,
    statutarEmail varchar,
    statutarFunkce varchar,
    realizaceCisEvid varchar,
    realizaceCisOri varchar,
    realizaceCisPopis varchar,
    realizacePSC varchar,
    realizaceObec varchar,
    realizaceDorucPosta varchar,
    realizaceUlice varchar,
    realizaceStat varchar,
    realizaceLinie varchar,
    alokaceOkresLau varchar,
    okresLauNazev varchar,
    ksd varchar,
    prilohy varchar,
    bilanceZobrazeni varchar,
    paragraf varchar,
    zapsalDoSystemu varchar,
    datumZapisu timestamp,
    zapsanoNaZaklade varchar,
    eRidiciDokumentace_id uuid,
    hashbyteCol varchar
);
create or replace view _eRidiciDokumentaceIdentifikace as select * from isp_eRidiciDokumentaceIdentifikace;
create table if not exists _eRidiciDokumentaceIdentifikaceHistorie (like _eProjektHistorie including all);

-- cRidiciDokumentaceCil: _eRidiciDokumentaceCil
create table if not exists isp_eRidiciDokumentaceCil (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    cil varchar,
    splnen varchar,
    eRidiciDokumentace_id uuid
);
create or replace view _eRidiciDokumentaceCil as select * from isp_eRidiciDokumentaceCil;
create table if not exists _eRidiciDokumentaceCilHistorie (like _eProjektHistorie including all);

-- cRidiciDokumentaceIndikator: _eRidiciDokumentaceIndikator
create table if not exists isp_eRidiciDokumentaceIndikator (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodRadku varchar,
    indikatorNazev varchar,
    indikatorTyp varchar,
    mernaJednotka varchar,
    zdroj varchar,
    vychoziHodnota numeric(19,2),
    cilovaHodnota numeric(19,2),
    datumCiloveHodnoty timestamp,
    eRidiciDokumentace_id uuid,
    hashbyteCol varchar,
    mernaJednotkaSkutecne varchar,
    mernaJednotkaVyhovuje varchar,
    vychoziHodnotaSkutecne numeric(19,2),
    vychoziHodnotaVyhovuje varchar,
    cilovaHodnotaSkutecne numeric(19,2),
    cilovaHodnotaVyhovuje varchar,
    datumCiloveHodnotySkutecne timestamp,
    datumCiloveHodnotyVyhovuje varchar
);
create or replace view _eRidiciDokumentaceIndikator as select * from isp_eRidiciDokumentaceIndikator;
create table if not exists _eRidiciDokumentaceIndikatorHistorie (like _eProjektHistorie including all);

-- cRidiciDokumentaceParametr: _eRidiciDokumentaceParametr
create table if not exists isp_eRidiciDokumentaceParametr (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    parametrNazev varchar,
    mernaJednotka varchar,
    mernaJednotkaSkutecne varchar,
    hodnota numeric(19,2),
    hodnotaSkutecne numeric(19,2),
    zavaznost varchar,
    minHodnota numeric(19,2),
    maxHodnota numeric(19,2),
    hodnotaVyhovuje varchar,
    mernaJednotkaVyhovuje varchar,
    poradoveCislo int,
    eRidiciDokumentace_id uuid
);
create or replace view _eRidiciDokumentaceParametr as select * from isp_eRidiciDokumentaceParametr;
create table if not exists _eRidiciDokumentaceParametrHistorie (like _eProjektHistorie including all);

-- cRidiciDokumentaceTerminy: _eRidiciDokumentaceTerminy
create table if not exists isp_eRidiciDokumentaceTerminy (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    zahajeni timestamp,
    zahajeniSkutecne timestamp,
    zahajeniZavaznost varchar,
    zahajeniVyhovuje varchar,
    dokonceni timestamp,
    dokonceniSkutecne timestamp,
    dokonceniZavaznost varchar,
    dokonceniVyhovuje varchar,
    kodHarmonogram varchar,
    popisHarmonogram varchar,
    eRidiciDokumentace_id uuid
);
create or replace view _eRidiciDokumentaceTerminy as select * from isp_eRidiciDokumentaceTerminy;
create table if not exists _eRidiciDokumentaceTerminyHistorie (like _eProjektHistorie including all);

-- cRidiciDokumentaceBilance: _eRidiciDokumentaceBilance
create table if not exists isp_eRidiciDokumentaceBilance (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodRadku varchar,
    nazevRadku varchar,
    rok int,
    castkaPredR_1 numeric(19,2),
    castkaPredR_1Skutecne numeric(19,2),
    castkaPredR_1Vyhovuje varchar,
    castkaR_1 numeric(19,2),
    castkaR_1Skutecne numeric(19,2),
    castkaR_1Vyhovuje varchar,
    castkaR numeric(19,2),
    castkaSkutecnostR numeric(19,2),
    castkaRSkutecne numeric(19,2),
    castkaRVyhovuje varchar,
    castkaR1 numeric(19,2),
    castkaR1Skutecne numeric(19,2),
    castkaR1Vyhovuje varchar,
    castkaR2 numeric(19,2),
    castkaR3 numeric(19,2),
    castkaR4 numeric(19,2),
    castkaR5 numeric(19,2),
    castkaPoR5 numeric(19,2),
    castkaPoR3 numeric(19,2),
    castkaPoR1 numeric(19,2),
    castkaPoR1Skutecne numeric(19,2),
    castkaPoR1Vyhovuje varchar,
    castkaCelkem numeric(19,2),
    castkaCelkemSkutecne numeric(19,2),
    castkaCelkemVyhovuje varchar,
    zavaznost varchar,
    minHodnota numeric(19,2),
    maxHodnota numeric(19,2),
    kodDruhoveTrideni varchar,
    ucelovyZnak varchar,
    spolufinancovani varchar,
    mena varchar,
    kurz numeric(19,2),
    zobrazeniVKc varchar,
    eRidiciDokumentace_id uuid,
    eKodyRadku_id uuid,
    eBilance_id uuid,
    hashbyteCol varchar,
    cRSPKodyUcel_id uuid,
    cRSPKodyZdroj_id uuid,
    eKodyOdvetvoveTrideni_id uuid,
    eKodyDruhoveTrideni_id uuid,
    eKodyUcelovyZnak_id uuid,
    kodUcel varchar,
    kodZdroj varchar,
    kodOdvetvoveTrideni varchar,
    castkaAktualniR numeric(19,2)
);
create or replace view _eRidiciDokumentaceBilance as select * from isp_eRidiciDokumentaceBilance;
create table if not exists _eRidiciDokumentaceBilanceHistorie (like _eProjektHistorie including all);

-- cRidiciDokumentaceSouhlasMF: tabulka a pohled _eRidiciDokumentaceSouhlasMF jsou v db/33
create table if not exists _eRidiciDokumentaceSouhlasMFHistorie (like _eProjektHistorie including all);

-- roky bilancí akce s kódy rozpočtové skladby (cRidiciDokumentaceSingl.getTableBilanceRoky, parametr eProjekt_ID)
alter table isp_eBilance add column if not exists lastVersion int;
alter table isp_eBilanceRoky add column if not exists lastVersion int;
create or replace view _eBilanceRokyRidiciDokumentace as
    select BR.*, B.eProjekt_id, B.eKodyRadku_id, B.spolufinancovani, D.kodPolozky, UZ.kodUcelovyZnak, B.cRSPKodyUcel_id,
        B.cRSPKodyZdroj_id, B.eKodyOdvetvoveTrideni_id
    from isp_eBilanceRoky BR
    join isp_eBilance B on B.id = BR.eBilance_id
    left join isp_eKodyDruhoveTrideni D on D.id = B.eKodyDruhoveTrideni_id
    left join isp_eKodyUcelovyZnak UZ on UZ.id = B.eKodyUcelovyZnak_id;

-- historie typů projektu (cKodyTypuProjektu: _eKodyTypuProjektu, db/30)
create table if not exists _eKodyTypuProjektuHistorie (like _eProjektHistorie including all);

-- kontrola před zneplatněním akce (cProjektSingle.MohuZneplatnit, dva výsledky): řádky bilance s vyplněnou skutečností
-- a vydané limitky, jejichž částka není vynulována (doklad = číslo jednací limitky)
create or replace function dsp__eProjektKontrolaPredN_select(eProjekt_id uuid)
returns table (kodRadku varchar, rok int, skutecnost numeric) language sql stable as $$
    select R.kodRadku, BR.rok, BR.skutecnost
    from isp_eBilanceRoky BR
    join isp_eBilance B on B.id = BR.eBilance_id
    left join isp_eKodyRadku R on R.id = B.eKodyRadku_id
    where B.eProjekt_id = dsp__eProjektKontrolaPredN_select.eProjekt_id and coalesce(BR.skutecnost, 0) <> 0
    order by R.kodRadku, BR.rok $$;
create or replace function dsp__eProjektKontrolaPredN_select_2(eProjekt_id uuid)
returns table (limitLong varchar, rok int, castka numeric) language sql stable as $$
    select P.cisloJednaci, P.rok, sum(coalesce(LR.castka, 0) - coalesce(LR.uvolnenoLimitPrikaz, 0))
    from _eLimitPrikaz P
    join isp_eLimitPrikazRadek LR on LR.eLimitPrikaz_id = P.id
    where P.eProjekt_id = dsp__eProjektKontrolaPredN_select_2.eProjekt_id and coalesce(P.stavZablokovani, 0) = 0
    group by P.id, P.cisloJednaci, P.rok
    having sum(coalesce(LR.castka, 0) - coalesce(LR.uvolnenoLimitPrikaz, 0)) <> 0
    order by P.rok, P.cisloJednaci $$;

-- bilance akce pro grid (cBilanceGridSingle.NactiData, dva výsledky): řádky bilance (invest I podle kódu řádku 6..., SR a
-- charakter kódu řádku, kodRadkuKonciB A/N) a jejich roky; parametr invest (True/False) vybere investiční či neinvestiční
create or replace function dsp__eBilanceGridRW_select(eProjekt_ID uuid default null, eBilance_ID uuid default null, invest varchar default null)
returns table (id uuid, lastVersion int, invest varchar, eKodyRadku_ID uuid, eKodyDruhoveTrideni_ID uuid, eKodyUcelovyZnak_ID uuid,
    cRSPKodyUcel_id uuid, cRSPKodyZdroj_id uuid, eKodyOdvetvoveTrideni_id uuid, spolufinancovani varchar, SR varchar, charakter varchar,
    kodRadkuKonciB varchar, skutecnostProjektu numeric, prevodDoAgregace numeric, odvodDoSR numeric, nnpv varchar, zavaznost varchar,
    minHodnota numeric, maxHodnota numeric, kodRadku varchar) language sql stable as $$
    select B.id, B.lastVersion, case when left(R.kodRadku, 1) = '6' then 'I' else 'N' end, B.eKodyRadku_id, B.eKodyDruhoveTrideni_id,
        B.eKodyUcelovyZnak_id, B.cRSPKodyUcel_id, B.cRSPKodyZdroj_id, B.eKodyOdvetvoveTrideni_id, B.spolufinancovani, R.sr, R.charakter,
        case when right(R.kodRadku, 1) = 'B' then 'A' else 'N' end, coalesce(B.skutecnostProjektu, 0), coalesce(B.prevodDoAgregace, 0),
        coalesce(B.odvodDoSR, 0), B.nnpv, B.zavaznost, B.minHodnota, B.maxHodnota, R.kodRadku
    from isp_eBilance B
    left join isp_eKodyRadku R on R.id = B.eKodyRadku_id
    where (dsp__eBilanceGridRW_select.eProjekt_ID is null or B.eProjekt_id = dsp__eBilanceGridRW_select.eProjekt_ID)
        and (dsp__eBilanceGridRW_select.eBilance_ID is null or B.id = dsp__eBilanceGridRW_select.eBilance_ID)
        and (dsp__eBilanceGridRW_select.invest is null or (lower(dsp__eBilanceGridRW_select.invest) = 'true') = (left(R.kodRadku, 1) = '6'))
    order by R.kodRadku $$;
create or replace function dsp__eBilanceGridRW_select_2(eProjekt_ID uuid default null, eBilance_ID uuid default null, invest varchar default null)
returns table (id uuid, lastVersion int, eBilance_ID uuid, rok int, castka numeric, skutecnost numeric, schvaleny numeric, upraveny numeric,
    dokumentace numeric) language sql stable as $$
    select BR.id, BR.lastVersion, BR.eBilance_id, BR.rok, coalesce(BR.castka, 0), coalesce(BR.skutecnost, 0), BR.schvaleny, BR.upraveny, BR.dokumentace
    from isp_eBilanceRoky BR
    join isp_eBilance B on B.id = BR.eBilance_id
    left join isp_eKodyRadku R on R.id = B.eKodyRadku_id
    where (dsp__eBilanceGridRW_select_2.eProjekt_ID is null or B.eProjekt_id = dsp__eBilanceGridRW_select_2.eProjekt_ID)
        and (dsp__eBilanceGridRW_select_2.eBilance_ID is null or B.id = dsp__eBilanceGridRW_select_2.eBilance_ID)
        and (dsp__eBilanceGridRW_select_2.invest is null or (lower(dsp__eBilanceGridRW_select_2.invest) = 'true') = (left(R.kodRadku, 1) = '6'))
    order by BR.rok $$;

-- parametry akce (cParametr: _eParametr); cRidiciDokumentaceSingl.OpravDatumSchvaleni je srovná se závazností parametrů
-- řídicí dokumentace (parametr eProjekt_ID)
-- (tabulka isp_eParametr a pohled _eParametr jsou v db/30)
create table if not exists _eParametrHistorie (like _eProjektHistorie including all);

