-- Stand-in for SQL Server over PostgreSQL: the grid agendas of the agenda list (Projekty, Účastníci, Přílohy,
-- Řídicí dokumentace, Sestavy, Časovače sestav, Spuštěná workflow): the columns their lists, criteria and commands
-- read, and starting rows. Aliases the given SQL names (KK., T., Z. ...) are served by PgSqlDotaz from the columns
-- of the view (alias$sloupec where the name is taken by the main row).
set search_path = dbo, public;

-- Projekty (AgendaCiselnikProjektu): kapitola KK, funkce státu KFS, typ projektu KTP
create or replace view _eProjektAgendaCiselnikProjektu as
    select P.*, KK.kod_ka as kodKapitola, KFS.kod, KTP.kodTypProjektu, KTP.statniRozpocet
    from isp_eProjekt P
    left join isp_eKodyKa KK on KK.id = P.eKodyKapitola_id
    left join isp_eKodyFunkceStatu KFS on KFS.id = P.eKodyFunkceStatu_id
    left join isp_eKodyTypuProjektu KTP on KTP.id = P.eKodyTypuProjektu_id;
-- typy projektů (cKodyTypuProjektu, kritérium Typ akce; pohled _eKodyTypuProjektu je v db/30)
update isp_eKodyTypuProjektu set statniRozpocet = case when dotace = 'P' then 'N' else 'A' end where statniRozpocet is null;
update isp_eProjekt set eKodyTypuProjektu_id = '7c2e1d4f-0000-4000-8000-000000000602', projektEDS = 'E'
    where id = '8d3f2e5a-0000-4000-8000-000000000001' and eKodyTypuProjektu_id is null;
update isp_eProjekt set eKodyTypuProjektu_id = '7c2e1d4f-0000-4000-8000-000000000603', projektEDS = 'E'
    where id = '8d3f2e5a-0000-4000-8000-000000000002' and eKodyTypuProjektu_id is null;
update isp_eProjekt P set eKodyFunkceStatu_id = (select FS.id from isp_eKodyFunkceStatu FS where FS.eKodyKapitola_id = P.eKodyKapitola_id order by FS.kod limit 1)
    where P.id in ('8d3f2e5a-0000-4000-8000-000000000001', '8d3f2e5a-0000-4000-8000-000000000002') and P.eKodyFunkceStatu_id is null;

-- Účastníci (AgendaUcastnik): kapitola KK, právní forma KPF, území KU, stát ST
create or replace view _eProjektUcastnikAgenda as
    select U.*, KK.kod_ka as kodKapitola, KPF.kodPravniForma, KU.kodUzemi, ST.kodStatuZkraceny
    from isp_eProjektUcastnik U
    left join isp_eKodyKa KK on KK.id = U.eKodyKapitola_id
    left join isp_eKodyPravniForma KPF on KPF.id = U.eKodyPravniForma_id
    left join isp_eKodyUzemi KU on KU.id = U.eKodyUzemi_id
    left join cStat ST on ST.id = U.cStat_id;
insert into isp_eProjektUcastnik (id, obchodniJmeno, eKodyPravniForma_id, ulice, cisloPopisne, psc, obec, eKodyUzemi_id, cStat_id,
    iC, dIC, statutar, statutarEmail, eProjekt_id, eKodyKapitola_id, datumZapisu) values
    ('3a7d5c1e-0000-4000-8000-000000000001', 'Stavby Letná s.r.o.',
     (select id from isp_eKodyPravniForma where kodPravniForma = '112'), 'Letenská', '525', '11810', 'Praha 1',
     (select id from isp_eKodyUzemi order by kodUzemi limit 1), (select id from cStat where kod = 'CZ'),
     '25123456', 'CZ25123456', 'Jan Novák', 'novak@stavbyletna.cz', '8d3f2e5a-0000-4000-8000-000000000001',
     '7c2e1d4f-0000-4000-8000-000000000201', '2025-02-01'),
    ('3a7d5c1e-0000-4000-8000-000000000002', 'Město Brno',
     (select id from isp_eKodyPravniForma where kodPravniForma = '801'), 'Dominikánské nám.', '1', '60200', 'Brno',
     (select id from isp_eKodyUzemi order by kodUzemi desc limit 1), (select id from cStat where kod = 'CZ'),
     '44992785', 'CZ44992785', 'Markéta Vaňková', 'podatelna@brno.cz', '8d3f2e5a-0000-4000-8000-000000000002',
     '7c2e1d4f-0000-4000-8000-000000000202', '2025-03-12');

