-- Stand-in for SQL Server over PostgreSQL: the objects that the EDS project form (004 frmEDS) and its business calls
-- (002 cProjektSingle, cProjekt) read and write besides 19_eds_formular.sql.
set search_path = dbo, public;

-- parametry projektu (cParametr: _eParametr, záložka Parametry; sloupce podle cParametr); hashbyteCol se jen čte
create table isp_eParametr (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eProjekt_id uuid, poradoveCislo int, cislo varchar, parametr varchar, jednotka varchar, hodnota numeric(19,4),
    zavaznost varchar, minHodnota numeric(19,4), maxHodnota numeric(19,4), hashbyteCol varchar
);
create view _eParametr as select * from isp_eParametr;

-- poznámky projektu (cPoznamka: _ePoznamka, záložka Poznámky; sloupce podle cPoznamka); hashbyteCol se jen čte
create table isp_ePoznamka (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eProjekt_id uuid, poradoveCislo int, poznamka varchar, hashbyteCol varchar
);
create view _ePoznamka as select * from isp_ePoznamka;

-- typy projektu (cKodyTypuProjektu: _eKodyTypuProjektu; cProjekt.ServerSave načte typ nového nebo změněného projektu)
create view _eKodyTypuProjektu as select * from isp_eKodyTypuProjektu;

-- systémové řádky harmonogramu podle typu projektu a akce (cProjekt.pripravSystemoveHarmonogramy:
-- _eKodyHarmonogramTypProjektu s filtrem isp_eKodyTypuProjektu_id a akce, čte isp_eKodyHarmonogram_id)
create table isp_eKodyHarmonogramTypProjektu (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    isp_eKodyTypuProjektu_id uuid, isp_eKodyHarmonogram_id uuid, akce varchar
);
create view _eKodyHarmonogramTypProjektu as select * from isp_eKodyHarmonogramTypProjektu;
-- řádek harmonogramu (cKodyHarmonogram: _eKodyHarmonogram) a systémové řádky, které dostane nový projekt typu E0 (akce Z)
create view _eKodyHarmonogram as select * from isp_eKodyHarmonogram;
insert into isp_eKodyHarmonogram (id, kodRadku, popisRadku, opakovatelny, systemovy) values
    ('7c2e1d4f-0000-4000-8000-000000000701', 'S1', 'Založení záměru projektu', false, true),
    ('7c2e1d4f-0000-4000-8000-000000000702', 'S2', 'Předložení záměru ke schválení', false, true);
insert into isp_eKodyHarmonogramTypProjektu (isp_eKodyTypuProjektu_id, isp_eKodyHarmonogram_id, akce) values
    ('7c2e1d4f-0000-4000-8000-000000000601', '7c2e1d4f-0000-4000-8000-000000000701', 'Z'),
    ('7c2e1d4f-0000-4000-8000-000000000601', '7c2e1d4f-0000-4000-8000-000000000702', 'Z');

-- kódy řádků bilance (cKodyRadku: _eKodyRadku; sloupce podle cKodyRadku): záložky Investiční a Neinvestiční bilance
-- vybírají kód řádku z CiselnikKodyRadku (_eKodyRadkuCiselnikDD; investiční kódy začínají 6, neinvestiční 5, jako v
-- cBilanceGridSingle), strom CiselnikKodyRadkuTree (_eKodyRadkuDD) se skládá přes rodiče eKodyRadku_id a text proStrom
create table isp_eKodyRadku (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodRadku varchar, popis varchar, charakter varchar, sr varchar, typRadku varchar, zobrazovat varchar, rezerva varchar,
    kodFormulare varchar, eKodyRadku_id uuid, platnostOd timestamp, platnostDo timestamp
);
create view _eKodyRadku as select * from isp_eKodyRadku;
create view _eKodyRadkuCiselnikDD as select * from isp_eKodyRadku;
create view _eKodyRadkuDD as
    select R.*, R.kodRadku || ' - ' || R.popis as proStrom, case when R.eKodyRadku_id is null then 0 else 1 end as ikona,
        true as vybratelny
    from isp_eKodyRadku R;
insert into isp_eKodyRadku (id, kodRadku, popis, charakter, sr, typRadku, zobrazovat) values
    ('7c2e1d4f-0000-4000-8000-000000000701', '6100', 'Stavební část', 'V', 'A', 'I', 'A'),
    ('7c2e1d4f-0000-4000-8000-000000000702', '6200', 'Technologická část', 'V', 'A', 'I', 'A'),
    ('7c2e1d4f-0000-4000-8000-000000000703', '5000', 'Neinvestiční výdaje', 'V', 'A', 'N', 'A');

-- název organizace do hlavičky sestav (frmReports.setFormulaFields, usrReportRdlc: cOrganizaceToPrint podle id střediska
-- přihlášeného uživatele, sloupec uplnyNazevUtvaru): organizací je středisko uživatele
create view cOrganizaceToPrint as select S.id, S.cislo, S.nazev as uplnyNazevUtvaru from cStredisko S;

-- projekt (cProjekt: _eProjekt) čte i sloupce, které se jen vybírají (OnlySelectColumns): unqCisloEDS (číslo EDS, bez
-- něj id, pro jedinečnost), hashIISSP a hashbyteCol (otisk řádku); bez nich formulář uložený projekt nenačte
create or replace view _eProjekt as
    select P.*, coalesce(P.cisloEDS, P.id::text) as unqCisloEDS, null::int as hashIISSP, md5(P::text) as hashbyteCol
    from isp_eProjekt P;

-- řádky záložek projektu patří projektu: jeho tvrdé smazání (cProjekt.ServerHardDelete, i před novým uložením
-- v cProjektSingle.UlozDataZWebu) je smaže s ním, roky bilance s bilancí
alter table isp_eHarmonogram add foreign key (eProjekt_id) references isp_eProjekt (id) on delete cascade;
alter table isp_eCil add foreign key (eProjekt_id) references isp_eProjekt (id) on delete cascade;
alter table isp_eIndikator add foreign key (eProjekt_id) references isp_eProjekt (id) on delete cascade;
alter table isp_eParametr add foreign key (eProjekt_id) references isp_eProjekt (id) on delete cascade;
alter table isp_ePoznamka add foreign key (eProjekt_id) references isp_eProjekt (id) on delete cascade;
alter table isp_eBilance add foreign key (eProjekt_id) references isp_eProjekt (id) on delete cascade;
alter table isp_eBilanceRoky add foreign key (eBilance_id) references isp_eBilance (id) on delete cascade;
