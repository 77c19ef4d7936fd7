-- Stand-in for SQL Server over PostgreSQL: agendas of parts 009 and 004 that the agenda list offers (cAgenda rows
-- in the module that their namespace and names point to) and the data their lists, details and lookups read.
set search_path = dbo, public;

-- moduly seznamu agend (řádek bez cAgenda_id); modul, který už jiný soubor založil, zůstane
insert into cAgenda (id, cAgenda_id, kodAgendy, nazev, popis, ICOFile, assemblyName, className, poradi) values
    ('37a9e0c1-0000-4000-8000-000000000002', null, 'SO', 'Smlouvy a objednávky', 'Smlouvy a objednávky', null, null, null, 6),
    ('37a9e0c1-0000-4000-8000-000000000005', null, 'SYS', 'Systém', 'Systémové agendy', null, null, null, 9)
on conflict (kodAgendy) do nothing;

-- agendy (kodAgendy je ID agendy)
insert into cAgenda (cAgenda_id, kodAgendy, nazev, popis, ICOFile, assemblyName, className, poradi)
select m.id, a.kodAgendy, a.nazev, a.popis, null, 'CYVETO', a.className, a.poradi
from (values
    ('EDS', 'EDS_PROJEKTY_PORTAL', 'Projekty (portál)', 'Projekty s detailem pro portál', 'CYVETO.EDS.Akce.AgendaProjektWPF', 5),
    ('EDS', 'EDS_PROJEKTY_PVS', 'Projekty PVS', 'Rozpočtová skladba projektů (PVS)', 'CYVETO.EDS.Akce.AgendaProjektPvs', 6),
    ('EDS', 'EDS_UCASTNIK_IDENTIFIKACE_OSOB', 'Identifikace osob účastníků', 'Osoby se vztahem k účastníkům', 'CYVETO.EDS.Akce.AgendaUcastnikIdentifikaceOsob', 7),
    ('RD', 'RD_STYLY', 'Styly sestav', 'Styly definic sestav', 'CYVETO.CYVETOFramework.RDReports.AgendaRDReportDefinitionStyle', 4),
    ('SO', 'SO_REGISTR_SMLUV', 'Registr smluv', 'Doklady odeslané do registru smluv', 'CYVETO.LanbeVan.RegistrSmluv.AgendaSORegistrSmluv', 1),
    ('SYS', 'SYS_FMS_SOUBORY', 'Soubory v databázi', 'Soubory přiložené k záznamům', 'CYVETO.Sys.FileManagementSystem.AgendaFMSSouborVDB', 1)
) as a(modul, kodAgendy, nazev, popis, className, poradi)
join cAgenda m on m.kodAgendy = a.modul and m.cAgenda_id is null;

-- styly sestav (AgendaRDReportDefinitionStyle, cRDReportDefinitionStyle): druhý styl vedle Základní (db/16)
insert into cRDReportDefinitionStyle (id, popis) values ('37a9e0c1-0000-4000-8000-000000000101', 'Úsporný');
insert into cRDReportDefinitionStyleSekce (cRDReportDefinitionStyle_id, sekce, font, barvaTextu, barvaPozadi, ohraniceni) values
    ('37a9e0c1-0000-4000-8000-000000000101', 'PageHeader', 'Arial|10|1|0', '-16777216', null, null),
    ('37a9e0c1-0000-4000-8000-000000000101', 'TableDetail', 'Arial|7|0|0', '-16777216', null, null);

