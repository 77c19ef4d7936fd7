-- Stand-in for SQL Server over PostgreSQL: cash-desk and store logins of part 009 (AktualniPristup, PKAktualniPristup,
-- Prihlaseni_UsSklad, VsAktualniPristup) with their periods, documents, cards and access rows.
set search_path = dbo, public;

-- druhý uživatel (pokladni / heslo pokladni): má přístup k pokladně bez založeného období
insert into cUzivatel (id, login, heslo, cOrganizacniStruktura_id, osobniCislo)
    values ('5b3c2d7e-0000-4000-8000-000000003501', 'pokladni', encode(sha256(convert_to('pokladni', 'UTF8')), 'base64'),
        '5b3c2d7e-0000-4000-8000-000000000201', '35');
insert into cUzivatelPravo (cUzivatel_id, pravo, pristup) values ('5b3c2d7e-0000-4000-8000-000000003501', '*', 3);

-- středisko přihlášení k pokladně (RegistrZamestnancu.cStredisko) čte i adresu střediska
alter table cStredisko add column if not exists cAdresa_id uuid;

-- domácí měna (Enviroment.GetCDomaciMena_id: HL.[domaci] = 1): pokladna v ní ukazuje zůstatky bez kódu měny
alter table cMena add column if not exists domaci int not null default 0;
update cMena set domaci = 1 where kod = 'CZK';

-- parametry pokladny: stav zpracování hlavního pokladníka (jen u něj běží automatický přenos do účetnictví)
-- a interval přenosu do účetnictví ve dnech
insert into cParametr (id, hodnota, popis) values
    ('OOPO_MaxValueHlavni', '3', 'Stav zpracování hlavního pokladníka'),
    ('OOPO_IntervalPrenosuDoPU', '7', 'Interval přenosu pokladny do účetnictví (dny)'),
    ('OOPK_MaxValueHlavni', '3', 'Stav zpracování hlavního pokladníka (PK pokladna)');

-- stavy zpracování (úroveň pokladníka) a druhy pokladních dokladů (typDruhu P příjem, V výdej)
create table cStavZpracovani (
    id uuid primary key default gen_random_uuid(),
    stav int,
    nazevStavu varchar(200)
);

create table cDruhPoDokladu (
    id uuid primary key default gen_random_uuid(),
    kodDruhu varchar(20),
    popisDruhu varchar(200),
    typDruhu varchar(1)
);

-- přístup uživatele k pokladně: ve stavu zpracování a pro druh dokladu
create table cPokladnaPristup (
    id uuid primary key default gen_random_uuid(),
    cUzivatel_id uuid,
    cPokladna_id uuid,
    cStavZpracovani_id uuid,
    cDruhPoDokladu_id uuid
);

-- druhy dokladů, ke kterým má uživatel přístup v pokladně a stavu (frmPrihlaseniKPokladne: PR.cPokladna_id ...)
create view cPokladnaPristupy as
    select p.*, d.kodDruhu, d.popisDruhu, d.typDruhu
    from cPokladnaPristup p join cDruhPoDokladu d on d.id = p.cDruhPoDokladu_id;

-- pokladny, ke kterým má uživatel přístup, jednou za pokladnu a stav (seznam v přihlášení k pokladně)
create view cPokladnaPristupyDistinct as
    select distinct p.cPokladna_id as PR$cPokladna_id, p.cUzivatel_id, p.cStavZpracovani_id,
        k.kodPokladny, k.popisPokladny, s.stav, s.nazevStavu
    from cPokladnaPristup p join cPokladna k on k.id = p.cPokladna_id join cStavZpracovani s on s.id = p.cStavZpracovani_id;

-- období pokladny (RRMM): otevřené je současné, uzávěrka ho uzavře a založí další
alter table cPoObdobi add column uzavreno boolean not null default false;