-- Přílohy (AgendaPriloha) a jejich dokumenty (detail přílohy: _ePrilohaDokument)
create table isp_ePrilohaDokument (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    dokument bytea,
    nazevSouboru varchar
);
create view _ePrilohaDokument as select * from isp_ePrilohaDokument;
insert into isp_ePrilohaDokument (id, dokument, nazevSouboru) values
    ('3a7d5c1e-0000-4000-8000-000000000101', convert_to('Smlouva o dílo', 'UTF8'), 'smlouva.txt'),
    ('3a7d5c1e-0000-4000-8000-000000000102', convert_to('Stavební povolení', 'UTF8'), 'povoleni.txt');
insert into isp_ePriloha (id, nazevSouboru, cisloPriloha, popisDokumentu, anotaceDokumentu, datumZverejneniPrilohy, datumPodpisu,
    datumUcinnosti, ePrilohaDokument_id, odkaz, eProjekt_id, exportovano) values
    ('3a7d5c1e-0000-4000-8000-000000000201', 'smlouva.txt', 1, 'Smlouva o dílo', 'Smlouva se zhotovitelem', '2025-02-10', '2025-02-05',
     '2025-02-10', '3a7d5c1e-0000-4000-8000-000000000101', null, '8d3f2e5a-0000-4000-8000-000000000001', '2025-02-11 10:15:00'),
    ('3a7d5c1e-0000-4000-8000-000000000202', 'povoleni.txt', 2, 'Stavební povolení', 'Pravomocné povolení', '2025-03-20', '2025-03-15',
     '2025-03-20', '3a7d5c1e-0000-4000-8000-000000000102', 'https://example.org/povoleni', '8d3f2e5a-0000-4000-8000-000000000002', null);

-- Řídicí dokumentace (AgendaRidiciDokumentace): stav dokumentu (DropDownSeznam isp_eRidiciDokumentace/stavRidiciDokumentace),
-- souhlas MF, typ projektu dokumentu a projektu, dotace projektu (individualni), projektEDS jako parametr seznamu
alter table isp_eRidiciDokumentace add column stavRidiciDokumentace varchar, add column posledniRD boolean,
    add column integraceEkis boolean, add column eRidiciDokumentaceSouhlasMF_id uuid, add column eRidiciDokumentace_id_puvodni uuid;
insert into cNazevZkratky (objekt, polozka, kod, nazev, poradi) values
    ('isp_eRidiciDokumentace', 'stavRidiciDokumentace', 'R', 'Rozpracovaný', 1),
    ('isp_eRidiciDokumentace', 'stavRidiciDokumentace', 'S', 'Schválený', 2),
    ('isp_eRidiciDokumentace', 'stavRidiciDokumentace', 'Z', 'Zrušený', 3);
-- souhlas MF (cRidiciDokumentaceSouhlasMF: _eRidiciDokumentaceSouhlasMF; datumSchvaleniMF čte seznam dokumentů)
create table isp_eRidiciDokumentaceSouhlasMF (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eRidiciDokumentace_id uuid,
    cisloMF varchar,
    datumSchvaleniMF timestamp,
    pozadavek varchar, datumSchvaleni timestamp, poskytovatel varchar, schvalil varchar, schvalilFunkce varchar,
    vypracoval varchar, vypracovalTelefon varchar, vypracovalUtvar varchar, vypracovalEmail varchar
);
create view _eRidiciDokumentaceSouhlasMF as select * from isp_eRidiciDokumentaceSouhlasMF;
create or replace view _eRidiciDokumentaceGrid as
    select RD.*, fnc_nazevZkratky('isp_eRidiciDokumentace', 'stavRidiciDokumentace', RD.stavRidiciDokumentace) as stavRidiciDokumentaceLong,
        P.individualni, P.projektEDS, KTP.kodTypProjektu, KTPP.kodTypProjektu as kodTypProjektu_Projekt,
        P.eKodyTypuProjektu_id as eKodyTypuProjektu_id_projekt, MF.cisloMF, MF.datumSchvaleniMF
    from isp_eRidiciDokumentace RD
    left join isp_eProjekt P on P.id = RD.eProjekt_id
    left join isp_eKodyTypuProjektu KTP on KTP.id = RD.eKodyTypuProjektu_id
    left join isp_eKodyTypuProjektu KTPP on KTPP.id = P.eKodyTypuProjektu_id
    left join isp_eRidiciDokumentaceSouhlasMF MF on MF.id = RD.eRidiciDokumentaceSouhlasMF_id;
