-- Stand-in for SQL Server over PostgreSQL: the code lists that the screens show.
set search_path = dbo, public;

create table cStat (
    id uuid primary key default gen_random_uuid(),
    kod varchar(3) not null,
    nazev varchar(100) not null
);
insert into cStat (id, kod, nazev) values
    ('7c2e1d4f-0000-4000-8000-000000000001', 'CZ', 'Česká republika'),
    ('7c2e1d4f-0000-4000-8000-000000000002', 'SK', 'Slovenská republika'),
    ('7c2e1d4f-0000-4000-8000-000000000003', 'DE', 'Německo'),
    ('7c2e1d4f-0000-4000-8000-000000000004', 'AT', 'Rakousko');

create table cMena (
    id uuid primary key default gen_random_uuid(),
    kod varchar(3) not null,
    nazev varchar(100) not null
);
insert into cMena (id, kod, nazev) values
    ('7c2e1d4f-0000-4000-8000-000000000101', 'CZK', 'Česká koruna'),
    ('7c2e1d4f-0000-4000-8000-000000000102', 'EUR', 'Euro'),
    ('7c2e1d4f-0000-4000-8000-000000000103', 'USD', 'Americký dolar');

-- rozpočtové kapitoly (cKodKa: _KodyKa, CiselnikKodyKa: _eKodyKaDD)
create table isp_eKodyKa (
    id uuid primary key default gen_random_uuid(),
    kod_ka varchar,
    popis varchar,
    plny_popis varchar,
    platnostOd timestamp,
    platnostDo timestamp
);
create view _KodyKa as select * from isp_eKodyKa;
create view _eKodyKaDD as select * from isp_eKodyKa;
insert into isp_eKodyKa (id, kod_ka, popis, plny_popis) values
    ('7c2e1d4f-0000-4000-8000-000000000201', '312', 'MF', 'Ministerstvo financí'),
    ('7c2e1d4f-0000-4000-8000-000000000202', '333', 'MŠMT', 'Ministerstvo školství, mládeže a tělovýchovy'),
    ('7c2e1d4f-0000-4000-8000-000000000203', '336', 'MSp', 'Ministerstvo spravedlnosti');

-- činnosti (cKodyCinnost: _eKodyCinnost)
create table isp_eKodyCinnost (
    id uuid primary key default gen_random_uuid(),
    kod varchar, charakter varchar, popis varchar, cilVlady varchar, zavaznost varchar, prurezovy varchar,
    profilujici varchar, identifikacniUdaje varchar, bilance varchar, indikatory varchar, parametry varchar,
    harmonogram varchar, eKodyKapitola_id uuid, druh varchar, eKodyCinnost_id uuid, urovenHierarchie int,
    platnostOd timestamp, platnostDo timestamp
);
create view _eKodyCinnost as select * from isp_eKodyCinnost;
insert into isp_eKodyCinnost (id, kod, charakter, popis, urovenHierarchie) values
    ('7c2e1d4f-0000-4000-8000-000000000801', 'V', 'I', 'Výstavba', 4),
    ('7c2e1d4f-0000-4000-8000-000000000802', 'O', 'I', 'Obnova', 4);

-- adresy (cAdresa: _eAdresa)
create table isp_eAdresa (
    id uuid primary key default gen_random_uuid(),
    cStat_id uuid, cisloPopisne varchar, cisloEvidencni varchar, cisloOrientacni varchar,
    ulice varchar, obec varchar, postaDorucovaci varchar, psc varchar
);
create view _eAdresa as select * from isp_eAdresa;

-- stavy rozpočtového opatření (cKodyStavRozOpatreni: _eKodyStavRozOpatreni)
create table isp_eKodyStavRozOpatreni (
    id uuid primary key default gen_random_uuid(),
    kod varchar not null,
    nazev varchar,
    platnostOd timestamp,
    platnostDo timestamp,
    poznamka varchar,
    schvaleniKonec boolean
);
create view _eKodyStavRozOpatreni as select * from isp_eKodyStavRozOpatreni;
insert into isp_eKodyStavRozOpatreni (kod, nazev, schvaleniKonec) values
    ('ROZ', 'Rozpracované', false),
    ('SCH', 'Schválené', true),
    ('ZAM', 'Zamítnuté', true);

-- čísla verzí číselníků v cache klientů (CiselnikCacheCislaVerzi_Proxy.ZmenVerzi): po změně číselníku se verze zvýší
create table cCiselnikCacheCislaVerzi (
    nazev varchar(200) primary key,
    verze int not null,
    zmeneno timestamp not null default localtimestamp
);

create function dsp_cCiselnikCacheCislaVerzi_update(nazev varchar) returns void language sql as $$
    insert into cCiselnikCacheCislaVerzi as c (nazev, verze) values (dsp_cCiselnikCacheCislaVerzi_update.nazev, 1)
    on conflict on constraint cciselnikcachecislaverzi_pkey do update set verze = c.verze + 1, zmeneno = localtimestamp;
$$;

-- okresy (CiselnikOkres: cOkres); Jeseník platil jen do konce roku 2020
create table cOkres (
    id uuid primary key default gen_random_uuid(),
    kod varchar(6) not null,
    nazev varchar(100) not null,
    platnostOd timestamp,
    platnostDo timestamp
);
insert into cOkres (id, kod, nazev, platnostDo) values
    ('7c2e1d4f-0000-4000-8000-000000000301', 'CZ0100', 'Praha', null),
    ('7c2e1d4f-0000-4000-8000-000000000302', 'CZ0642', 'Brno-město', null),
    ('7c2e1d4f-0000-4000-8000-000000000303', 'CZ0711', 'Jeseník', '2020-12-31');

-- hodnoty položek objektů (DropDownSeznam(objekt, polozka): dsp_cNazevZkratky_select; název kódu: fnc_nazevZkratky)
create table cNazevZkratky (
    objekt varchar not null,
    polozka varchar not null,
    kod varchar not null,
    nazev varchar not null,
    poradi int not null default 0,
    primary key (objekt, polozka, kod)
);
insert into cNazevZkratky (objekt, polozka, kod, nazev, poradi) values
    ('DropDown', 'SeznamAnoNe', 'A', 'Ano', 1),
    ('DropDown', 'SeznamAnoNe', 'N', 'Ne', 2);
create function fnc_nazevZkratky(objekt varchar, polozka varchar, kod varchar) returns varchar language sql stable as $$
    select z.nazev from cNazevZkratky z
    where z.objekt = fnc_nazevZkratky.objekt and z.polozka = fnc_nazevZkratky.polozka and z.kod = fnc_nazevZkratky.kod;
$$;
create function dsp_cNazevZkratky_select(sessionid uuid default null, objekt varchar default null, polozka varchar default null)
    returns table (kod varchar, nazev varchar, poradi int) language sql stable as $$
    select z.kod, z.nazev, z.poradi from cNazevZkratky z
    where z.objekt = dsp_cNazevZkratky_select.objekt and z.polozka = dsp_cNazevZkratky_select.polozka
    order by z.poradi, z.kod;
$$;
