-- Stand-in for SQL Server over PostgreSQL: cash desks and stores that LanbeVan's login objects read (part 009).
set search_path = dbo, public;

-- pokladny a sklady pro přihlášení (LanbeVan); obdobi pokladny RRMM, uctovani skladu A/N
create table cPokladna (
    id uuid primary key default gen_random_uuid(),
    kodPokladny varchar(200),
    popisPokladny varchar(200),
    typPokladny varchar(200),
    cMena_id uuid,
    cStredisko_id uuid,
    nazevOrganizace varchar(200),
    automatickyZauctovat boolean,
    ptatSePoLimitu boolean
);

create table cPoObdobi (
    id uuid primary key default gen_random_uuid(),
    cPokladna_id uuid,
    obdobi varchar(4)
);

create table cPKPokladna (
    id uuid primary key default gen_random_uuid(),
    kodPokladny varchar(200),
    popisPokladny varchar(200),
    cMena_id uuid,
    automatickaUzaverka boolean
);

create table cUsSklad (
    id uuid primary key default gen_random_uuid(),
    cisloSkladu varchar(200),
    nazev varchar(200),
    uctovani varchar(200),
    platnostOd timestamp,
    platnostDo timestamp
);

create table cVsSklad (
    id uuid primary key default gen_random_uuid(),
    kod varchar(200),
    nazev varchar(200),
    cStredisko_id uuid
);