-- registr smluv (AgendaSORegistrSmluv, cSORegistrSmluv; záložka frmSORegistrSmluvAdd smlouvy a objednávky): doklad
-- s vazbou na smlouvu nebo objednávku; typDokladuRSLong a stavLong jsou názvy kódů z cNazevZkratky
-- (DropDownSeznam("cSORegistrSmluv", "typDokladuRS" / "stav")), dopočítané při zápisu
insert into cNazevZkratky (objekt, polozka, kod, nazev, poradi) values
    ('cSORegistrSmluv', 'typDokladuRS', 'Smlouva', 'Smlouva', 1),
    ('cSORegistrSmluv', 'typDokladuRS', 'Objednavka', 'Objednávka', 2),
    ('cSORegistrSmluv', 'stav', 'Vytvoreny', 'Vytvořený', 1),
    ('cSORegistrSmluv', 'stav', 'Odeslany', 'Odeslaný do registru', 2),
    ('cSORegistrSmluv', 'stav', 'Zverejneny', 'Zveřejněný v registru', 3);
create table cSORegistrSmluv (
    id uuid primary key default gen_random_uuid(),
    cSmlouva_id uuid,
    cObjednavka_id uuid,
    typDokladuRS varchar(50),
    typDokladuRSLong varchar(200),
    cisloDokladu varchar(100),
    cisloDokladuRS varchar(100),
    cisloSmlouvy varchar(100),
    cisloSmlouvyRS varchar(100),
    cisloObjednavky varchar(100),
    cisloObjednavkyRS varchar(100),
    odpovednaOsobaJmeno varchar(100),
    odpovednaOsobaPrijmeni varchar(100),
    odpovednaOsobaPozice varchar(200),
    cACDefinovatelnyCiselnik_id uuid,
    stav varchar(50),
    stavLong varchar(200),
    datumDoruceni timestamp,
    datumPodpisuSmlouvy timestamp,
    datumVystaveniObjednavky timestamp,
    datumExportu timestamp,
    datumZverejneniRS timestamp
);
create function cSORegistrSmluv_nazvy() returns trigger language plpgsql as $$
begin
    new.typDokladuRSLong := fnc_nazevZkratky('cSORegistrSmluv', 'typDokladuRS', new.typDokladuRS);
    new.stavLong := fnc_nazevZkratky('cSORegistrSmluv', 'stav', new.stav);
    return new;
end $$;
create trigger cSORegistrSmluv_nazvy before insert or update on cSORegistrSmluv
    for each row execute function cSORegistrSmluv_nazvy();
create table cSORegistrSmluvHistorie (like _eProjektHistorie including all);
insert into cSORegistrSmluv (id, typDokladuRS, cisloDokladu, cisloDokladuRS, cisloSmlouvy, cisloSmlouvyRS, cisloObjednavky,
        cisloObjednavkyRS, odpovednaOsobaJmeno, odpovednaOsobaPrijmeni, odpovednaOsobaPozice, stav, datumDoruceni,
        datumPodpisuSmlouvy, datumVystaveniObjednavky, datumExportu, datumZverejneniRS) values
    ('37a9e0c1-0000-4000-8000-000000000201', 'Smlouva', 'SML2025001', '2025/001', 'SML-2025-001', '4711001', null, null,
        'Jana', 'Nováková', 'vedoucí odboru', 'Zverejneny', '2025-02-03', '2025-02-01', null, '2025-02-04', '2025-02-05'),
    ('37a9e0c1-0000-4000-8000-000000000202', 'Objednavka', 'OBJ2025014', '2025/014', null, null, 'OBJ-2025-014', '4711014',
        'Petr', 'Svoboda', 'referent', 'Vytvoreny', '2025-03-10', null, '2025-03-08', null, null);

-- soubory uložené v databázi (AgendaFMSSouborVDB: seznam cFMSSouborVDBAgenda bez obsahu, cFMSSouborVDB s obsahem);
-- cObjectID je záznam, ke kterému soubor patří (podagenda ho předá jako parametr), vazbaNaObjekt jeho SQL objekt
create table cFMSSouborVDB (
    id uuid primary key default gen_random_uuid(),
    cObjectID uuid,
    vazbaNaObjekt varchar(200),
    nazevSouboru varchar(400),
    data bytea,
    datumVlozeni timestamp default localtimestamp,
    platnostOd timestamp,
    platnostDo timestamp
);
create view cFMSSouborVDBAgenda as
    select F.id, F.cObjectID, F.vazbaNaObjekt, F.nazevSouboru, F.datumVlozeni, F.platnostOd, F.platnostDo from cFMSSouborVDB F;
