-- Stand-in for SQL Server over PostgreSQL: report definitions, report timers and DMS documents kept in SQL (part 009).
set search_path = dbo, public;

-- definice sestav; dispozice 'P' soukromá (mění jen vlastník), 'S' sdílená
create table cRDReportDefinition (
    id uuid primary key default gen_random_uuid(),
    cRDDatovyZdroj_id uuid,
    jmeno varchar(200),
    nadpis varchar(400),
    naVysku boolean,
    zobrazitOrganizaci boolean,
    zobrazitIC boolean,
    zobrazitDatumTisku boolean,
    zobrazitTridiciKriteria boolean,
    zobrazitVyberovaKriteria boolean,
    zobrazitUcelVznikuOrganizace boolean,
    dispozice varchar(1),
    cUzivatel_id_vlastnik uuid,
    velikostStranky varchar(10),
    potlacitDuplicity boolean,
    cRDReportDefinitionStyle_id uuid
);

-- prvky formulářové sestavy (navrhář FenriRex)
create table cRDFieldDefinition (
    id uuid primary key default gen_random_uuid(),
    cRDReportDefinition_id uuid not null references cRDReportDefinition(id),
    typ varchar(50),
    jmeno varchar(200),
    hodnota varchar(4000),
    pozice varchar(50),
    rozmery varchar(50),
    font varchar(200),
    barvaTextu varchar(20),
    barvaPozadi varchar(20),
    ohraniceni varchar(50),
    zarovnani varchar(20),
    zIndex int,
    zdroj bytea
);

-- časovače sestav; nasledujiciOdeslani 9999-12-31 = žádné další odeslání
create table cRDTimer (
    id uuid primary key default gen_random_uuid(),
    nazev varchar(200),
    popis varchar(4000),
    typCasovani varchar(50),
    casSpusteni timestamp,
    pevneDatum timestamp,
    tydne int,
    mesicne int,
    denVMesici int,
    rozsahOpakovani varchar(20),
    zacatek timestamp,
    konecPocet int,
    konecDatum timestamp,
    filtr text,
    filtrCesky text,
    formatSestavy varchar(10),
    zipovat boolean,
    podepsatSestavu boolean,
    casoveRazitko boolean,
    adresati varchar(4000),
    mailSubject varchar(400),
    mailBody text,
    nasledujiciOdeslani timestamp,
    posledniOdeslani timestamp,
    pocetOdeslani int,
    cUzivatel_id uuid,
    cUzivatel_id_vlastnik uuid,
    cRDDatovyZdroj_id uuid,
    cRDReportDefinition_id uuid references cRDReportDefinition(id)
);

-- dokumenty DMS; deleted je stav vazby Pripojeny/Odpojeny/Zniceny; soubory dokumentu bez serveru ELO jsou v DMSDocumentInDB (platí poslední vložený)
create table cDokumentDMS (
    id uuid primary key default gen_random_uuid(),
    jmeno varchar(400),
    dmsID uuid,
    elektronickyPodpis boolean,
    casoveRazitko boolean,
    datumOdeslaniZadostiOcasoveRazitko timestamp,
    datumDoruceniZadostiOcasoveRazitko timestamp,
    datumObdrzeniCasovehoRazitka timestamp,
    vystupniFormat boolean,
    puvodniFormat varchar(20),
    novyFormat varchar(20),
    novePodepsany boolean,
    vynechatZPrenosu boolean,
    deleted varchar(20) not null default 'Pripojeny'
);

create table DMSDocumentInDB (
    id uuid primary key default gen_random_uuid(),
    cDokumentDMS_id uuid not null references cDokumentDMS(id) on delete cascade,
    fileName varchar(400),
    data bytea,
    vlozeno timestamp not null
);

-- modul parametrů ELO a pošty (ELOUrl: bez adresy serveru ELO se dokumenty ukládají do SQL)
insert into cModul (kodModulu, popis) values ('EL', 'Elektronické dokumenty (DMS)');
-- WPF_PDFPreview: převod do PDF, podpis a razítko přes náhled WPF (true) nebo převodem PDFConvertNG (false); EloUtils ho čte jako bool
insert into cParametry (cModul_id, klic, hodnota, popis)
    select id, 'WPF_PDFPreview', 'false', 'Převod, podpis a razítko dokumentu přes náhled PDF (WPF)' from cModul where kodModulu = 'EL';

