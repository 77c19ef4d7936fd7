-- Stand-in for SQL Server over PostgreSQL: the further public calls of part 001: banks of ISPROFIN, bank accounts, the
-- sector and type classifications (save with their subtree, copy to another system year) and the budget sectors.
set search_path = dbo, public;

-- banky zařazené do ISPROFIN (cBankaISPROFIN: _bankaISPROFIN; cBankaISPROFINSingl)
create table if not exists isp_bankaISPROFIN (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    cBanka_id uuid
);
create or replace view _bankaISPROFIN as select * from isp_bankaISPROFIN;
create table if not exists _bankaISPROFINHistorie (like _eProjektHistorie including all);

-- bankovní účty banky (cBankovniUcet: _eBankovniUcet); banka má nejvýše jeden hlavní účet (cBankovniUcetSingl.UlozBankovniUcet)
create table if not exists isp_eBankovniUcet (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    ucet varchar,
    hlavniUcet boolean,
    poznamka varchar,
    eKodyBanky_id uuid,
    cMena_id uuid,
    platnostOd timestamp,
    platnostDo timestamp
);
create or replace view _eBankovniUcet as select * from isp_eBankovniUcet;
create table if not exists _eBankovniUcetHistorie (like _eProjektHistorie including all);

-- odvětvové a druhové třídění po systémových rocích (cKodyOdvetvoveTrideni: _eKodyOdvetvoveTrideni, cKodyDruhoveTrideni:
-- _eKodyDruhoveTrideni); strom přes e[Kody]_id; prirazeny (jen ke čtení) říká, že kód má některá akce
create table if not exists isp_eKodyOdvetvoveTrideni (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodOdvetvi varchar,
    nazevOdvetvi varchar,
    uroven varchar,
    rok int,
    eKodyOdvetvoveTrideni_id uuid,
    eKodySystemovyRok_id uuid,
    platnostOd timestamp,
    platnostDo timestamp
);
create or replace view _eKodyOdvetvoveTrideni as
    select O.*, exists (select 1 from isp_eProjekt P where P.eKodyOdvetvoveTrideni_id = O.id) as prirazeny
    from isp_eKodyOdvetvoveTrideni O;
create table if not exists _eKodyOdvetvoveTrideniHistorie (like _eProjektHistorie including all);

create table if not exists isp_eKodyDruhoveTrideni (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodPolozky varchar,
    nazevPolozky varchar,
    uroven varchar,
    rok int,
    eKodyDruhoveTrideni_id uuid,
    eKodySystemovyRok_id uuid,
    platnostOd timestamp,
    platnostDo timestamp
);
create or replace view _eKodyDruhoveTrideni as select * from isp_eKodyDruhoveTrideni;
create table if not exists _eKodyDruhoveTrideniHistorie (like _eProjektHistorie including all);

-- kopie třídění ze systémového roku UcRokOld do UcRokNew (cKodyOdvetvoveTrideniSingl.Copy): záznamy cílového roku se
-- nahradí kopiemi zdrojového, nadřízené podle kopií; vrací počet zkopírovaných záznamů
create or replace function dsp__eKodyOdvetvoveTrideni_copy(UcRokOld uuid, UcRokNew uuid) returns int language plpgsql as $$
declare
    pocet int;
begin
    delete from isp_eKodyOdvetvoveTrideni where eKodySystemovyRok_id = UcRokNew;
    with mapa as materialized (
        select O.id as stare, gen_random_uuid() as nove from isp_eKodyOdvetvoveTrideni O where O.eKodySystemovyRok_id = UcRokOld)
    insert into isp_eKodyOdvetvoveTrideni (id, kodOdvetvi, nazevOdvetvi, uroven, rok, eKodyOdvetvoveTrideni_id, eKodySystemovyRok_id, platnostOd, platnostDo)
    select M.nove, O.kodOdvetvi, O.nazevOdvetvi, O.uroven, coalesce((select S.rok from isp_eKodySystemovyRok S where S.id = UcRokNew), O.rok),
        N.nove, UcRokNew, O.platnostOd, O.platnostDo
    from isp_eKodyOdvetvoveTrideni O join mapa M on M.stare = O.id left join mapa N on N.stare = O.eKodyOdvetvoveTrideni_id;
    get diagnostics pocet = row_count;
    return pocet;