create table cFMSSouborVDBHistorie (like _eProjektHistorie including all);
insert into cFMSSouborVDB (id, cObjectID, vazbaNaObjekt, nazevSouboru, data, datumVlozeni, platnostOd) values
    ('37a9e0c1-0000-4000-8000-000000000301', '8d3f2e5a-0000-4000-8000-000000000001', '_eProjekt', 'zadost.txt',
        convert_to('Žádost o dotaci na rekonstrukci budovy.', 'UTF8'), '2025-01-15 09:30', '2025-01-15'),
    ('37a9e0c1-0000-4000-8000-000000000302', '8d3f2e5a-0000-4000-8000-000000000002', '_eProjekt', 'rozpocet.csv',
        convert_to('polozka;castka' || chr(10) || '5169;120000', 'UTF8'), '2025-02-20 14:05', '2025-02-20');

-- zdroje a účelové znaky rozpočtové skladby (cProjektPvsSingl.SaveAll hledá kód: cRSPKodyZdroj.kod z db/36b,
-- _eKodyUcelovyZnak.kodUcelovyZnak); popis, který čtou číselníky agendy
alter table cRSPKodyZdroj add column if not exists popis varchar;
alter table isp_eKodyUcelovyZnak add column if not exists popis varchar;
create or replace view _eKodyUcelovyZnak as select * from isp_eKodyUcelovyZnak;
insert into isp_eKodyUcelovyZnak (id, kodUcelovyZnak, popisUcelovehoZnaku, popis) values
    ('37a9e0c1-0000-4000-8000-000000000411', '98008', 'Investice do budov', 'Investice do budov'),
    ('37a9e0c1-0000-4000-8000-000000000412', '33166', 'Vzdělávání', 'Vzdělávání');

-- projekty PVS (AgendaProjektPvs, cProjektPvs: _eProjektPvs z db/36b; frmProjektPvsNovy ukládá přes cProjektPvsSingl.SaveAll):
-- seznam _eProjektPvsAgenda s kódy projektu a jeho bilance,
-- pouzePlatne / pouzeNeplatne jsou parametry seznamu (GetAdditionalParams, záložka Neplatné doklady)
create view _eProjektPvsAgenda as
    select PV.*, PV.id::text as ikKlic, P.cisloEDS, K.kod_ka as kodKapitola, DT.kodPolozky as polozka,
        OT.kodOdvetvi as paragraf, Z.kod as kodZdroj, U.kod as kodUcel, UZ.kodUcelovyZnak, C.kod as kodPVS,
        (PV.platnostDo is null or PV.platnostDo >= current_date) as pouzePlatne,
        (PV.platnostDo is not null and PV.platnostDo < current_date) as pouzeNeplatne
    from isp_eProjektPvs PV
    left join isp_eProjekt P on P.id = PV.eProjekt_id
    left join isp_eKodyKa K on K.id = P.eKodyKapitola_id
    left join isp_eBilance B on B.id = PV.eBilance_id
    left join isp_eKodyDruhoveTrideni DT on DT.id = B.eKodyDruhoveTrideni_id
    left join isp_eKodyOdvetvoveTrideni OT on OT.id = B.eKodyOdvetvoveTrideni_id
    left join cRSPKodyZdroj Z on Z.id = B.cRSPKodyZdroj_id
    left join cRSPKodyUcel U on U.id = B.cRSPKodyUcel_id
    left join isp_eKodyUcelovyZnak UZ on UZ.id = B.eKodyUcelovyZnak_id
    left join isp_eKodyCinnost C on C.id = PV.eKodyCinnost_id;
