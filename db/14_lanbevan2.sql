-- Stand-in for SQL Server over PostgreSQL: LanbeVan business objects of part 009 (contracts and orders, invoices, payments, partners, notes, texts).
set search_path = dbo, public;

create table cObjednavka (
    id uuid primary key default gen_random_uuid(),
    cislo varchar(200),
    cZakazka_id uuid,
    cZamestnanec_id uuid,
    cPobocka_id uuid,
    cDokumentDMS_id uuid
);

create table cObjednavkaRadek (
    id uuid primary key default gen_random_uuid(),
    cObjednavka_id uuid
);

create table cZadanka (
    id uuid primary key default gen_random_uuid(),
    cislo varchar(200),
    cZakazka_id uuid,
    cZamestnanec_id uuid,
    cPobocka_id uuid
);

create table cZadankaRadek (
    id uuid primary key default gen_random_uuid(),
    cZadanka_id uuid
);

create table cSmlouva (
    id uuid primary key default gen_random_uuid(),
    cislo varchar(200),
    cZamestnanec_id uuid,
    cPobocka_id uuid,
    cDokumentDMS_id uuid
);

create table cSmlouvaFakturacniEtapa (
    id uuid primary key default gen_random_uuid(),
    cSmlouva_id uuid
);

create table cPlatebniKalendar (
    id uuid primary key default gen_random_uuid(),
    cSmlouva_id uuid,
    cStredisko_id uuid
);

create table cPlatebniKalendarRadek (
    id uuid primary key default gen_random_uuid(),
    cPlatebniKalendar_id uuid,
    castka numeric(19,4),
    cUcetniRok_id uuid
);

create table cSoObdobi (
    id uuid primary key default gen_random_uuid(),
    obdobi varchar(200),
    uzavreno timestamp
);

create table cFaPrijatyDoklad (
    id uuid primary key default gen_random_uuid(),
    kodRealDokladu varchar(200),
    cislo varchar(200),
    uhradaCM numeric(19,4),
    kurz numeric(19,4),
    cMena_id uuid,
    datumKurzu timestamp,
    cPobocka_id uuid,
    datumSplatnosti timestamp,
    datumVystaveni timestamp,
    poznamka varchar(200),
    castkaPlatby numeric(19,4),
    cDokumentDMS_id uuid,
    cFaPrijatyDokladStav_id uuid,
    ucelPlatby varchar(200)
);

create table cFaVydanyDoklad (
    id uuid primary key default gen_random_uuid(),
    kodRealDokladu varchar(200),
    cislo varchar(200),
    uhradaCM numeric(19,4),
    kurz numeric(19,4),
    cMena_id uuid,
    datumKurzu timestamp,
    cPobocka_id uuid,
    datumSplatnosti timestamp,
    datumVystaveni timestamp,
    poznamka varchar(200),
    castkaPlatby numeric(19,4),
    cDokumentDMS_id uuid,
    cFaVydanyDokladStav_id uuid,
    cZamestnanec_id uuid
);

create table cPlatba (
    id uuid primary key default gen_random_uuid(),
    cPlatbaStav_id uuid
);

create table cVPSVydaj (
    id uuid primary key default gen_random_uuid(),
    vratka boolean
);

create table cEFEkologickaFaktura (
    id uuid primary key default gen_random_uuid(),
    datumSplatnosti timestamp,
    uhrada varchar(200)
);

create table cPartner (
    id uuid primary key default gen_random_uuid(),
    kodPartnera varchar(200),
    ico varchar(200),
    dic varchar(200),
    nazev varchar(200),
    typOsoby varchar(200),
    jednorazovy varchar(200)
);

create table cPobocka (
    id uuid primary key default gen_random_uuid(),
    cPartner_id uuid,
    kodPobocky varchar(200),
    typPobocky varchar(200),
    nazev2 varchar(200),
    nazev3 varchar(200),
    poznamka varchar(200),
    platnostOd timestamp,
    platnostDo timestamp
);

-- poznamky k zaznamu (PoznamkaGrid): select s id zaznamu vrati jeho poznamky, s id poznamky tu poznamku
create table cObecnaPoznamka (
    id uuid primary key default gen_random_uuid(),
    parentTable varchar(200),
    idZaznamu uuid,
    nadpis varchar(200),
    poznamka text,
    datumVytvoreni timestamp,
    privatni boolean,
    allDelete boolean,
    cUzivatel_id uuid
);

create table cGcText (
    id uuid primary key default gen_random_uuid(),
    popis varchar(200),
    volitelnyText text,
    cModul_id uuid,
    cAgenda_id uuid,
    platnostOd timestamp,
    platnostDo timestamp
);

create table cRTProjektIdentifikaceKorunyXML (
    id uuid primary key default gen_random_uuid(),
    isp_eProjekt_id uuid,
    castka numeric(19,4),
    polozkaRozpoctova varchar(200),
    paragraf varchar(200),
    zdroj varchar(200),
    ucel varchar(200),
    pvs varchar(200),
    znakUcelovy varchar(200),
    jednotkaUzemni varchar(200),
    jednotkaZaznamova varchar(200)
);

create view cObecnaPoznamkaSeznam as
    select p.*, u.login as uzivatelJmeno from cObecnaPoznamka p left join cUzivatel u on u.id = p.cUzivatel_id;

create function dsp_cObecnaPoznamka_select(id uuid default null) returns setof cObecnaPoznamkaSeznam
language sql stable as $$
    select * from cObecnaPoznamkaSeznam s
    where s.id = dsp_cObecnaPoznamka_select.id or s.idZaznamu = dsp_cObecnaPoznamka_select.id
    order by s.datumVytvoreni;
$$;

-- volitelne texty (AgendaVolitelneTexty, cGcText): seznam s modulem a agendou; modul (kod) omezi texty na modul,
-- bez nej (GC) vsechny; s id jeden text
create view cGcTextSeznam as
    select g.*, mo.kodModulu, mo.popis as popisModul, ag.popis as popisAgenda
    from cGcText g left join cModul mo on mo.id = g.cModul_id left join cAgenda ag on ag.id = g.cAgenda_id;

create function dsp_cGcText_select(id uuid default null, modul varchar default null) returns setof cGcTextSeznam
language sql stable as $$
    select * from cGcTextSeznam s
    where (dsp_cGcText_select.id is null or s.id = dsp_cGcText_select.id)
      and (dsp_cGcText_select.modul is null or s.kodModulu = dsp_cGcText_select.modul)
    order by s.popis;
$$;

create table cFaDPHZdroj (
    id uuid primary key default gen_random_uuid(),
    storno boolean,
    cFaDPHVypocetPol_id uuid,
    cObject_id uuid,
    cObject_id_Zdroj uuid,
    castkaZaklad numeric(19,2),
    castkaDPH numeric(19,2)
);
