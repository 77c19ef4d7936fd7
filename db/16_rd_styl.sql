-- Stand-in for SQL Server over PostgreSQL: formatting of report sections by report style (RDUtils.ApplyStyleToGeneralReportRdlc, parts 008, 009).
set search_path = dbo, public;

-- vzhled oddilu sestavy podle stylu; sekce = vlastnost GeneralReportRdlc.Sections (PageHeader, TableHeader,
-- TableDetail, TableFooter, PageFooter); font, barvy a ohraniceni v zapisu prvku formularove sestavy, null = beze zmeny
create table cRDReportDefinitionStyleSekce (
    id uuid primary key default gen_random_uuid(),
    cRDReportDefinitionStyle_id uuid not null references cRDReportDefinitionStyle(id),
    sekce varchar(50),
    font varchar(200),
    barvaTextu varchar(20),
    barvaPozadi varchar(20),
    ohraniceni varchar(50)
);

-- vychozi styl: tucne zahlavi, sede zahlavi tabulky s carou dole
with styl as (insert into cRDReportDefinitionStyle (popis) values ('Základní') returning id)
insert into cRDReportDefinitionStyleSekce (cRDReportDefinitionStyle_id, sekce, font, barvaTextu, barvaPozadi, ohraniceni)
select styl.id, s.sekce, s.font, s.barvaTextu, s.barvaPozadi, s.ohraniceni from styl, (values
    ('PageHeader', 'Arial|12|1|0', '-16777216', null, null),
    ('TableHeader', 'Arial|8|1|0', '-16777216', '-2894893', '-16777216|Solid|1|0|0|0|1'),
    ('TableDetail', 'Arial|8|0|0', '-16777216', null, null),
    ('TableFooter', 'Arial|8|1|0', '-16777216', null, '-16777216|Solid|1|0|0|1|0'),
    ('PageFooter', 'Arial|7|0|1', '-8355712', null, null)
) as s(sekce, font, barvaTextu, barvaPozadi, ohraniceni);