-- pokladní doklady; zaúčtovaný (přenesený do účetnictví) má cUcDoklad_id
create table cPoDoklad (
    id uuid primary key default gen_random_uuid(),
    cPokladna_id uuid,
    cPoObdobi_id uuid,
    cDruhPoDokladu_id uuid,
    cUzivatel_id uuid,
    cPoDoklad_storno_id uuid,
    cisloDokladu varchar(50),
    cisloPoDokladu varchar(50),
    datumVystaveni timestamp,
    datumKnihovani timestamp,
    ucelPlatby varchar(400),
    castkaCelkem numeric(19,2),
    castkaCelkemCM numeric(19,2),
    tisk_prilohy varchar(400),
    tisk_cZamestnanec_id uuid,
    tisk_jmenoPrijmeni varchar(200),
    tisk_nazevFirmy varchar(200),
    tisk_ICO varchar(12),
    tisk_DIC varchar(14),
    cUcDoklad_id uuid
);

-- přenosy pokladny do účetnictví: kdy, za které středisko a s jakými chybami
create table cPokladnaPrenosDoPU (
    id uuid primary key default gen_random_uuid(),
    cPokladna_id uuid,
    cStredisko_id uuid,
    cas timestamp not null default localtimestamp,
    vypisChyb text
);

insert into cStavZpracovani (id, stav, nazevStavu) values
    ('5b3c2d7e-0000-4000-8000-000000003511', 1, 'Pokladník'),
    ('5b3c2d7e-0000-4000-8000-000000003513', 3, 'Hlavní pokladník');
insert into cDruhPoDokladu (id, kodDruhu, popisDruhu, typDruhu) values
    ('5b3c2d7e-0000-4000-8000-000000003521', 'PPD', 'Příjmový pokladní doklad', 'P'),
    ('5b3c2d7e-0000-4000-8000-000000003522', 'VPD', 'Výdajový pokladní doklad', 'V');
insert into cPokladna (id, kodPokladny, popisPokladny, typPokladny, cMena_id, cStredisko_id, nazevOrganizace, automatickyZauctovat, ptatSePoLimitu) values
    ('5b3c2d7e-0000-4000-8000-000000003531', 'P01', 'Pokladna ústředí', 'H', '7c2e1d4f-0000-4000-8000-000000000101', '5b3c2d7e-0000-4000-8000-000000000101', 'Ministerstvo', false, true),
    ('5b3c2d7e-0000-4000-8000-000000003532', 'P02', 'Pokladna pobočky', 'V', '7c2e1d4f-0000-4000-8000-000000000101', '5b3c2d7e-0000-4000-8000-000000000101', 'Ministerstvo', false, true);
insert into cPoObdobi (id, cPokladna_id, obdobi) values
    ('5b3c2d7e-0000-4000-8000-000000003541', '5b3c2d7e-0000-4000-8000-000000003531', to_char(localtimestamp, 'YYMM'));
insert into cPokladnaPristup (cUzivatel_id, cPokladna_id, cStavZpracovani_id, cDruhPoDokladu_id) values
    ('5b3c2d7e-0000-4000-8000-000000000401', '5b3c2d7e-0000-4000-8000-000000003531', '5b3c2d7e-0000-4000-8000-000000003511', '5b3c2d7e-0000-4000-8000-000000003521'),
    ('5b3c2d7e-0000-4000-8000-000000000401', '5b3c2d7e-0000-4000-8000-000000003531', '5b3c2d7e-0000-4000-8000-000000003511', '5b3c2d7e-0000-4000-8000-000000003522'),
    ('5b3c2d7e-0000-4000-8000-000000003501', '5b3c2d7e-0000-4000-8000-000000003532', '5b3c2d7e-0000-4000-8000-000000003511', '5b3c2d7e-0000-4000-8000-000000003521');
