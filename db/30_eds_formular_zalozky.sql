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
