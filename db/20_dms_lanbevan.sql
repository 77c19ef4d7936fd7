-- Stand-in for SQL Server over PostgreSQL: LanbeVan records that part 009's DMS screens file documents under (budget, accounting, filing service, ERMS SIP) and the electronic dispatch office.
set search_path = dbo, public;

create table cRTZaznam (
    id uuid primary key default gen_random_uuid(),
    cisloDokladu varchar(200),
    cDokumentDMS_id uuid
);

create table cRTRozpoctoveOpatreni (
    id uuid primary key default gen_random_uuid(),
    cisloDokladu varchar(200),
    cDokumentDMS_id uuid
);

create table cRTNNVUvolneni (
    id uuid primary key default gen_random_uuid(),
    cisloUvolneni varchar(200),
    cDokumentDMS_id uuid
);

create table cUTDoklad (
    id uuid primary key default gen_random_uuid(),
    cisloDokladu varchar(200),
    cDokumentDMS_id uuid
);

create table cUTInvProtokol (
    id uuid primary key default gen_random_uuid(),
    cDokumentDMS_id uuid
);

create table cUcDoklad (
    id uuid primary key default gen_random_uuid(),
    cisloDokladu varchar(200),
    cDokumentDMS_id uuid
);

-- cislo: číslo jednací; aktDispProElVypravnu: písemnost předaná do elektronické výpravny
create table cPisemnost (
    id uuid primary key default gen_random_uuid(),
    cislo varchar(200),
    aktDispProElVypravnu boolean not null default false,
    cDokumentDMS_id uuid
);

-- dokumenty DMS zařazené do elektronické výpravny
create table cSsElektronickaVypravnaDokumentDMS (
    id uuid primary key default gen_random_uuid(),
    cDokumentDMS_id uuid not null references cDokumentDMS(id),
    cPisemnost_id uuid references cPisemnost(id)
);

-- SIP balíčky ERMS: stav N (nevalidní) posune kontrola připojených dokumentů na V (validní)
create table cERMSSIP (
    id uuid primary key default gen_random_uuid(),
    evidencniCislo varchar(50),
    stav char(1) not null default 'N'
);

-- soubory (doplňující dokumenty) SIP balíčků ERMS a dokument DMS, který je k souboru připojen
create table cERMSSIPSoubor (
    id uuid primary key default gen_random_uuid(),
    cERMSSIP_id uuid references cERMSSIP(id),
    cDokumentDMS_id uuid references cDokumentDMS(id),
    vynechatZPrenosu boolean not null default false
);