insert into cPoDoklad (cPokladna_id, cPoObdobi_id, cDruhPoDokladu_id, cisloDokladu, datumVystaveni, datumKnihovani, ucelPlatby, castkaCelkem, castkaCelkemCM) values
    ('5b3c2d7e-0000-4000-8000-000000003531', '5b3c2d7e-0000-4000-8000-000000003541', '5b3c2d7e-0000-4000-8000-000000003521', 'PPD001', localtimestamp, localtimestamp, 'Vklad do pokladny', 5000, 5000),
    ('5b3c2d7e-0000-4000-8000-000000003531', '5b3c2d7e-0000-4000-8000-000000003541', '5b3c2d7e-0000-4000-8000-000000003522', 'VPD001', localtimestamp, null, 'Nákup kancelářských potřeb', 1200, 1200);

-- PK pokladna: stavy, druhy dokladů, přístupy, období a doklady (jako u pokladny)
create table cPKStavZpracovani (
    id uuid primary key default gen_random_uuid(),
    stav int,
    nazevStavu varchar(200)
);

create table cPKDokladDruh (
    id uuid primary key default gen_random_uuid(),
    kodDruhu varchar(20),
    popisDruhu varchar(200),
    typDruhu varchar(1)
);

create table cPKPokladnaPristup (
    id uuid primary key default gen_random_uuid(),
    cUzivatel_id uuid,
    cPKPokladna_id uuid,
    cPKStavZpracovani_id uuid,
    cPKDokladDruh_id uuid
);

create view cPKPokladnaPristupyAgenda as
    select p.*, d.kodDruhu, d.popisDruhu, d.typDruhu
    from cPKPokladnaPristup p join cPKDokladDruh d on d.id = p.cPKDokladDruh_id;

create view cPKPokladnaPristupyDistinct as
    select distinct p.cPKPokladna_id, p.cUzivatel_id, p.cPKStavZpracovani_id,
        k.kodPokladny, k.popisPokladny, s.stav, s.nazevStavu
    from cPKPokladnaPristup p join cPKPokladna k on k.id = p.cPKPokladna_id join cPKStavZpracovani s on s.id = p.cPKStavZpracovani_id;

create table cPKObdobi (
    id uuid primary key default gen_random_uuid(),
    cPKPokladna_id uuid,
    obdobi varchar(4),
    uzavreno boolean not null default false
);

create table cPKDoklad (
    id uuid primary key default gen_random_uuid(),
    cPKPokladna_id uuid,
    cPKObdobi_id uuid,
    cPKDokladDruh_id uuid,
    cisloDokladu varchar(50),
    datumKnihovani timestamp,
    castka numeric(19,2),
    castkaCM numeric(19,2)
);

-- operace PK pokladny a jejich druhy dokladů (UtilityPKPokladna.UlozG2GPKOperacePKDokladDruh)
create table cPKOperacePKDokladDruh (
    id uuid primary key default gen_random_uuid(),
    cPKOperace_id uuid,
    cPKDokladDruh_id uuid
);

insert into cPKStavZpracovani (id, stav, nazevStavu) values ('5b3c2d7e-0000-4000-8000-000000003551', 1, 'Pokladník');
insert into cPKDokladDruh (id, kodDruhu, popisDruhu, typDruhu) values
    ('5b3c2d7e-0000-4000-8000-000000003552', 'PPK', 'Příjem pokladny', 'P');
insert into cPKPokladna (id, kodPokladny, popisPokladny, cMena_id, automatickaUzaverka) values
    ('5b3c2d7e-0000-4000-8000-000000003553', 'PK01', 'Pokladna knihy', '7c2e1d4f-0000-4000-8000-000000000101', false);
insert into cPKPokladnaPristup (cUzivatel_id, cPKPokladna_id, cPKStavZpracovani_id, cPKDokladDruh_id) values
    ('5b3c2d7e-0000-4000-8000-000000000401', '5b3c2d7e-0000-4000-8000-000000003553', '5b3c2d7e-0000-4000-8000-000000003551', '5b3c2d7e-0000-4000-8000-000000003552');
