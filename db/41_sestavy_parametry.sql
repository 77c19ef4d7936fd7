-- Stand-in for SQL Server over PostgreSQL: parameters (filter items) of the catalogue reports and the data the reports
-- ask for (014 cDefiniceSestavySingl_Proxy fills DefiniceSestavy.SloupeckySestavy for frmFilter; frmReports loads
-- the data of the report's procedure idProc with the filter's where).
set search_path = dbo, public;

-- polozky filtru sestavy katalogu: sloupec dat (jmenoVDatabazi), popis, trida prvku (prazdna = textove pole filtru)
create table cSestavySeznamSloupce (
    id uuid primary key default gen_random_uuid(),
    cSestavySeznam_id uuid not null references cSestavySeznam(id),
    jmenoVDatabazi varchar(100) not null,
    uzivatelskeJmeno varchar(200) not null,
    className varchar(400),
    povinne boolean not null default false,
    doAdditionalParams boolean not null default false,
    dalsiWhere varchar(400),
    poradi int not null default 0
);

insert into cSestavySeznamSloupce (cSestavySeznam_id, jmenoVDatabazi, uzivatelskeJmeno, povinne, poradi) values
    ('5e57a0c0-0000-4000-8000-000000000002', 'rok', 'Rok', true, 1),
    ('5e57a0c0-0000-4000-8000-000000000003', 'obec', 'Obec', false, 1);

-- data sestav katalogu (idProc)
create view cSestavaSeznamProjektu as
    select p.id, p.cisloEDS, p.nazev, p.rok, p.obec, p.stav
    from isp_eProjekt p;

create view cSestavaUcastnici as
    select u.id, u.obchodniJmeno, u.iC, u.obec, p.cisloEDS, p.nazev as nazevProjektu
    from isp_eProjektUcastnik u
    left join isp_eProjekt p on p.id = u.eProjekt_id;
