-- Stand-in for SQL Server over PostgreSQL: columns and tables that the report data-source and report-definition screens read (part 009, 013).
set search_path = dbo, public;

-- skupina uživatelů: popis a platnost (formulář frmSkupinaUziv)
alter table cSkupinaUziv add column if not exists popis varchar(400);
alter table cSkupinaUziv add column if not exists platnostOd timestamp;
alter table cSkupinaUziv add column if not exists platnostDo timestamp;

-- styly definic sestav (agenda AgendaRDReportDefinitionStyle)
create table if not exists cRDReportDefinitionStyle (
    id uuid primary key default gen_random_uuid(),
    popis varchar(400)
);