-- poslední a původní dokument projektu (příkazy Ex ante / Ex post, tisk)
create view _eRidiciDokumentacePosledni as select * from _eRidiciDokumentaceGrid where posledniRD;
-- (původní: dokumenty projektu, které formuláře data schválení a cRidiciDokumentaceSingl filtrují projektem a platností)
create view _eRidiciDokumentacePuvodni as select G.* from _eRidiciDokumentaceGrid G;
-- vazby typů projektů (předchozí -> následující) a jejich seznam; kód následujícího typu i jako KTPPOST.kodTypProjektu
-- (podmínka moznoSpustitZaverecneVyhodnoceni)
create view _eKodyTypuProjektuVazba as select * from isp_eKodyTypuProjektuVazba;
create view _eKodyTypuProjektuVazbaAgenda as
    select V.*, KTPRED.kodTypProjektu as kodTypProjektuPred, KTPPOST.kodTypProjektu as kodTypProjektuPost,
        KTPPOST.kodTypProjektu as "ktppost$kodtypprojektu"
    from isp_eKodyTypuProjektuVazba V
    left join isp_eKodyTypuProjektu KTPRED on KTPRED.id = V.eKodyTypuProjektu_id_pred
    join isp_eKodyTypuProjektu KTPPOST on KTPPOST.id = V.eKodyTypuProjektu_id_post;
-- požadavky na rezervaci prostředků k dokumentu (záložka Požadavek na rezervaci)
create table isp_eRidiciDokumentaceRezervace (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eRidiciDokumentace_id uuid,
    castka numeric(19,2),
    poznamka varchar,
    datumOdpoved timestamp,
    datumUkonceni timestamp,
    stav varchar
);
create view _eRidiciDokumentaceRezervaceAgenda as select * from isp_eRidiciDokumentaceRezervace;
-- tisk dokumentu s hodnocením a bez něj (sestavy nad dokumentem a jeho projektem)
create view _eRidiciDokumentaceTiskHodnoceniRPT as
    select G.*, P.nazev as nazevProjektu, P.cisloEDS from _eRidiciDokumentaceGrid G left join isp_eProjekt P on P.id = G.eProjekt_id;
create view _eRidiciDokumentaceTiskBezHodnoceniRPT as select * from _eRidiciDokumentaceTiskHodnoceniRPT;
-- závěrečné vyhodnocení (AgendaRidiciDokumentace.moznoSpustitZaverecneVyhodnoceni, parametr eProjekt_id): projekt typu
-- s vazbou na typ EA8 / EP8; brání mu roky bilance od rokPorovnani s vyplněnou částkou, varuje nulová celková skutečnost
-- projektu (isp_eBilance.skutecnostProjektu, "Skut. projektu v Kč" v bilanci). rokPorovnani je rok po aktuálním roce
-- akce: bilance (cBilanceGridSingle.NactiData, frmGridSeznamAkceBilance) ukazuje do aktuálního roku skutečnost, od něj
-- návrh ("Návrh R", pak R+1 ... "Po R+4"); aktuální rok je rok kapitoly akce, bez něj rok databáze
-- (cIsprofinMain.VratRok, jak jej bere cRidiciDokumentaceSingl pro částky dokumentace)
insert into isp_eKodyTypuProjektu (id, kodTypProjektu, popis, dotace, typ) values
    ('7c2e1d4f-0000-4000-8000-000000000605', 'EA8', 'Závěrečné vyhodnocení akce', 'A', 'E');
insert into isp_eKodyTypuProjektuVazba (eKodyTypuProjektu_id_pred, eKodyTypuProjektu_id_post) values
    ('7c2e1d4f-0000-4000-8000-000000000602', '7c2e1d4f-0000-4000-8000-000000000605');
create view _eBilanceRokyRD_ZaverecneVyhodnoceni as
    select B.eProjekt_id, R.rok, R.castka, R.skutecnost, A.rokPorovnani
    from isp_eBilance B
    join isp_eBilanceRoky R on R.eBilance_id = B.id
    join isp_eProjekt P on P.id = B.eProjekt_id
    cross join lateral (select coalesce((select max(KR.rok) from isp_eKodyKapitolaRok KR where KR.eKodyKapitola_id = P.eKodyKapitola_id),
        (select max(S.rok) from isp_eKodySystemovyRok S)) + 1 as rokPorovnani) A
    where R.rok >= A.rokPorovnani and (coalesce(R.castka, 0) <> 0 or coalesce(R.skutecnost, 0) <> 0)
    order by R.rok;
