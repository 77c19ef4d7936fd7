-- Stand-in for SQL Server over PostgreSQL: EDS projects (cProjekt: _eProjekt, agenda _eProjektAgendaCiselnikProjektu).
set search_path = dbo, public;

-- sloupce podle cProjekt.FillDataRowFromPropertiesBeforeSaveMDA
create table isp_eProjekt (
    id uuid primary key default gen_random_uuid(),
    eKodyKapitola_id uuid,
    typ varchar,
    eKodyPrioritaProjektu_id uuid,
    eKodyFunkceStatu_id_1u uuid,
    eKodyFunkceStatu_id uuid,
    eKodyCinnost_id uuid,
    cisloZadosti varchar,
    cisloEDS varchar,
    strukturalniFond varchar,
    rok int,
    priorita varchar,
    prioritaII varchar,
    eKodyKapitola_id_trankap uuid,
    dispBilance varchar,
    cStredisko_id_trankap uuid,
    nazev varchar,
    typDokumentu varchar,
    ulice varchar,
    cisloEvidencni varchar,
    cisloPopisne varchar,
    cisloOrientacni varchar,
    obec varchar,
    dorucovaciPosta varchar,
    eKodyUzemi_id uuid,
    linie varchar,
    psc varchar,
    cStat_id uuid,
    formaDotace varchar,
    eKodyOdvetvoveTrideni_id uuid,
    datumVypracovani timestamp,
    datumZapisu timestamp,
    vypracoval varchar,
    vstupNaZaklade varchar,
    individualni varchar,
    eKodySKP_id uuid,
    vychoziRokIndikatoru int,
    cilovyRokIndikatoru int,
    cStredisko_id uuid,
    cMena_id uuid,
    kurzPrijeti numeric(19,4),
    kurzPrislibu numeric(19,4),
    kurzRozhodnuti numeric(19,4),
    kurzVyhodnoceni numeric(19,4),
    deMinimis varchar,
    eKodyTypuProjektu_id uuid,
    zacatek int,
    konec int,
    projektEDS varchar,
    cUzivatel_id_zamkl uuid,
    evidCis varchar,
    rezervaUni1 uuid,
    rezerva1 varchar,
    rezerva2 varchar,
    eProjektUcastnik_id_noFK uuid,
    eRozpoctoveOpatreni_id uuid,
    stav varchar,
    cRSPKodyZaznamovaJednotka_id uuid
);
create view _eProjekt as select * from isp_eProjekt;
create view _eProjektAgendaCiselnikProjektu as select * from isp_eProjekt;

insert into isp_eProjekt (id, eKodyKapitola_id, cisloZadosti, cisloEDS, rok, nazev, ulice, cisloPopisne, obec, psc, cStat_id,
    formaDotace, datumVypracovani, datumZapisu, vypracoval, individualni, cStredisko_id, cMena_id, zacatek, konec, stav)
values
    ('8d3f2e5a-0000-4000-8000-000000000001', '7c2e1d4f-0000-4000-8000-000000000201', '312D000000001', '312D00000000101', 2025,
     'Rekonstrukce budovy ministerstva', 'Letenská', '525', 'Praha 1', '11810', '7c2e1d4f-0000-4000-8000-000000000001',
     'D', '2025-01-15', '2025-02-01', 'admin', 'I', '5b3c2d7e-0000-4000-8000-000000000101', '7c2e1d4f-0000-4000-8000-000000000101', 2025, 2027, 'R'),
    ('8d3f2e5a-0000-4000-8000-000000000002', '7c2e1d4f-0000-4000-8000-000000000202', '333D000000002', '333D00000000201', 2025,
     'Přístavba základní školy', 'Školní', '12', 'Brno', '60200', '7c2e1d4f-0000-4000-8000-000000000001',
     'D', '2025-03-10', '2025-03-12', 'admin', 'I', '5b3c2d7e-0000-4000-8000-000000000101', '7c2e1d4f-0000-4000-8000-000000000101', 2025, 2026, 'R');

-- průběh přenosu dat (převodu) pro stavový řádek hlavního okna (cPrevodBaseSingl_Proxy.GetTransporterStatus); zapisuje přenos
create table cPrevodStav (
    id uuid primary key default gen_random_uuid(),
    cPrevod_id uuid,
    dokonceno boolean not null default false,
    chyba varchar(4000),
    akce varchar(400),
    pozice int,
    pocet int,
    cas timestamp not null default localtimestamp
);

-- zámky přenosu dat (cPrevodBaseSingl_Proxy.ZjistiZamek), id = číslo zámku
create table cSemafor (
    id int primary key,
    zamceno boolean not null default false,
    poznamka varchar(400)
);