insert into isp_eKodyOdvetvoveTrideni (id, kodOdvetvi, nazevOdvetvi, uroven, rok, platnostOd) values
    ('37a9e0c1-0000-4000-8000-000000000441', '3113', 'Základní školy', 4, 2025, '2025-01-01');
insert into isp_eKodyDruhoveTrideni (id, kodPolozky, nazevPolozky, uroven, rok, platnostOd) values
    ('37a9e0c1-0000-4000-8000-000000000442', '6121', 'Budovy, haly a stavby', 4, 2025, '2025-01-01');
insert into isp_eBilance (id, eProjekt_id, eKodyDruhoveTrideni_id, eKodyOdvetvoveTrideni_id, cRSPKodyZdroj_id, eKodyUcelovyZnak_id) values
    ('37a9e0c1-0000-4000-8000-000000000421', '8d3f2e5a-0000-4000-8000-000000000001', '37a9e0c1-0000-4000-8000-000000000442',
        '37a9e0c1-0000-4000-8000-000000000441', (select id from cRSPKodyZdroj where kod = '1100000'), '37a9e0c1-0000-4000-8000-000000000411');
insert into isp_eBilanceRoky (eBilance_id, rok, castka, skutecnost) values
    ('37a9e0c1-0000-4000-8000-000000000421', 2025, 1500000, 250000);
insert into isp_eProjektPvs (id, rok, platnostOd, platnostDo, eKodyCinnost_id, eProjekt_id, eBilance_id) values
    ('37a9e0c1-0000-4000-8000-000000000431', 2025, '2025-01-01', null, (select id from isp_eKodyCinnost order by kod limit 1),
        '8d3f2e5a-0000-4000-8000-000000000001', '37a9e0c1-0000-4000-8000-000000000421'),
    ('37a9e0c1-0000-4000-8000-000000000432', 2025, '2025-01-01', null, (select id from isp_eKodyCinnost order by kod desc limit 1),
        '8d3f2e5a-0000-4000-8000-000000000002', null),
    ('37a9e0c1-0000-4000-8000-000000000433', 2024, '2024-01-01', '2024-12-31', (select id from isp_eKodyCinnost order by kod limit 1),
        '8d3f2e5a-0000-4000-8000-000000000002', null);

-- osoby se vztahem k účastníkovi projektu (AgendaUcastnikIdentifikaceOsob, cUcastnikIdentifikaceOsob: _eUcastnikIdentifikaceOsob);
-- seznam isp_eUcastnikIdentifikaceOsobAgenda s názvy kódů (kodVztahuOsobaUcastnik: cNazevZkratky, A/N: SeznamAnoNe)
-- a kódy právní formy, území a státu (KPF., KU., ST.; sloupec ST_ seznamu je ST.kodStatu)
insert into cNazevZkratky (objekt, polozka, kod, nazev, poradi) values
    ('cDOUcastnikIdentifikaceOsob', 'kodVztahuOsobaUcastnik', 'S', 'Statutární zástupce', 1),
    ('cDOUcastnikIdentifikaceOsob', 'kodVztahuOsobaUcastnik', 'P', 'Osoba s podílem', 2),
    ('cDOUcastnikIdentifikaceOsob', 'kodVztahuOsobaUcastnik', 'M', 'Osoba, v níž má účastník podíl', 3);