create view _eBilanceSkutecnostProjektu_ZaverecneVyhodnoceni as
    select B.eProjekt_id, sum(coalesce(B.skutecnostProjektu, 0)) as skutecnostProjektu
    from isp_eBilance B
    group by B.eProjekt_id
    having sum(coalesce(B.skutecnostProjektu, 0)) = 0;
insert into isp_eRidiciDokumentace (id, cisloJednaci, datumSchvaleni, poradi, rok, vypracoval, platnyProVyhodnoceni, typRD, typRDNazev,
    eKodyTypuProjektu_id, eProjekt_id, stavRidiciDokumentace, posledniRD, integraceEkis) values
    ('3a7d5c1e-0000-4000-8000-000000000301', 'MF-1234/2025', '2025-02-20', 1, 2025, 'admin', true, 'RD', 'Registrace akce',
     '7c2e1d4f-0000-4000-8000-000000000602', '8d3f2e5a-0000-4000-8000-000000000001', 'S', true, false),
    ('3a7d5c1e-0000-4000-8000-000000000302', 'MŠMT-567/2025', null, 1, 2025, 'admin', false, 'RD', 'Registrace akce',
     '7c2e1d4f-0000-4000-8000-000000000603', '8d3f2e5a-0000-4000-8000-000000000002', 'R', true, false);

-- Sestavy (AgendaRDReportDefinition): vlastník Z (zaměstnanec uživatele), styl RDRDS, dispozice a velikost stránky
-- slovy (DropDownSeznam cRDReportDefinition/Dispozice, PageSize)
insert into cNazevZkratky (objekt, polozka, kod, nazev, poradi) values
    ('cRDReportDefinition', 'Dispozice', 'V', 'Veřejná', 1),
    ('cRDReportDefinition', 'Dispozice', 'S', 'Soukromá', 2),
    ('cRDReportDefinition', 'PageSize', 'A4', 'A4', 1),
    ('cRDReportDefinition', 'PageSize', 'A3', 'A3', 2);
create view cRDReportDefinitionAgenda as
    select HL.*, fnc_nazevZkratky('cRDReportDefinition', 'Dispozice', HL.dispozice) as dispoziceLong,
        fnc_nazevZkratky('cRDReportDefinition', 'PageSize', HL.velikostStranky) as velikostStrankyLong,
        trim(coalesce(Z.jmeno || ' ', '') || coalesce(Z.prijmeni, '')) as vlastnikSestavy,
        null::varchar as "z$titulpred", Z.jmeno as "z$jmeno", Z.prijmeni as "z$prijmeni", null::varchar as "z$titulza",
        RDRDS.popis as popisStyl, RDRDS.popis as "rdrds$popis"
    from cRDReportDefinition HL
    left join cUzivatel U on U.id = HL.cUzivatel_id_vlastnik
    left join cZamestnanec Z on Z.id = U.cZamestnanec_id
    left join cRDReportDefinitionStyle RDRDS on RDRDS.id = HL.cRDReportDefinitionStyle_id;
insert into cRDReportDefinition (id, jmeno, nadpis, naVysku, zobrazitOrganizaci, zobrazitIC, zobrazitDatumTisku, zobrazitTridiciKriteria,
    zobrazitVyberovaKriteria, zobrazitUcelVznikuOrganizace, dispozice, cUzivatel_id_vlastnik, velikostStranky, potlacitDuplicity,
    cRDReportDefinitionStyle_id) values
    ('3a7d5c1e-0000-4000-8000-000000000401', 'ProjektyPodleKapitol', 'Projekty podle kapitol', true, true, false, true, false, true, false,
     'V', (select id from cUzivatel where login = 'admin'), 'A4', false, (select id from cRDReportDefinitionStyle order by popis limit 1)),
    ('3a7d5c1e-0000-4000-8000-000000000402', 'UcastniciProjektu', 'Účastníci projektů', false, true, true, true, true, true, false,
     'V', (select id from cUzivatel where login = 'admin'), 'A3', true, (select id from cRDReportDefinitionStyle order by popis limit 1));