end $$;
create or replace function dsp__eKodyDruhoveTrideni_copy(UcRokOld uuid, UcRokNew uuid) returns int language plpgsql as $$
declare
    pocet int;
begin
    delete from isp_eKodyDruhoveTrideni where eKodySystemovyRok_id = UcRokNew;
    with mapa as materialized (
        select D.id as stare, gen_random_uuid() as nove from isp_eKodyDruhoveTrideni D where D.eKodySystemovyRok_id = UcRokOld)
    insert into isp_eKodyDruhoveTrideni (id, kodPolozky, nazevPolozky, uroven, rok, eKodyDruhoveTrideni_id, eKodySystemovyRok_id, platnostOd, platnostDo)
    select M.nove, D.kodPolozky, D.nazevPolozky, D.uroven, coalesce((select S.rok from isp_eKodySystemovyRok S where S.id = UcRokNew), D.rok),
        N.nove, UcRokNew, D.platnostOd, D.platnostDo
    from isp_eKodyDruhoveTrideni D join mapa M on M.stare = D.id left join mapa N on N.stare = D.eKodyDruhoveTrideni_id;
    get diagnostics pocet = row_count;
    return pocet;
end $$;

-- rozpočtová odvětví a jejich paragrafy (cKodOdvetvoveTrideni: cRozOdvetvi, bez prefixu); paragraf má v cRozOdvetvi_id
-- odvětví. Select procedury zná tabulku pod aliasem O (podmínky volajících "O.cRozOdvetvi_id = ...") a přidává
-- nadřízené odvětví (kodNad, popisNad), celý kód a text do stromu
create table if not exists cRozOdvetvi (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kod varchar,
    popis varchar,
    typ varchar,
    platnostOd timestamp,
    platnostDo timestamp,
    cRozOdvetvi_id uuid,
    cUcetniRok_id uuid
);
create table if not exists cRozOdvetviHistorie (like _eProjektHistorie including all);
create or replace view cRozOdvetviSeznam as
    select O.*, N.kod as kodNad, N.popis as popisNad, coalesce(N.kod, '') || O.kod as celyKod, O.kod || ' - ' || O.popis as popisProTree
    from cRozOdvetvi O left join cRozOdvetvi N on N.id = O.cRozOdvetvi_id;
create or replace function dsp_cRozOdvetvi_select(id uuid default null, "where" varchar default null) returns setof cRozOdvetviSeznam
language plpgsql stable as $$
begin
    return query execute 'select O.* from cRozOdvetviSeznam O where ($1 is null or O.id = $1)'
        || coalesce(' and (' || nullif(trim(dsp_cRozOdvetvi_select."where"), '') || ')', '')
        using dsp_cRozOdvetvi_select.id;
end $$;

-- typy rozpočtových opatření po účetních letech a jejich uživatelé (cKodyTypRozOpatreniUzivatel: _eKodyTypRozOpatreniUzivatel);
-- seznam typů (cRTRozpoctoveOpatreniTypAgenda) s prázdným cUcetniRok_id (nulové guid) vrací typy všech let
create table if not exists cRTRozpoctoveOpatreniTyp (
    id uuid primary key default gen_random_uuid(),
    kod varchar,
    nazev varchar,
    cUcetniRok_id uuid
);
create or replace function dsp_cRTRozpoctoveOpatreniTypAgenda_select(cUcetniRok_id uuid default null)
returns table (id uuid, kod varchar, nazev varchar, cUcetniRok_id uuid, rok int) language sql stable as $$
    select T.id, T.kod, T.nazev, T.cUcetniRok_id, R.rok
    from cRTRozpoctoveOpatreniTyp T left join cUcetniRok R on R.id = T.cUcetniRok_id
    where dsp_cRTRozpoctoveOpatreniTypAgenda_select.cUcetniRok_id is null
        or dsp_cRTRozpoctoveOpatreniTypAgenda_select.cUcetniRok_id = '00000000-0000-0000-0000-000000000000'
        or T.cUcetniRok_id = dsp_cRTRozpoctoveOpatreniTypAgenda_select.cUcetniRok_id $$;