create table isp_eUcastnikIdentifikaceOsob (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodVztahuOsobaUcastnik varchar, poradoveCislo int, statutarniOrgan varchar(1), podil numeric(19,4), ic varchar, dic varchar,
    rodneCislo varchar, datumNarozeni timestamp, icZahranici varchar, obchodniJmeno varchar, jmeno varchar, prijmeni varchar,
    titulPred varchar, titulZa varchar, eKodyPravniForma_id uuid, datumVzniku timestamp, datumZaniku timestamp,
    datumZapisu timestamp, datumVymazu timestamp, eKodyUzemi_id uuid, cStat_id uuid, nazevObce varchar, dorucovaciPosta varchar,
    cisloPopisne int, cisloEvidencni int, cisloOrientacni varchar, ulice varchar, kodRS varchar, nazevRS varchar,
    kodKraje varchar, nazevKraje varchar, kodVUSC varchar, nazevVUSC varchar, kodOkresu varchar, nazevOkresu varchar,
    kodORP varchar, nazevORP varchar, kodPOU varchar, kodObce varchar, kodNadOkresu varchar, kodStatusObce varchar,
    kodSOP varchar, nazevSOP varchar, kodMOP varchar, nazevMOP varchar, kodMOMC varchar, nazevMOMC varchar,
    kodCastiObce varchar, nazevCastiObce varchar, psc varchar, eProjekt_id uuid, nazevPOU varchar, pravnickaOsoba varchar(1),
    hashMinuly bytea, hashAktualni bytea, exportovano timestamp
);
create view _eUcastnikIdentifikaceOsob as select * from isp_eUcastnikIdentifikaceOsob;
create table _eUcastnikIdentifikaceOsobHistorie (like _eProjektHistorie including all);
create view isp_eUcastnikIdentifikaceOsobAgenda as
    select O.*, fnc_nazevZkratky('cDOUcastnikIdentifikaceOsob', 'kodVztahuOsobaUcastnik', O.kodVztahuOsobaUcastnik) as kodVztahuOsobaUcastnikLong,
        fnc_nazevZkratky('DropDown', 'SeznamAnoNe', O.statutarniOrgan) as statutarniOrganLong,
        fnc_nazevZkratky('DropDown', 'SeznamAnoNe', O.pravnickaOsoba) as pravnickaOsobaLong,
        KPF.kodPravniForma, KU.kodUzemi, ST.kod as kodStatu, ST.kod as ST_
    from isp_eUcastnikIdentifikaceOsob O
    left join isp_eKodyPravniForma KPF on KPF.id = O.eKodyPravniForma_id
    left join isp_eKodyUzemi KU on KU.id = O.eKodyUzemi_id
    left join cStat ST on ST.id = O.cStat_id;
insert into isp_eUcastnikIdentifikaceOsob (id, kodVztahuOsobaUcastnik, poradoveCislo, statutarniOrgan, podil, ic, obchodniJmeno,
        jmeno, prijmeni, titulPred, rodneCislo, datumNarozeni, eKodyPravniForma_id, cStat_id, nazevObce, ulice, cisloPopisne, psc,
        kodObce, nazevOkresu, eProjekt_id, pravnickaOsoba, datumZapisu) values
    ('37a9e0c1-0000-4000-8000-000000000501', 'S', 1, 'A', null, null, null, 'Karel', 'Dvořák', 'Ing.', '6505121234', '1965-05-12',
        null, '7c2e1d4f-0000-4000-8000-000000000001', 'Praha', 'Letenská', 15, '11810', '554782', 'Praha',
        '8d3f2e5a-0000-4000-8000-000000000001', 'N', '2025-01-20'),
    ('37a9e0c1-0000-4000-8000-000000000502', 'P', 2, 'N', 25, '27074358', 'Stavby Morava s.r.o.', null, null, null, null, null,
        (select id from isp_eKodyPravniForma where kodPravniForma = '112'), '7c2e1d4f-0000-4000-8000-000000000001', 'Brno',
        'Kounicova', 42, '60200', '582786', 'Brno-město', '8d3f2e5a-0000-4000-8000-000000000001', 'A', '2025-01-20');

