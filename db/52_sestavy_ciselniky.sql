-- Stand-in for SQL Server over PostgreSQL: data sources of the lookups that only report criteria reach (014/009
-- CiselnikPKPokladna, CiselnikVsSklad, CiselnikUtvar, CiselnikPohybyMajetku, CiselnikTypuDokladu, CiselnikUcetAnal,
-- CiselnikHOM, CiselnikFakturyKeKartamEM, CiselnikUzivatel, 010 CiselnikZamestnanec and their Prihlaseny/Multi/DoSestav forms), over the
-- seeded cash desks, stores, cost centres, employees and invoices.
set search_path = dbo, public;

-- PK pokladny (CiselnikPKPokladna: kodPokladny, popisPokladny)
create view cPKPokladnaAgenda as select * from cPKPokladna;

-- výstrojní sklady s platností (CiselnikVsSklad: kod, nazev; podmínka fnc_ValidOdDo(HL.platnostOd, HL.platnostDo, getDate()))
alter table cVsSklad add column platnostOd timestamp, add column platnostDo timestamp;
update cVsSklad set platnostOd = '2020-01-01';
create view cVsSkladAgenda as select * from cVsSklad;

-- útvary organizační struktury (objekt cUtvar); zaměstnanec patří do útvaru
create table cUtvar (
    id uuid primary key default gen_random_uuid(),
    cOrganizacniStruktura_id uuid references cOrganizacniStruktura(id),
    kodUtvaru varchar(20) not null,
    nazevUtvaru varchar(200)
);
alter table cZamestnanec add column cUtvar_id uuid references cUtvar(id);

-- číselník útvarů (CiselnikUtvar: kodUtvaru, uplnyNazevUtvaru; CiselnikUtvarDoSestav: nazevUtvaru); parametr
-- cOrganizacniStruktura_id (struktura přihlášeného uživatele) filtruje rovností
create view cRZUtvarCiselnik as select u.*, u.nazevUtvaru as uplnyNazevUtvaru from cUtvar u;

-- zaměstnanci s útvarem (CiselnikZamestnanec: osobniCislo, jmeno, prijmeni, kodUtvaru, nazevUtvaru, celePrijmeni;
-- CiselnikZamestnanecDoSestav: ukonceniPPV)
create view cZamestnanecCiselnik as
    select z.*, z.prijmeni || ' ' || z.jmeno as celePrijmeni, u.kodUtvaru, u.nazevUtvaru, u.cOrganizacniStruktura_id
    from cZamestnanec z left join cUtvar u on u.id = z.cUtvar_id;

-- pohyby majetku (CiselnikPohybyMajetku: cisloPohybu, popis; Multi jen druhCiselniku Z zařazovací a V vyřazovací)
create table cPohyby (
    id uuid primary key default gen_random_uuid(),
    cisloPohybu int not null,
    popis varchar(200),
    druhCiselniku varchar(1)
);

-- typy účetních dokladů (CiselnikTypuDokladu: typDokladu, popis)
create table cTypUcDokladu (
    id uuid primary key default gen_random_uuid(),
    typDokladu varchar(10) not null,
    popis varchar(200)
);
create view cCiselnikTypuDokladu as select * from cTypUcDokladu;

-- analytické účty (CiselnikUcetAnal: cisloUctu "SSS AAAAAAAAAAAAAA", stredisko, nazevUctu; Saldokontni: saldokontni = 'A')
create table cUcet (
    id uuid primary key default gen_random_uuid(),
    cisloUctu varchar(20) not null,
    nazevUctu varchar(200),
    cStredisko_id uuid references cStredisko(id),
    saldokontni varchar(1) not null default 'N'
);
create view cCiselnikUcetAnal as
    select u.*, s.cislo as stredisko from cUcet u left join cStredisko s on s.id = u.cStredisko_id;

-- hmotně odpovědná místa střediska (CiselnikHOM: hom, H$nazev, idStredisko; středisko hledá podle čísla
-- v organizační struktuře uživatele, cStredisko.cOrganizacniStruktura_id)
alter table cStredisko add column cOrganizacniStruktura_id uuid references cOrganizacniStruktura(id);
update cStredisko set cOrganizacniStruktura_id = '5b3c2d7e-0000-4000-8000-000000000201';
create table cHOM (
    id uuid primary key default gen_random_uuid(),
    hom varchar(20) not null,
    nazev varchar(200),
    cStredisko_id uuid references cStredisko(id)
);
create view cHOMAgenda as
    select h.id, h.hom, h.nazev as H$nazev, h.cStredisko_id as idStredisko from cHOM h;