-- datové zdroje sestav; interniNazev je SQL objekt (pohled) s daty zdroje, diagramData/procData návrh z editoru
create table cRDDatovyZdroj (
    id uuid primary key default gen_random_uuid(),
    cProjekt_id uuid,
    cModul_id uuid,
    nazev varchar(200),
    popis varchar(4000),
    interniNazev varchar(200),
    zakladni boolean,
    dispozice varchar(1),
    cUzivatel_id uuid,
    diagramData text,
    procData text
);

-- sloupec patří zdroji, který ho definuje; zdroje ho používají přes cRDDatovyZdrojSloupecUzivatel
create table cRDDatovyZdrojSloupec (
    id uuid primary key default gen_random_uuid(),
    cRDDatovyZdroj_id uuid not null references cRDDatovyZdroj(id) on delete cascade,
    nazevSql varchar(200),
    alias varchar(200),
    nadpis varchar(400),
    popis varchar(4000),
    plnyPopis varchar(4000),
    vyraz varchar(4000),
    poradi int,
    assemblyName varchar(200),
    className varchar(400),
    datovyTyp varchar(20),
    interniNazevZdroje varchar(200),
    codeTableObject varchar(200),
    codeTableColumn varchar(200),
    poradiFiltru int,
    jeFiltr boolean,
    filtrPovinny boolean,
    cModul_id_viditelnost uuid,
    pouzitWhereUcetniRok boolean
);

create table cRDDatovyZdrojSloupecUzivatel (
    id uuid primary key default gen_random_uuid(),
    cRDDatovyZdroj_id uuid not null references cRDDatovyZdroj(id) on delete cascade,
    cRDDatovyZdrojSloupec_id uuid not null references cRDDatovyZdrojSloupec(id),
    poradi int
);

-- výsledný zdroj je postaven ze sloupců zdrojového
create table cRDDatovyZdrojPuvod (
    id uuid primary key default gen_random_uuid(),
    cRDDatovyZdroj_id_zdrojovy uuid not null references cRDDatovyZdroj(id) on delete cascade,
    cRDDatovyZdroj_id_vysledny uuid not null references cRDDatovyZdroj(id) on delete cascade
);

create view cRDDatovyZdrojAgenda as
    select HL.id, HL.nazev, HL.popis, HL.interniNazev, HL.zakladni, HL.dispozice,
        case HL.dispozice when 'P' then 'Soukromý' when 'S' then 'Sdílený' end as dispoziceLong,
        null::varchar as kodProjektu, MO.kodModulu, null::varchar as kodAgendy, UZ.login
    from cRDDatovyZdroj HL
    left join cModul MO on MO.id = HL.cModul_id
    left join cUzivatel UZ on UZ.id = HL.cUzivatel_id;

create view cRDDatovyZdrojSloupecUzivatelAll as
    select V.id, V.cRDDatovyZdroj_id, coalesce(S.alias, S.nazevSql) as customNazevSql, S.nadpis, S.popis as popisColumn,
        B.nazev as DZ_BASE_nazev
    from cRDDatovyZdrojSloupecUzivatel V
    join cRDDatovyZdrojSloupec S on S.id = V.cRDDatovyZdrojSloupec_id
    left join cRDDatovyZdroj B on B.id = S.cRDDatovyZdroj_id;

-- sloupce a skupiny sestavy; agregace S/C/N, razeni A/D/N, zarovnani L/C/R
create table cRDColumnDefinition (
    id uuid primary key default gen_random_uuid(),
    cRDReportDefinition_id uuid not null references cRDReportDefinition(id) on delete cascade,
    nazevSql varchar(200),
    nadpis varchar(400),
    width int,
    agregace varchar(1),
    razeni varchar(1),
    prioritaRazeni int,
    zarovnani varchar(1),
    poradi int
);

create table cRDGroupDefinition (
    id uuid primary key default gen_random_uuid(),
    cRDReportDefinition_id uuid not null references cRDReportDefinition(id) on delete cascade,
    nazevDb varchar(200),
    nadpis varchar(400),
    razeni varchar(1),
    prioritaRazeni int,
    agregace varchar(1),
    poradi int
);