-- projekty pro portál (AgendaProjektWPF: seznam _eProjektGrid, sloupce podle GetColumnMapping; financovanoLetos je součet
-- bilance projektu v systémovém roce) a jejich účastníci (podagenda AgendaProjektUcastnik na záložce detailu: _eProjektUcastnik)
create view _eProjektGrid as
    select P.id, TP.kodTypProjektu, P.cisloZadosti, P.cisloEDS, P.nazev, UC.iC as IC,
        coalesce(nullif(UC.obchodniJmeno, ''), trim(coalesce(UC.prijmeni, '') || ' ' || coalesce(UC.jmeno, ''))) as ucastnik,
        FS1.kod as kodFunkceStatu1u, FS1.popis as popisFunkceStatu1u, FS2.kod as kodFunkceStatu2u, FS2.popis as popisFunkceStatu2u,
        FS.kod as kodFunkceStatu, FS.popis as popisFunkceStatu, P.obec as mistoRealizace, PP.kodPrioritaProjektu,
        K.kod_ka as kodKapitola, S.nazev as stredisko, P.datumZapisu, P.datumVypracovani, P.priorita, P.prioritaII,
        C.kod as kodCinnosti, C.popis as popisCinnosti, U.kodUzemi, U.nazev as nazevUzemi, P.zacatek, P.konec,
        (select sum(R.castka) from isp_eBilance B join isp_eBilanceRoky R on R.eBilance_id = B.id
         where B.eProjekt_id = P.id and R.rok = (select max(SR.rok) from isp_eKodySystemovyRok SR)) as financovanoLetos
    from isp_eProjekt P
    left join isp_eKodyTypuProjektu TP on TP.id = P.eKodyTypuProjektu_id
    left join lateral (select * from isp_eProjektUcastnik X where X.eProjekt_id = P.id order by X.platnostOd nulls last, X.id limit 1) UC on true
    left join isp_eKodyFunkceStatu FS1 on FS1.id = P.eKodyFunkceStatu_id_1u
    left join isp_eKodyFunkceStatu FS on FS.id = P.eKodyFunkceStatu_id
    left join isp_eKodyFunkceStatu FS2 on FS2.id = FS.eKodyFunkceStatu_id
    left join isp_eKodyPrioritaProjektu PP on PP.id = P.eKodyPrioritaProjektu_id
    left join isp_eKodyKa K on K.id = P.eKodyKapitola_id
    left join cStredisko S on S.id = P.cStredisko_id
    left join isp_eKodyCinnost C on C.id = P.eKodyCinnost_id
    left join isp_eKodyUzemi U on U.id = P.eKodyUzemi_id;
insert into isp_eProjektUcastnik (id, obchodniJmeno, ulice, cisloPopisne, psc, obec, iC, dIC, kontakt, kontaktEmail, statutar,
        statutarFunkce, eProjekt_id, platnostOd) values
    ('37a9e0c1-0000-4000-8000-000000000601', 'Město Kroměříž', 'Velké náměstí', '115', '76701', 'Kroměříž', '00287351',
        'CZ00287351', 'Eva Malá', 'mala@mesto-kromeriz.cz', 'Jaroslav Němec', 'starosta', '8d3f2e5a-0000-4000-8000-000000000001', '2025-01-01'),
    ('37a9e0c1-0000-4000-8000-000000000602', 'Základní škola Zlín', 'Komenského', '2', '76001', 'Zlín', '70932581',
        null, 'Jan Hora', 'hora@zszlin.cz', 'Marie Horová', 'ředitelka', '8d3f2e5a-0000-4000-8000-000000000002', '2025-01-01');

-- parametry projektu (záložka Parametry detailu AgendaProjektWPF: _eParametr z db/30)
insert into isp_eParametr (eProjekt_id, cislo, poradoveCislo, parametr, jednotka, hodnota, zavaznost, minHodnota, maxHodnota) values
    ('8d3f2e5a-0000-4000-8000-000000000001', '1', 1, 'Užitná plocha', 'm2', 1250, 'Z', 1200, 1300),
    ('8d3f2e5a-0000-4000-8000-000000000001', '2', 2, 'Obestavěný prostor', 'm3', 5400, 'N', null, null);