insert into cPKObdobi (cPKPokladna_id, obdobi) values ('5b3c2d7e-0000-4000-8000-000000003553', to_char(localtimestamp, 'YYMM'));

-- účetní sklad: skladová období (RRMM, otevřené je aktuální) a karty se stavem zásob
create table cUsObdobi (
    id uuid primary key default gen_random_uuid(),
    cUsSklad_id uuid,
    obdobi varchar(4),
    uzavreno boolean not null default false
);

create table cUsKarta (
    id uuid primary key default gen_random_uuid(),
    cUsSklad_id uuid,
    cisloKarty varchar(50),
    nazevZbozi varchar(200),
    pocet numeric(19,3) not null default 0
);

insert into cUsSklad (id, cisloSkladu, nazev, uctovani, platnostOd, platnostDo) values
    ('5b3c2d7e-0000-4000-8000-000000003561', '01', 'Sklad ústředí', 'A', '2020-01-01', null);
insert into cUsObdobi (cUsSklad_id, obdobi) values ('5b3c2d7e-0000-4000-8000-000000003561', to_char(localtimestamp, 'YYMM'));
insert into cUsKarta (cUsSklad_id, cisloKarty, nazevZbozi, pocet) values
    ('5b3c2d7e-0000-4000-8000-000000003561', '0001', 'Papír A4', 40),
    ('5b3c2d7e-0000-4000-8000-000000003561', '0002', 'Toner', 0);

-- přístup uživatele k výstrojnímu skladu s platností (VsAktualniPristup, frmPrihlaseniVsSkladu: cVsSkladPristupAgenda
-- s filtrem cUzivatel_id a platností HL.platnostOd/HL.platnostDo, sloupce skladu a jeho střediska); admin má jeden sklad
create table cVsSkladPristup (
    id uuid primary key default gen_random_uuid(),
    cUzivatel_id uuid,
    cVsSklad_id uuid,
    platnostOd timestamp,
    platnostDo timestamp
);
create view cVsSkladPristupAgenda as
    select p.*, v.kod as kodSkladu, v.nazev as nazevSkladu, s.cislo as cisloStrediska, s.nazev as nazevStrediska
    from cVsSkladPristup p join cVsSklad v on v.id = p.cVsSklad_id left join cStredisko s on s.id = v.cStredisko_id;
