-- Stand-in for SQL Server over PostgreSQL: schema dbo and the few T-SQL forms that the code's SQL text uses.
-- Objekty jsou ve schématu dbo (připojení má search_path dbo,public), názvy bez uvozovek (PostgreSQL je
-- ukládá malými písmeny, T-SQL na velikosti písmen nezáleží). Zbytek T-SQL převádí TSqlNaPgSql.
create schema if not exists dbo;
set search_path = dbo, public;

-- typ datetime v CAST(... AS datetime)
create domain dbo.datetime as timestamp;

-- spojování řetězců operátorem +
create operator dbo.+ (leftarg = text, rightarg = text, function = textcat);

-- data v textu podmínek jako na českém SQL Serveru (dateformat dmy): filtr sestavy píše 'dd.MM.yyyy HH:mm:ss'
do $$ begin execute format('alter database %I set datestyle = %L', current_database(), 'ISO, DMY'); end $$;

-- bit sloupce jsou boolean; T-SQL je porovnává s 1/0 (HL.aktivni = 1)
update pg_cast set castcontext = 'i' where castsource = 'integer'::regtype and casttarget = 'boolean'::regtype;

create function dbo.year(d timestamp) returns int language sql immutable as $$ select extract(year from d)::int $$;
create function dbo.month(d timestamp) returns int language sql immutable as $$ select extract(month from d)::int $$;
create function dbo.day(d timestamp) returns int language sql immutable as $$ select extract(day from d)::int $$;

-- DATEDIFF/DATEADD/DATEPART (jednotku dává TSqlNaPgSql do uvozovek): počet hranic jednotky mezi daty
create function dbo.datediff(jednotka text, od timestamp, do_ timestamp) returns int language sql immutable as $$
    select case jednotka
        when 'year' then extract(year from do_)::int - extract(year from od)::int
        when 'month' then (extract(year from do_)::int - extract(year from od)::int) * 12 + extract(month from do_)::int - extract(month from od)::int
        when 'day' then do_::date - od::date
        when 'hour' then floor(extract(epoch from date_trunc('hour', do_) - date_trunc('hour', od)) / 3600)::int
        when 'minute' then floor(extract(epoch from date_trunc('minute', do_) - date_trunc('minute', od)) / 60)::int
        else floor(extract(epoch from do_ - od))::int
    end $$;
create function dbo.dateadd(jednotka text, pocet int, d timestamp) returns timestamp language sql immutable as $$
    select d + (pocet || ' ' || case jednotka when 'dd' then 'day' when 'mm' then 'month' when 'yy' then 'year' else jednotka end)::interval $$;
create function dbo.getdate() returns timestamp language sql stable as $$ select localtimestamp $$;
create function dbo.datepart(jednotka text, d timestamp) returns int language sql immutable as $$
    select date_part(case jednotka when 'dw' then 'dow' when 'weekday' then 'dow' else jednotka end, d)::int $$;

-- platnost záznamu k datu: 1 platí, 0 neplatí
create function dbo.fnc_ValidOdDo(od timestamp, do_ timestamp, datum timestamp) returns int language sql immutable as $$
    select case when (od is null or od <= datum) and (do_ is null or do_ >= datum) then 1 else 0 end $$;
-- platnost jako zkratka: 'P' platný, 'N' neplatný
create function dbo.fnc_ValidPlatnost(od timestamp, do_ timestamp, datum timestamp) returns varchar language sql immutable as $$
    select case when dbo.fnc_ValidOdDo(od, do_, datum) = 1 then 'P' else 'N' end $$;

-- startovací údaje serveru (HlavniTrida.Instance.GetServerInfo): čas serveru
create function dsp_cServerInfo_select() returns table (cas timestamp) language sql stable as $$
    select localtimestamp $$;