-- Časovače sestav (AgendaRDTimer): následující odeslání (9999-12-31 = žádné), čas spuštění, výchozí sestava RDRD
-- nebo datový zdroj RDDZ; odeslané e-maily časovače (cRDTimerMailLogAgenda)
create view cRDTimerAgenda as
    select HL.*, case when HL.nasledujiciOdeslani < '9999-12-31' then HL.nasledujiciOdeslani end as nasledujiciOdeslaniLong,
        cast(HL.casSpusteni as time) as casSpusteniTime,
        case when HL.cRDDatovyZdroj_id is not null then RDDZ.nazev else RDRD.jmeno end as vychozi,
        RDDZ.nazev as "rddz$nazev", RDRD.jmeno as "rdrd$jmeno"
    from cRDTimer HL
    left join cRDDatovyZdroj RDDZ on RDDZ.id = HL.cRDDatovyZdroj_id
    left join cRDReportDefinition RDRD on RDRD.id = HL.cRDReportDefinition_id;
create table cRDTimerMailLog (
    id uuid primary key default gen_random_uuid(),
    cRDTimer_id uuid references cRDTimer(id) on delete cascade,
    mailTo varchar(400),
    datumOdeslani timestamp,
    hashPrilohy varchar(200),
    velikostPrilohy int,
    dobaZpracovani int,
    status varchar(400)
);
create view cRDTimerMailLogAgenda as select * from cRDTimerMailLog;
insert into cRDTimer (id, nazev, popis, typCasovani, casSpusteni, tydne, mesicne, denVMesici, rozsahOpakovani, zacatek, formatSestavy,
    zipovat, podepsatSestavu, casoveRazitko, adresati, mailSubject, mailBody, nasledujiciOdeslani, posledniOdeslani, pocetOdeslani,
    cUzivatel_id, cUzivatel_id_vlastnik, cRDReportDefinition_id) values
    ('3a7d5c1e-0000-4000-8000-000000000501', 'Týdenní přehled projektů', 'Každé pondělí ráno', 'T', '2025-01-06 07:00', 1, null, null, 'B',
     '2025-01-06', 'PDF', false, false, false, 'reditel@example.org', 'Přehled projektů', 'V příloze je přehled projektů.',
     '2026-12-21 07:00', '2026-12-14 07:00', 49, (select id from cUzivatel where login = 'admin'), (select id from cUzivatel where login = 'admin'),
     '3a7d5c1e-0000-4000-8000-000000000401'),
    ('3a7d5c1e-0000-4000-8000-000000000502', 'Měsíční účastníci', 'Prvního v měsíci', 'M', '2025-01-01 06:30', null, 1, 1, 'B',
     '2025-01-01', 'XLS', true, false, false, 'kontrola@example.org', 'Účastníci projektů', 'Měsíční přehled účastníků.',
     '9999-12-31', '2026-12-01 06:30', 12, (select id from cUzivatel where login = 'admin'), (select id from cUzivatel where login = 'admin'),
     '3a7d5c1e-0000-4000-8000-000000000402');
insert into cRDTimerMailLog (cRDTimer_id, mailTo, datumOdeslani, hashPrilohy, velikostPrilohy, dobaZpracovani, status) values
    ('3a7d5c1e-0000-4000-8000-000000000501', 'reditel@example.org', '2026-12-14 07:00:05', 'a1b2c3', 182, 840, 'Odesláno'),
    ('3a7d5c1e-0000-4000-8000-000000000502', 'kontrola@example.org', '2026-12-01 06:30:07', 'd4e5f6', 64, 410, 'Odesláno');

-- Spuštěná workflow (AgendaWF4SpusteneWF): dvě spuštění schvalovacího workflow nad projekty
insert into cWF4DefiniceWF (id, nazev, popis, platnostOd) values
    ('3a7d5c1e-0000-4000-8000-000000000601', 'Schválení projektu', 'Schválení projektu vedoucím odboru', '2025-01-01');