-- podmínku s hodnotami ve zdvojených apostrofech procedura vkládá do textu v apostrofech (jako dotaz v dotazu)
create function dsp_cVsSkladPristupAgenda_select("where" varchar default null) returns setof cVsSkladPristupAgenda
language plpgsql stable as $$
begin
    return query execute 'select HL.* from cVsSkladPristupAgenda HL'
        || coalesce(' where ' || nullif(trim(replace(dsp_cVsSkladPristupAgenda_select."where", '''''', '''')), ''), '');
end $$;
insert into cVsSklad (id, kod, nazev, cStredisko_id) values
    ('5b3c2d7e-0000-4000-8000-000000003571', 'VS01', 'Výstrojní sklad ústředí', '5b3c2d7e-0000-4000-8000-000000000101');
insert into cVsSkladPristup (cUzivatel_id, cVsSklad_id, platnostOd, platnostDo) values
    ('5b3c2d7e-0000-4000-8000-000000000401', '5b3c2d7e-0000-4000-8000-000000003571', '2020-01-01', null);

-- texty aplikace pod kódem (Helpdesk.cWritening): popisky stavu PK pokladny v seznamu dokladů
create table cWritening (
    id uuid primary key default gen_random_uuid(),
    kod varchar(50) not null unique,
    text varchar(400)
);
insert into cWritening (kod, text) values
    ('TXTSYE061958', 'Předpokládaný zůstatek: '),
    ('TXTSYE061960', 'Zůstatek: ');

-- platební předkontace (UtilityPlatebniPredkontace): období modulu FA (stav '0' otevřené), stavy dokladů
-- a plateb podle písmenka (U uhrazený, T převedený k úhradě), platby k dokladu (cObject_id), řádky se sazbou DPH
create table cFaObdobi (
    id uuid primary key default gen_random_uuid(),
    obdobi varchar(4),
    stav varchar(1)
);

create table cFaPrijatyDokladStav (
    id uuid primary key default gen_random_uuid(),
    pismenko varchar(1),
    nazev varchar(200)
);

create table cFaVydanyDokladStav (
    id uuid primary key default gen_random_uuid(),
    pismenko varchar(1),
    nazev varchar(200)
);

create table cPlatbaStav (
    id uuid primary key default gen_random_uuid(),
    pismenko varchar(1),
    nazev varchar(200)
);

alter table cPlatba add column if not exists cObject_id uuid;

create table cFaPrijatyDokladRadek (
    id uuid primary key default gen_random_uuid(),
    cFaPrijatyDoklad_id uuid,
    popis varchar(400),
    sazbaDph varchar(10),
    castka numeric(19,2)
);

create table cFaVydanyDokladRadek (
    id uuid primary key default gen_random_uuid(),
    cFaVydanyDoklad_id uuid,
    popis varchar(400),
    sazbaDph varchar(10),
    castka numeric(19,2)
);

insert into cFaObdobi (obdobi, stav) values (to_char(localtimestamp, 'YYMM'), '0');
insert into cFaPrijatyDokladStav (pismenko, nazev) values ('E', 'Evidovaný'), ('T', 'Převedený k úhradě'), ('U', 'Uhrazený');
insert into cFaVydanyDokladStav (pismenko, nazev) values ('E', 'Evidovaný'), ('T', 'Převedený k úhradě'), ('U', 'Uhrazený');
insert into cPlatbaStav (pismenko, nazev) values ('E', 'Evidovaná'), ('U', 'Uhrazená');

-- přijaté faktury pro platební předkontaci: FP2026001 s řádky v sazbě 21 %, FP2026002 se dvěma platbami
insert into cFaPrijatyDoklad (id, kodRealDokladu, cislo, uhradaCM, kurz, cMena_id, datumSplatnosti, datumVystaveni, poznamka, castkaPlatby, cFaPrijatyDokladStav_id, ucelPlatby) values
    ('5b3c2d7e-0000-4000-8000-000000003571', 'FP', 'FP2026001', 12100, 1, '7c2e1d4f-0000-4000-8000-000000000101', '2026-12-20', '2026-12-01', 'Kancelářský nábytek',
        12100, (select id from cFaPrijatyDokladStav where pismenko = 'E'), 'Úhrada faktury FP2026001'),
    ('5b3c2d7e-0000-4000-8000-000000003572', 'FP', 'FP2026002', 3000, 1, '7c2e1d4f-0000-4000-8000-000000000101', '2026-11-30', '2026-11-02', 'Servis tiskáren',
        3000, (select id from cFaPrijatyDokladStav where pismenko = 'E'), 'Úhrada faktury FP2026002');
insert into cFaPrijatyDokladRadek (cFaPrijatyDoklad_id, popis, sazbaDph, castka) values
    ('5b3c2d7e-0000-4000-8000-000000003571', 'Stůl', '21', 8000),
    ('5b3c2d7e-0000-4000-8000-000000003571', 'Židle', '21', 2000),
    ('5b3c2d7e-0000-4000-8000-000000003572', 'Servis', '21', 2479.34);
insert into cPlatba (cPlatbaStav_id, cObject_id) values
    ((select id from cPlatbaStav where pismenko = 'E'), '5b3c2d7e-0000-4000-8000-000000003572'),
    ((select id from cPlatbaStav where pismenko = 'E'), '5b3c2d7e-0000-4000-8000-000000003572');
