-- Stand-in for SQL Server over PostgreSQL: documents of part 009's DMS screens (document tree of a record, client parameters, fulltext marks).
set search_path = dbo, public;

-- typ: název EloDocumentType; cDokumentDMS_id: hlavní dokument doplňujícího dokumentu; cas: vložení dokumentu
alter table cDokumentDMS add column typ varchar(40);
alter table cDokumentDMS add column cDokumentDMS_id uuid references cDokumentDMS(id);
alter table cDokumentDMS add column cas timestamp default localtimestamp;

-- řádky stromu dokumentů; imgIndex vybírá ikonu (0 nic, 1 podpis, 2 podpis s razítkem, 9 výstupní formát)
create view cDokumentDMS_GridRadek as
    select d.id, d.cDokumentDMS_id, d.jmeno, d.typ, d.cas, d.dmsID, coalesce(d.elektronickyPodpis, false) as elektronickyPodpis,
        coalesce(d.casoveRazitko, false) as casoveRazitko, d.datumObdrzeniCasovehoRazitka, coalesce(d.vystupniFormat, false) as vystupniFormat,
        d.deleted, case when d.casoveRazitko then 2 when d.elektronickyPodpis then 1 when d.vystupniFormat then 9 else 0 end as imgIndex
    from cDokumentDMS d;

-- strom dokumentů: hlavní dokument id a jeho doplňující dokumenty; bez id všechny dokumenty (agenda dokumentů ze seznamu agend)
create function dsp_cDokumentDMS_Grid_select(id uuid default null) returns setof cDokumentDMS_GridRadek language sql stable as $$
    select * from cDokumentDMS_GridRadek g
    where dsp_cDokumentDMS_Grid_select.id is null or g.id = dsp_cDokumentDMS_Grid_select.id
        or g.cDokumentDMS_id = dsp_cDokumentDMS_Grid_select.id;
$$;

-- strom dokumentů záznamu id tabulky objectName (přes její sloupec cDokumentDMS_id)
create function dsp_cDokumentyProvazane_select(id uuid default null, objectName varchar default null)
returns setof cDokumentDMS_GridRadek language plpgsql stable as $$
declare
    hlavni uuid;
begin
    execute format('select cDokumentDMS_id from %I where id = $1', lower(objectName)) into hlavni using dsp_cDokumentyProvazane_select.id;
    if hlavni is not null then
        return query select * from dsp_cDokumentDMS_Grid_select(hlavni);
    end if;
end;
$$;

-- smazání hodnot relace s jednou značkou (výsledky fulltextového hledání v archivu ELO)
create function dsp_cTempZnacka_delete(sessionid uuid, znacka varchar) returns void language sql as $$
    delete from cTemp t where t.SessionID = dsp_cTempZnacka_delete.sessionid and t.znacka = dsp_cTempZnacka_delete.znacka;
$$;

-- parametry klientských stanic: modely ovladačů PostScriptové tiskárny podle verze Windows (jediný záznam)
create table cParamClient (
    id uuid primary key default gen_random_uuid(),
    windows2000PS varchar(200),
    winXPPS varchar(200),
    win7PS varchar(200)
);
insert into cParamClient (windows2000PS, winXPPS, win7PS) values (null, null, null);

-- metadata dokumentů DMS
create table cDMSDokumentMetadata (
    id uuid primary key default gen_random_uuid(),
    cDokumentDMS_id uuid references cDokumentDMS(id)
);