-- přijaté faktury ke kartám majetku (CiselnikFakturyKeKartamEM: cislo, cisloFaDodavatele, datumPrijeti)
alter table cFaPrijatyDoklad add column cisloFaDodavatele varchar(50);
update cFaPrijatyDoklad set cisloFaDodavatele = 'D-' || right(cislo, 3);
create view cSeznamExtFaktur as
    select f.id, f.cislo, f.cisloFaDodavatele, f.datumVystaveni as datumPrijeti from cFaPrijatyDoklad f;

insert into cUtvar (id, cOrganizacniStruktura_id, kodUtvaru, nazevUtvaru) values
    ('5b3c2d7e-0000-4000-8000-000000005201', '5b3c2d7e-0000-4000-8000-000000000201', '100', 'Ústředí'),
    ('5b3c2d7e-0000-4000-8000-000000005202', '5b3c2d7e-0000-4000-8000-000000000201', '110', 'Odbor ekonomický');
update cZamestnanec set cUtvar_id = '5b3c2d7e-0000-4000-8000-000000005201';
update cZamestnanec set cUtvar_id = '5b3c2d7e-0000-4000-8000-000000005202' where id = '5b3c2d7e-0000-4000-8000-000000003201';
insert into cPohyby (id, cisloPohybu, popis, druhCiselniku) values
    ('5b3c2d7e-0000-4000-8000-000000005211', 10, 'Zařazení nákupem', 'Z'),
    ('5b3c2d7e-0000-4000-8000-000000005212', 12, 'Zařazení darem', 'Z'),
    ('5b3c2d7e-0000-4000-8000-000000005213', 30, 'Vyřazení prodejem', 'V'),
    ('5b3c2d7e-0000-4000-8000-000000005214', 31, 'Vyřazení likvidací', 'V'),
    ('5b3c2d7e-0000-4000-8000-000000005215', 50, 'Přecenění', null);
insert into cTypUcDokladu (id, typDokladu, popis) values
    ('5b3c2d7e-0000-4000-8000-000000005221', 'FP', 'Faktura přijatá'),
    ('5b3c2d7e-0000-4000-8000-000000005222', 'FV', 'Faktura vydaná'),
    ('5b3c2d7e-0000-4000-8000-000000005223', 'PD', 'Pokladní doklad'),
    ('5b3c2d7e-0000-4000-8000-000000005224', 'ID', 'Interní doklad');
insert into cUcet (id, cisloUctu, nazevUctu, cStredisko_id, saldokontni) values
    ('5b3c2d7e-0000-4000-8000-000000005231', '211 00000000000100', 'Pokladna', '5b3c2d7e-0000-4000-8000-000000000101', 'N'),
    ('5b3c2d7e-0000-4000-8000-000000005232', '311 00000000000100', 'Odběratelé', '5b3c2d7e-0000-4000-8000-000000000101', 'A'),
    ('5b3c2d7e-0000-4000-8000-000000005233', '321 00000000000100', 'Dodavatelé', '5b3c2d7e-0000-4000-8000-000000000101', 'A'),
    ('5b3c2d7e-0000-4000-8000-000000005234', '501 00000000000100', 'Spotřeba materiálu', '5b3c2d7e-0000-4000-8000-000000000101', 'N');
insert into cHOM (id, hom, nazev, cStredisko_id) values
    ('5b3c2d7e-0000-4000-8000-000000005241', 'H01', 'Kancelář ústředí', '5b3c2d7e-0000-4000-8000-000000000101'),
    ('5b3c2d7e-0000-4000-8000-000000005242', 'H02', 'Serverovna', '5b3c2d7e-0000-4000-8000-000000000101');

-- uživatelé (CiselnikUzivatel: login, osobniCislo, prijmeni, jmeno, celeJmeno; přihlášení k účetnímu skladu ukazuje
-- přihlášeného uživatele)
create view cCiselnikUzivatel as
    select u.id, u.login, u.osobniCislo, z.jmeno, z.prijmeni, z.jmeno || ' ' || z.prijmeni as celeJmeno
    from cUzivatel u left join cZamestnanec z on z.id = u.cZamestnanec_id;
