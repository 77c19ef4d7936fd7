-- Stand-in for SQL Server over PostgreSQL: the report catalogue (014 AgendaSestavy with SestavyMenu, frmUserPrint,
-- frmRDVyberSestavu; 013 cSestavySeznam, cRDSestavySeznam; 003 cTisk; the report definition read by frmReports).
set search_path = dbo, public;

-- katalog sestav: seskupení (bez kodSestava) a sestavy (kodSestava, pathRpt, idProc = procedura s daty sestavy);
-- kod = kód modulu + kodSestava (cTisk); userDefined = uživatelská sestava (frmUserPrint), userRdlc = položka navrháře sestav
create table cSestavySeznam (
    id uuid primary key default gen_random_uuid(),
    idParent uuid references cSestavySeznam(id),
    text varchar(200) not null,
    kod varchar(50),
    kodSestava varchar(50),
    pathRpt varchar(400),
    idProc varchar(200),
    portrait boolean not null default true,
    userDefined boolean not null default false,
    userRdlc boolean not null default false,
    poradi int not null default 0
);

-- katalog navrháře sestav: seskupení (typ 'S') a definice sestavy (typ 'R'), pod položkou katalogu cSestavySeznam_id
-- a pod nadřízenou položkou idParent (prázdná = přímo pod položkou katalogu)
create table cRDSestavySeznam (
    id uuid primary key default gen_random_uuid(),
    idParent uuid references cRDSestavySeznam(id),
    cSestavySeznam_id uuid not null references cSestavySeznam(id),
    nazev varchar(200) not null,
    typ varchar(1) not null check (typ in ('S', 'R')),
    cRDReportDefinition_id uuid references cRDReportDefinition(id)
);

-- strom katalogu (AgendaSestavy): položky katalogu a pod nimi položky navrháře sestav; cSestavySeznam_id je položka
-- katalogu, pod kterou nová položka navrháře přijde (u položky katalogu ona sama)
create view cSestavySeznamStrom as
    select s.id, s.idParent, s.text, s.kod, s.kodSestava, s.pathRpt, s.idProc, s.portrait, s.userDefined, s.userRdlc,
           s.id as cSestavySeznam_id, null::uuid as cRDReportDefinition_id, s.poradi
    from cSestavySeznam s
    union all
    select r.id, coalesce(r.idParent, r.cSestavySeznam_id), r.nazev, null, null, null, null, true, false, true,
           r.cSestavySeznam_id, r.cRDReportDefinition_id, 0
    from cRDSestavySeznam r;

-- čtení katalogu (seznam stromu, ClientLoad položky podle id); zápisy jdou do tabulky cSestavySeznam
create function dsp_cSestavySeznam_select(id uuid default null) returns setof cSestavySeznamStrom language sql stable as $$
    select * from cSestavySeznamStrom t
    where dsp_cSestavySeznam_select.id is null or t.id = dsp_cSestavySeznam_select.id
    order by t.poradi, t.text
$$;

-- sestavy katalogu pro tisk z agend (definice sestavy podle id nebo procedury s daty)
create view cSestavySeznamAgenda as
    select s.id, s.idParent, s.text, s.kod, s.kodSestava, s.pathRpt, s.idProc, s.portrait, s.userDefined, s.userRdlc
    from cSestavySeznam s
    where s.kodSestava is not null;

insert into cSestavySeznam (id, idParent, text, kod, kodSestava, pathRpt, idProc, portrait, userRdlc, poradi) values
    ('5e57a0c0-0000-4000-8000-000000000001', null, 'Sestavy EDS', null, null, null, null, true, false, 1),
    ('5e57a0c0-0000-4000-8000-000000000002', '5e57a0c0-0000-4000-8000-000000000001', 'Seznam projektů', 'EDS01', '01', 'Sestavy\EDS\SeznamProjektu.rdlc', 'cSestavaSeznamProjektu', false, false, 1),
    ('5e57a0c0-0000-4000-8000-000000000003', '5e57a0c0-0000-4000-8000-000000000001', 'Účastníci projektů', 'EDS02', '02', 'Sestavy\EDS\Ucastnici.rdlc', 'cSestavaUcastnici', true, false, 2),
    ('5e57a0c0-0000-4000-8000-000000000004', null, 'Návrhář sestav', null, null, null, null, true, true, 2);

insert into cRDReportDefinition (id, jmeno, nadpis, naVysku, dispozice) values
    ('5e57a0c0-0000-4000-8000-0000000000d1', 'Projekty podle roku', 'Projekty podle roku', true, 'S');

insert into cRDSestavySeznam (id, idParent, cSestavySeznam_id, nazev, typ, cRDReportDefinition_id) values
    ('5e57a0c0-0000-4000-8000-0000000000a1', null, '5e57a0c0-0000-4000-8000-000000000004', 'Moje sestavy', 'S', null),
    ('5e57a0c0-0000-4000-8000-0000000000a2', '5e57a0c0-0000-4000-8000-0000000000a1', '5e57a0c0-0000-4000-8000-000000000004', 'Projekty podle roku', 'R', '5e57a0c0-0000-4000-8000-0000000000d1');

-- agenda katalogu sestav v modulu Sestavy
insert into cAgenda (cAgenda_id, kodAgendy, nazev, popis, ICOFile, assemblyName, className, poradi) values
    ('6a1f0c3e-0000-4000-8000-000000000002', 'SESTAVY_KATALOG', 'Katalog sestav', 'Katalog sestav: výběr, parametry a náhled sestavy', null, 'CYVETO', 'CYVETO.Sestavy.AgendaSestavy', 4);