insert into cWF4SpusteneWF (id, cWF4DefiniceWF_id, hlavniObjektID, cUzivatel_id, stav, spusteno, ukonceno, chyba) values
    ('3a7d5c1e-0000-4000-8000-000000000701', '3a7d5c1e-0000-4000-8000-000000000601', '8d3f2e5a-0000-4000-8000-000000000001',
     (select id from cUzivatel where login = 'admin'), 'D', '2025-02-02 09:00', '2025-02-03 14:30', null),
    ('3a7d5c1e-0000-4000-8000-000000000702', '3a7d5c1e-0000-4000-8000-000000000601', '8d3f2e5a-0000-4000-8000-000000000002',
     (select id from cUzivatel where login = 'admin'), 'B', '2025-03-13 10:00', null, null);

-- údaje organizace na tiskových sestavách: cOrganizaceToPrint je v db/30

-- historie změn záznamu (Tisk historie, záložka Historie): object je tabulka agendy (isp_eProjekt, cRDTimer ...),
-- změny jsou v tabulce historie jejího obchodního objektu (isp_eX -> _eXHistorie, jinak XHistorie), když ji objekt má
create type cHistoryShowRadek as (id uuid, idObjektu uuid, tableName varchar, property varchar, staraHodnota varchar,
    novaHodnota varchar, poradoveCisloZmeny int, cas timestamp, interniCas timestamp, login varchar, loginZastupovanyUzivatel varchar,
    "object" varchar, popisek varchar, nazev varchar);
create function dsp_cHistoryShow_select(id uuid, object varchar, popisek varchar default null, nazev varchar default null,
    tisk int default null)
returns setof cHistoryShowRadek
language plpgsql stable as $$
declare
    tabulka varchar := case when dsp_cHistoryShow_select.object like 'isp\_%' then substr(dsp_cHistoryShow_select.object, 4)
                            else dsp_cHistoryShow_select.object end || 'Historie';
begin
    if to_regclass('dbo.' || quote_ident(lower(tabulka))) is null then
        return;
    end if;
    return query execute format('select h.id, h.idObjektu, h.tableName, h.property, h.staraHodnota, h.novaHodnota, h.poradoveCisloZmeny,
            h.cas, h.cas, coalesce(h.login, (select u.login from dbo.cUzivatel u where u.id = h.idUzivatel)), h.loginZastupovanyUzivatel,
            $2, $3, $4
        from dbo.%I h where h.idObjektu = $1 order by h.poradoveCisloZmeny desc, h.property', lower(tabulka))
        using dsp_cHistoryShow_select.id, dsp_cHistoryShow_select.object, dsp_cHistoryShow_select.popisek, dsp_cHistoryShow_select.nazev;
end $$;
-- změna zapsaná mimo historii objektu (SmallHistoricItem "cHistoryGeneral", např. systémové řádky harmonogramu
-- nového projektu) jde do tabulky historie tabulky tableName, odkud ji čte dsp_cHistoryShow_select
create function dsp_cHistoryGeneral_insert(id uuid, idObjektu uuid, tableName varchar, property varchar, staraHodnota varchar,
    novaHodnota varchar, poradoveCisloZmeny int, cas timestamp, login varchar default null, idUzivatel uuid default null,
    loginZastupovanyUzivatel varchar default null, cUzivatel_id_zastupovany uuid default null, lastVersion int default null)
returns void language plpgsql as $$
declare
    tabulka varchar := case when dsp_cHistoryGeneral_insert.tableName like 'isp\_%' then substr(dsp_cHistoryGeneral_insert.tableName, 4)
                            else dsp_cHistoryGeneral_insert.tableName end || 'Historie';
begin
    execute format('insert into dbo.%I (id, idObjektu, tableName, property, staraHodnota, novaHodnota, poradoveCisloZmeny, cas, login,
            idUzivatel, loginZastupovanyUzivatel, cUzivatel_id_zastupovany, lastVersion)
        values ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13)', lower(tabulka))
        using dsp_cHistoryGeneral_insert.id, dsp_cHistoryGeneral_insert.idObjektu, dsp_cHistoryGeneral_insert.tableName,
            dsp_cHistoryGeneral_insert.property, dsp_cHistoryGeneral_insert.staraHodnota, dsp_cHistoryGeneral_insert.novaHodnota,
            dsp_cHistoryGeneral_insert.poradoveCisloZmeny, dsp_cHistoryGeneral_insert.cas, dsp_cHistoryGeneral_insert.login,
            dsp_cHistoryGeneral_insert.idUzivatel, dsp_cHistoryGeneral_insert.loginZastupovanyUzivatel,
            dsp_cHistoryGeneral_insert.cUzivatel_id_zastupovany, dsp_cHistoryGeneral_insert.lastVersion;
end $$;
