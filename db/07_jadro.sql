-- Stand-in for SQL Server over PostgreSQL: framework core tables (organisation parameters, concurrent-edit guard).
set search_path = dbo, public;

-- parametry organizace (cParametr): id = organizace + modul + '_' + název, např. 'OORO_PKCDCR'
create table cParametr (
    id varchar(100) primary key,
    hodnota varchar(4000),
    popis varchar(400)
);
insert into cParametr (id, hodnota, popis) values
    ('OORO_PKCDCR', 'false', 'Číselník rozpočtových záznamů nabízí i podřízená střediska'),
    ('OOOF_UserDefinedReports', 'false', 'Uživatelské sestavy v menu tisku'),
    ('OOGC_PouzivatWF', 'false', 'Používat workflow'),
    ('OOSO_SchvalitObjednavku', 'false', 'Schvalovat objednávku'),
    ('OOSO_SchvalitObjednavkuWF', 'false', 'Schvalovat objednávku přes workflow'),
    ('OOSO_SchvalitZadankuWF', 'false', 'Schvalovat žádanku přes workflow');

-- modul parametrů workflow (UserFunctionSingl.LoadParameters/SaveParameters se skupinou "WF": odesílatel notifikací)
insert into cModul (kodModulu, popis) values ('WF', 'Workflow');

-- kontrola souběhu (cServerSoubehSingl_Proxy): kdo má otevřený který záznam, v jaké relaci a od kdy
create table cServerSoubeh (
    id uuid primary key,
    idZaznamu varchar(400) not null,
    login varchar(100),
    relace uuid not null,
    cas timestamp not null default localtimestamp
);
create index ix_cServerSoubeh_idZaznamu on cServerSoubeh (idZaznamu);

-- dočasné hodnoty relace (cTempTabulka): vybrané klíče, na které se podmínky odkazují poddotazem
create table cTemp (
    SessionID uuid not null,
    IDselected uuid,
    IDselectedString varchar(256),
    znacka varchar(100)
);
create index ix_cTemp_SessionID on cTemp (SessionID);

-- text proti uuid jako na SQL Serveru (text se převede na uniqueidentifier): podmínka výběru uloženého v cTemp
-- (ObecnyMultiselectWhereTempTabulka) porovnává cast(sloupec as varchar(256)) in (select IDselected ...)
create function dbo.text_rovno_uuid(t text, u uuid) returns boolean language sql immutable as $$ select t::uuid = u $$;
create operator dbo.= (leftarg = text, rightarg = uuid, function = dbo.text_rovno_uuid);

-- smazání všech hodnot relace (cTempTabulka.ServerDelete)
create function dsp_cTempSession_delete(sessionid uuid) returns void language sql as $$
    delete from cTemp t where t.SessionID = dsp_cTempSession_delete.sessionid;
$$;

-- parametry spuštění (cParametrSpusteni): ID přijde v parametrech spuštění, určuje agendu k otevření
create table cParametrSpusteni (
    id uuid primary key,
    AgendaGUID uuid
);

-- ukázky formátu data a čísla na serveru (MainMdiContainer: 31.12.2003, 7.1.2003 a 92,5 jako text serveru)
create function dsp_ZjistiNastaveniDatumuACisla_select(sessionid uuid default null)
returns table (datum varchar, datum2 varchar, cislo varchar) language sql stable as $$
    select (date '2003-12-31')::text::varchar, (date '2003-01-07')::text::varchar, (92.5)::numeric::text::varchar;
$$;