create table if not exists isp_eKodyTypRozOpatreniUzivatel (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    cRTRozpoctoveOpatreniTyp_id uuid,
    cUzivatel_id uuid
);
create or replace view _eKodyTypRozOpatreniUzivatel as select * from isp_eKodyTypRozOpatreniUzivatel;
create table if not exists _eKodyTypRozOpatreniUzivatelHistorie (like _eProjektHistorie including all);

-- přenos uživatelů a jejich vazeb do jiné databáze (cUzivatelPrenosSingl.Export: cUzivatelExport, devět výsledků):
-- uživatelé podle podmínky where (tabulka cUzivatel pod aliasem HL), role (kód = název), skupiny, kapitoly, typy
-- rozpočtových opatření (kód a rok) a vazby vybraných uživatelů na ně
create or replace function dsp_cUzivatelExport_select("where" varchar default null)
returns setof cUzivatel language plpgsql stable as $$
begin
    return query execute 'select HL.* from cUzivatel HL' || coalesce(' where ' || nullif(trim(dsp_cUzivatelExport_select."where"), ''), '');
end $$;
create or replace function dsp_cUzivatelExport_select_2() returns table (id uuid, kod varchar) language sql stable as $$
    select R.id, R.nazev from cRole R $$;
create or replace function dsp_cUzivatelExport_select_3() returns table (id uuid, kod varchar) language sql stable as $$
    select S.id, S.kod from cSkupinaUziv S $$;
create or replace function dsp_cUzivatelExport_select_4() returns table (id uuid, kod varchar) language sql stable as $$
    select K.id, K.kod_ka from isp_eKodyKa K $$;
create or replace function dsp_cUzivatelExport_select_5() returns table (id uuid, kod varchar, rok int) language sql stable as $$
    select T.id, T.kod, R.rok from cRTRozpoctoveOpatreniTyp T left join cUcetniRok R on R.id = T.cUcetniRok_id $$;
create or replace function dsp_cUzivatelExport_select_6("where" varchar default null) returns table (cRole_id uuid, cUzivatel_id uuid)
language plpgsql stable as $$
begin
    return query execute 'select V.cRole_id, V.cUzivatel_id from cRoleUzivatel V where V.cUzivatel_id in (select HL.id from cUzivatel HL'
        || coalesce(' where ' || nullif(trim(dsp_cUzivatelExport_select_6."where"), ''), '') || ')';
end $$;
create or replace function dsp_cUzivatelExport_select_7("where" varchar default null) returns table (cSkupinaUziv_id uuid, cUzivatel_id uuid)
language plpgsql stable as $$
begin
    return query execute 'select V.cSkupinaUziv_id, V.cUzivatel_id from cUzivatelSkupina V where V.cUzivatel_id in (select HL.id from cUzivatel HL'
        || coalesce(' where ' || nullif(trim(dsp_cUzivatelExport_select_7."where"), ''), '') || ')';
end $$;
create or replace function dsp_cUzivatelExport_select_8("where" varchar default null) returns table (kodyka_id uuid, cUzivatel_id uuid)
language plpgsql stable as $$
begin
    return query execute 'select V.isp_kodyka_id, V.cUzivatel_id from isp_eKodyKapitolaUzivatel V where V.cUzivatel_id in (select HL.id from cUzivatel HL'
        || coalesce(' where ' || nullif(trim(dsp_cUzivatelExport_select_8."where"), ''), '') || ')';
end $$;
create or replace function dsp_cUzivatelExport_select_9("where" varchar default null) returns table (cRTRozpoctoveOpatreniTyp uuid, cUzivatel_id uuid)
language plpgsql stable as $$
begin
    return query execute 'select V.cRTRozpoctoveOpatreniTyp_id, V.cUzivatel_id from isp_eKodyTypRozOpatreniUzivatel V where V.cUzivatel_id in (select HL.id from cUzivatel HL'
        || coalesce(' where ' || nullif(trim(dsp_cUzivatelExport_select_9."where"), ''), '') || ')';
end $$;
