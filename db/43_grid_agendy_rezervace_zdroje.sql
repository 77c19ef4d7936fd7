-- Stand-in for SQL Server over PostgreSQL: what Řídicí dokumentace, Datové zdroje and Časovače sestav ask for beyond
-- db/33 (their agendas are WPF-bound under Mono, followed through the code).
set search_path = dbo, public;

-- Řídicí dokumentace, záložka "Žádosti o rezervaci" (getisp_eRidiciDokumentaceRezervaceDetailTab: stavLong,
-- rezervaceCisloEkis, rezervaceCisloIissp, chyba, datumOdpoved, datumUkonceni podle eRidiciDokumentace_id) a obchodní
-- objekt cRidiciDokumentaceRezervace (načítá _eRidiciDokumentaceRezervace, ukládá isp_eRidiciDokumentaceRezervace)
alter table isp_eRidiciDokumentaceRezervace add column rezervaceCisloEkis varchar, add column rezervaceCisloIissp varchar,
    add column chyba varchar;
create view _eRidiciDokumentaceRezervace as select * from isp_eRidiciDokumentaceRezervace;
-- název stavu z cNazevZkratky (isp_eRidiciDokumentaceRezervace/stav), kód stavu, když název není
create or replace view _eRidiciDokumentaceRezervaceAgenda as
    select R.*, coalesce(fnc_nazevZkratky('isp_eRidiciDokumentaceRezervace', 'stav', R.stav), R.stav) as stavLong
    from isp_eRidiciDokumentaceRezervace R;
insert into isp_eRidiciDokumentaceRezervace (id, lastVersion, eRidiciDokumentace_id, rezervaceCisloEkis, rezervaceCisloIissp,
    chyba, datumOdpoved, datumUkonceni) values
    ('3a7d5c1e-0000-4000-8000-000000000311', 1, '3a7d5c1e-0000-4000-8000-000000000301', 'EK-2025-0101', 'IS-2025-0042', null,
     '2025-03-03 10:15', null),
    ('3a7d5c1e-0000-4000-8000-000000000312', 1, '3a7d5c1e-0000-4000-8000-000000000301', null, null,
     'Rezervace nebyla v EKIS přijata.', '2025-03-10 08:40', '2025-03-10 08:41');

-- Datové zdroje (AgendaRDDatovyZdroj, seznam cRDDatovyZdrojAgenda, záložka Sloupce cRDDatovyZdrojSloupecUzivatelAll
-- podle cRDDatovyZdroj_id): dva zdroje nad pohledy seznamů projektů a účastníků se sloupci
insert into cRDDatovyZdroj (id, cModul_id, nazev, popis, interniNazev, zakladni, dispozice, cUzivatel_id) values
    ('3a7d5c1e-0000-4000-8000-000000000701', '5b3c2d7e-0000-4000-8000-000000000002', 'Projekty EDS', 'Projekty s kapitolou a typem',
     '_eProjektAgendaCiselnikProjektu', true, 'S', (select id from cUzivatel where login = 'admin')),
    ('3a7d5c1e-0000-4000-8000-000000000702', '5b3c2d7e-0000-4000-8000-000000000002', 'Účastníci projektů', 'Účastníci s právní formou',
     '_eProjektUcastnikAgenda', false, 'P', (select id from cUzivatel where login = 'admin'));
insert into cRDDatovyZdrojSloupec (id, cRDDatovyZdroj_id, nazevSql, alias, nadpis, popis, poradi, datovyTyp) values
    ('3a7d5c1e-0000-4000-8000-000000000711', '3a7d5c1e-0000-4000-8000-000000000701', 'cisloEDS', null, 'Číslo EDS', 'Číslo projektu v EDS', 1, 'string'),
    ('3a7d5c1e-0000-4000-8000-000000000712', '3a7d5c1e-0000-4000-8000-000000000701', 'nazev', 'nazevProjektu', 'Název', 'Název projektu', 2, 'string'),
    ('3a7d5c1e-0000-4000-8000-000000000713', '3a7d5c1e-0000-4000-8000-000000000702', 'obchodniJmeno', null, 'Obchodní jméno', 'Jméno účastníka', 1, 'string');
insert into cRDDatovyZdrojSloupecUzivatel (cRDDatovyZdroj_id, cRDDatovyZdrojSloupec_id, poradi) values
    ('3a7d5c1e-0000-4000-8000-000000000701', '3a7d5c1e-0000-4000-8000-000000000711', 1),
    ('3a7d5c1e-0000-4000-8000-000000000701', '3a7d5c1e-0000-4000-8000-000000000712', 2),
    ('3a7d5c1e-0000-4000-8000-000000000702', '3a7d5c1e-0000-4000-8000-000000000713', 1);
-- historie změn žádosti o rezervaci (ukládání cRidiciDokumentaceRezervace: _eRidiciDokumentaceRezervaceHistoryMDA)
create table _eRidiciDokumentaceRezervaceHistorie (like _eProjektHistorie including all);
