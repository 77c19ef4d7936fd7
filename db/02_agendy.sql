-- Stand-in for SQL Server over PostgreSQL: agenda definitions (what "Otevřít agendu" lists).
set search_path = dbo, public;

-- definice agend: řádek bez cAgenda_id je modul (MODUL), řádky s cAgenda_id jsou jeho agendy (AGENDA);
-- kodAgendy je ID agendy (Guid v seznamu agend, klíč práv), assemblyName + className vytváří agendu
create table cAgenda (
    id uuid primary key default gen_random_uuid(),
    cAgenda_id uuid references cAgenda(id),
    kodAgendy varchar(100) not null unique,
    nazev varchar(200) not null,
    popis varchar(400),
    ICOFile varchar(400),
    assemblyName varchar(200),
    className varchar(400),
    poradi int not null default 0
);

insert into cAgenda (id, cAgenda_id, kodAgendy, nazev, popis, ICOFile, assemblyName, className, poradi) values
    ('6a1f0c3e-0000-4000-8000-000000000001', null, 'EDS', 'EDS', 'Evidenční dotační systém', null, null, null, 1),
    (default, '6a1f0c3e-0000-4000-8000-000000000001', 'EDS_FORMULAR', 'Formulář EDS', 'Formulář projektu EDS', null, 'CYVETO', 'CYVETO.EDS.Akce.AgendaEDS', 0),
    (default, '6a1f0c3e-0000-4000-8000-000000000001', 'EDS_PROJEKTY', 'Projekty', 'Číselník projektů (akcí)', null, 'CYVETO', 'CYVETO.EDS.Akce.AgendaCiselnikProjektu', 1),
    (default, '6a1f0c3e-0000-4000-8000-000000000001', 'EDS_UCASTNICI', 'Účastníci', 'Účastníci projektů', null, 'CYVETO', 'CYVETO.EDS.Akce.AgendaUcastnik', 2),
    (default, '6a1f0c3e-0000-4000-8000-000000000001', 'EDS_PRILOHY', 'Přílohy', 'Přílohy projektů', null, 'CYVETO', 'CYVETO.EDS.Akce.AgendaPriloha', 3),
    (default, '6a1f0c3e-0000-4000-8000-000000000001', 'EDS_RIDICI_DOKUMENTACE', 'Řídicí dokumentace', 'Řídicí dokumentace', null, 'CYVETO', 'CYVETO.EDS.Akce.AgendaRidiciDokumentace', 4),
    ('6a1f0c3e-0000-4000-8000-000000000002', null, 'RD', 'Sestavy', 'Sestavy a datové zdroje', null, null, null, 2),
    (default, '6a1f0c3e-0000-4000-8000-000000000002', 'SESTAVY', 'Sestavy', 'Definice sestav', null, 'CYVETO', 'CYVETO.CYVETOFramework.RDReports.AgendaRDReportDefinition', 1),
    (default, '6a1f0c3e-0000-4000-8000-000000000002', 'RD_DATOVE_ZDROJE', 'Datové zdroje', 'Datové zdroje sestav', null, 'CYVETO', 'CYVETO.CYVETOFramework.RD.AgendaRDDatovyZdroj', 2),
    (default, '6a1f0c3e-0000-4000-8000-000000000002', 'RD_CASOVACE', 'Časovače sestav', 'Časované spouštění sestav', null, 'CYVETO', 'CYVETO.CYVETOFramework.RDReports.AgendaRDTimer', 3);

-- seznam agend jako XML pro AgendyXMLFile_Proxy.SeznamAgend (obsah elementu ROOT): MODUL (Guid, Name, ICOFile)
-- s AGENDA (Guid, Label, Description, AssemblyName, ClassName, ICOFile); práva filtruje klient (IsAccessDeny)
create function dsp_cAgendyXML_select(sessionid uuid default null) returns table (xml text) language sql stable as $$
    select coalesce(string_agg(
        xmlelement(name "MODUL", xmlattributes(m.kodAgendy as "Guid", m.nazev as "Name", m.ICOFile as "ICOFile"),
            (select xmlagg(xmlelement(name "AGENDA", xmlattributes(a.kodAgendy as "Guid", a.nazev as "Label",
                    a.popis as "Description", a.assemblyName as "AssemblyName", a.className as "ClassName", a.ICOFile as "ICOFile"))
                order by a.poradi)
             from cAgenda a where a.cAgenda_id = m.id))::text, '' order by m.poradi), '')
    from cAgenda m where m.cAgenda_id is null
$$;
