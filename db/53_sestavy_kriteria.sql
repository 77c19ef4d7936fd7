-- Stand-in for SQL Server over PostgreSQL: the cash-desk lookup's data source (014 CiselnikPokladna) and the catalogue
-- reports whose criteria are the report-only lookups (009/010/014 Ciselnik...Prihlaseny, ...Multi, ...DoSestav), a money
-- and a date item, each report over its own small view, with the rows and access rights their logins need.
set search_path = dbo, public;

-- číselník pokladen (CiselnikPokladna: P$kodPokladny, P$popisPokladny; PouzeHlavni: VLA.typPokladny); podle id ho čte
-- i cPokladna.ClientLoad (všechny sloupce pokladny)
create view cPokladnaCiselnik as
    select VLA.*, VLA.kodPokladny as P$kodPokladny, VLA.popisPokladny as P$popisPokladny from cPokladna VLA;
create function dsp_cPokladna_select(id uuid default null, "where" varchar default null) returns setof cPokladnaCiselnik
language plpgsql stable as $$
begin
    return query execute 'select VLA.* from cPokladnaCiselnik VLA where ($1 is null or VLA.id = $1)'
        || coalesce(' and (' || nullif(trim(dsp_cPokladna_select."where"), '') || ')', '')
        using dsp_cPokladna_select.id;
end $$;

-- pokladna P03 s obdobím, ke které má admin přístup vedle P01 (přihlášení k pokladně nabídne dvě pokladny), doklady P02 a P03
insert into cPokladna (id, kodPokladny, popisPokladny, typPokladny, cMena_id, cStredisko_id, nazevOrganizace, automatickyZauctovat, ptatSePoLimitu) values
    ('5b3c2d7e-0000-4000-8000-000000005301', 'P03', 'Pokladna skladu', 'V', '7c2e1d4f-0000-4000-8000-000000000101', '5b3c2d7e-0000-4000-8000-000000000101', 'Ministerstvo', false, true);
insert into cPoObdobi (id, cPokladna_id, obdobi) values
    ('5b3c2d7e-0000-4000-8000-000000005302', '5b3c2d7e-0000-4000-8000-000000005301', to_char(localtimestamp, 'YYMM'));
insert into cPokladnaPristup (cUzivatel_id, cPokladna_id, cStavZpracovani_id, cDruhPoDokladu_id) values
    ('5b3c2d7e-0000-4000-8000-000000000401', '5b3c2d7e-0000-4000-8000-000000005301', '5b3c2d7e-0000-4000-8000-000000003511', '5b3c2d7e-0000-4000-8000-000000003521'),
    ('5b3c2d7e-0000-4000-8000-000000000401', '5b3c2d7e-0000-4000-8000-000000005301', '5b3c2d7e-0000-4000-8000-000000003511', '5b3c2d7e-0000-4000-8000-000000003522');
insert into cPoDoklad (cPokladna_id, cPoObdobi_id, cDruhPoDokladu_id, cisloDokladu, datumVystaveni, datumKnihovani, ucelPlatby, castkaCelkem, castkaCelkemCM) values
    ('5b3c2d7e-0000-4000-8000-000000003532', null, '5b3c2d7e-0000-4000-8000-000000003521', 'PPD201', '2026-02-02', null, 'Vklad pobočky', 800, 800),
    ('5b3c2d7e-0000-4000-8000-000000005301', '5b3c2d7e-0000-4000-8000-000000005302', '5b3c2d7e-0000-4000-8000-000000003521', 'PPD301', '2026-03-02', '2026-03-02', 'Prodej materiálu', 2500, 2500),
    ('5b3c2d7e-0000-4000-8000-000000005301', '5b3c2d7e-0000-4000-8000-000000005302', '5b3c2d7e-0000-4000-8000-000000003522', 'VPD301', '2026-03-03', null, 'Nákup obalů', 700, 700);

-- PK pokladna PK02 (bez přístupu admina) a doklady obou PK pokladen
insert into cPKPokladna (id, kodPokladny, popisPokladny, cMena_id, automatickaUzaverka) values
    ('5b3c2d7e-0000-4000-8000-000000005311', 'PK02', 'Pokladna knihy pobočky', '7c2e1d4f-0000-4000-8000-000000000101', false);
insert into cPKDoklad (cPKPokladna_id, cPKObdobi_id, cPKDokladDruh_id, cisloDokladu, datumKnihovani, castka, castkaCM) values
    ('5b3c2d7e-0000-4000-8000-000000003553', (select id from cPKObdobi where cPKPokladna_id = '5b3c2d7e-0000-4000-8000-000000003553'),
        '5b3c2d7e-0000-4000-8000-000000003552', 'PPK001', null, 500, 500),
    ('5b3c2d7e-0000-4000-8000-000000005311', null, '5b3c2d7e-0000-4000-8000-000000003552', 'PPK201', null, 300, 300);

-- výstrojní sklad VS02; k VS01 má přístup i novak, k VS02 zastupce
insert into cVsSklad (id, kod, nazev, cStredisko_id, platnostOd) values
    ('5b3c2d7e-0000-4000-8000-000000005321', 'VS02', 'Výstrojní sklad pobočky', '5b3c2d7e-0000-4000-8000-000000000101', '2020-01-01');
insert into cVsSkladPristup (cUzivatel_id, cVsSklad_id, platnostOd, platnostDo) values
    ('5b3c2d7e-0000-4000-8000-000000003211', '5b3c2d7e-0000-4000-8000-000000003571', '2020-01-01', null),
    ('5b3c2d7e-0000-4000-8000-000000003212', '5b3c2d7e-0000-4000-8000-000000005321', '2020-01-01', null);

-- zrušené středisko 200 (platnost skončila: číselníky platných středisek, např. formuláře EDS, ho nenabízejí) s hmotně
-- odpovědným místem a karty majetku (pohyb, HOM, faktura, pořizovací cena)
insert into cStredisko (id, cislo, nazev, cOrganizacniStruktura_id, platnostOd, platnostDo) values
    ('5b3c2d7e-0000-4000-8000-000000005331', '200', 'Pobočka', '5b3c2d7e-0000-4000-8000-000000000201', '2020-01-01', '2025-12-31');
insert into cHOM (id, hom, nazev, cStredisko_id) values
    ('5b3c2d7e-0000-4000-8000-000000005332', 'H03', 'Sklad pobočky', '5b3c2d7e-0000-4000-8000-000000005331');
create table cKartaMajetku (
    id uuid primary key default gen_random_uuid(),
    inventarniCislo varchar(20) not null,
    nazev varchar(200),
    cStredisko_id uuid references cStredisko(id),
    cHOM_id uuid references cHOM(id),
    cPohyby_id uuid references cPohyby(id),
    cisloFaktury varchar(200),
    porizovaciCena numeric(19,2)
);
insert into cKartaMajetku (inventarniCislo, nazev, cStredisko_id, cHOM_id, cPohyby_id, cisloFaktury, porizovaciCena) values
    ('K001', 'Kancelářský stůl', '5b3c2d7e-0000-4000-8000-000000000101', '5b3c2d7e-0000-4000-8000-000000005241', '5b3c2d7e-0000-4000-8000-000000005211', 'FP2026001', 8000),
    ('K002', 'Kancelářská židle', '5b3c2d7e-0000-4000-8000-000000000101', '5b3c2d7e-0000-4000-8000-000000005241', '5b3c2d7e-0000-4000-8000-000000005212', 'FP2026001', 2000),
    ('K003', 'Server', '5b3c2d7e-0000-4000-8000-000000000101', '5b3c2d7e-0000-4000-8000-000000005242', '5b3c2d7e-0000-4000-8000-000000005213', 'FP2026002', 45000),
    ('K004', 'Tiskárna', '5b3c2d7e-0000-4000-8000-000000005331', '5b3c2d7e-0000-4000-8000-000000005332', '5b3c2d7e-0000-4000-8000-000000005214', null, 6000);

-- účetní zápisy (typ dokladu, analytický účet, částka)
create table cUcZapis (
    id uuid primary key default gen_random_uuid(),
    cisloDokladu varchar(50) not null,
    cTypUcDokladu_id uuid references cTypUcDokladu(id),
    cUcet_id uuid references cUcet(id),
    castka numeric(19,2)
);
insert into cUcZapis (cisloDokladu, cTypUcDokladu_id, cUcet_id, castka) values
    ('FP-001', '5b3c2d7e-0000-4000-8000-000000005221', '5b3c2d7e-0000-4000-8000-000000005233', 12100),
    ('FP-002', '5b3c2d7e-0000-4000-8000-000000005221', '5b3c2d7e-0000-4000-8000-000000005233', 3000),
    ('FV-001', '5b3c2d7e-0000-4000-8000-000000005222', '5b3c2d7e-0000-4000-8000-000000005232', 5000),
    ('PD-001', '5b3c2d7e-0000-4000-8000-000000005223', '5b3c2d7e-0000-4000-8000-000000005231', 5000),
    ('ID-001', '5b3c2d7e-0000-4000-8000-000000005224', '5b3c2d7e-0000-4000-8000-000000005234', 1200);

-- data sestav (idProc); položka číselníku stojí na sloupci ..._id (klíč), faktura na čísle faktury (klíč CiselnikFakturyKeKartamEM)
create view cSestavaPokladniDoklady as
    select d.id, d.cPokladna_id, p.kodPokladny, d.cisloDokladu, d.datumVystaveni, d.ucelPlatby, d.castkaCelkem
    from cPoDoklad d join cPokladna p on p.id = d.cPokladna_id;

create view cSestavaDokladyPokladen as
    select d.id, d.cPokladna_id, p.kodPokladny, d.cisloDokladu, d.ucelPlatby, d.castkaCelkem
    from cPoDoklad d join cPokladna p on p.id = d.cPokladna_id;

create view cSestavaPKDoklady as
    select d.id, d.cPKPokladna_id, p.kodPokladny, d.cisloDokladu, d.castka
    from cPKDoklad d join cPKPokladna p on p.id = d.cPKPokladna_id;

create view cSestavaDokladyPKPokladen as
    select d.id, d.cPKPokladna_id, p.kodPokladny, p.popisPokladny, d.cisloDokladu, d.castka
    from cPKDoklad d join cPKPokladna p on p.id = d.cPKPokladna_id;

create view cSestavaKartySkladu as
    select k.id, k.cUsSklad_id, s.cisloSkladu, k.cisloKarty, k.nazevZbozi, k.pocet
    from cUsKarta k join cUsSklad s on s.id = k.cUsSklad_id;

create view cSestavaVsSkladPristupy as
    select p.id, p.cVsSklad_id, v.kod as kodSkladu, u.login, z.id as cZamestnanec_id, z.jmeno, z.prijmeni, z.cUtvar_id, t.kodUtvaru
    from cVsSkladPristup p join cVsSklad v on v.id = p.cVsSklad_id join cUzivatel u on u.id = p.cUzivatel_id
    left join cZamestnanec z on z.id = u.cZamestnanec_id left join cUtvar t on t.id = z.cUtvar_id;

create view cSestavaZamestnanciUtvaru as
    select z.id, z.id as cZamestnanec_id, z.osobniCislo, z.jmeno, z.prijmeni, z.cUtvar_id, t.kodUtvaru, t.nazevUtvaru
    from cZamestnanec z left join cUtvar t on t.id = z.cUtvar_id;

-- s.cislo: číslo střediska, podle kterého CiselnikHOM vybírá svá místa
create view cSestavaKartyMajetku as
    select k.id, k.inventarniCislo, k.nazev, s.cislo, k.cHOM_id, h.hom, k.cPohyby_id, p.cisloPohybu, k.cisloFaktury, k.porizovaciCena
    from cKartaMajetku k join cStredisko s on s.id = k.cStredisko_id left join cHOM h on h.id = k.cHOM_id left join cPohyby p on p.id = k.cPohyby_id;

create view cSestavaPohybyMajetku as
    select k.id, k.inventarniCislo, k.nazev, k.cStredisko_id, s.cislo, k.cHOM_id, h.hom, k.cPohyby_id, p.cisloPohybu, k.cisloFaktury
    from cKartaMajetku k join cStredisko s on s.id = k.cStredisko_id left join cHOM h on h.id = k.cHOM_id left join cPohyby p on p.id = k.cPohyby_id;

create view cSestavaUcetniZapisy as
    select z.id, z.cisloDokladu, z.cTypUcDokladu_id, t.typDokladu, z.cUcet_id, u.cisloUctu, z.castka
    from cUcZapis z join cTypUcDokladu t on t.id = z.cTypUcDokladu_id join cUcet u on u.id = z.cUcet_id;

create view cSestavaSaldokontniZapisy as
    select z.id, z.cisloDokladu, z.cUcet_id, u.cisloUctu, u.nazevUctu, z.castka
    from cUcZapis z join cUcet u on u.id = z.cUcet_id
    where u.saldokontni = 'A';

create view cSestavaZapisyTypuDokladu as
    select z.id, z.cisloDokladu, z.cTypUcDokladu_id, t.typDokladu, t.popis, z.castka
    from cUcZapis z join cTypUcDokladu t on t.id = z.cTypUcDokladu_id;

-- sestavy katalogu (kód začíná kódem modulu, podle kterého si číselníky středisek a zaměstnanců volí modul)
insert into cSestavySeznam (id, idParent, text, kod, kodSestava, pathRpt, idProc, portrait, userRdlc, poradi) values
    ('5e57a0c0-0000-4000-8000-000000005300', null, 'Sestavy modulů', null, null, null, null, true, false, 3),
    ('5e57a0c0-0000-4000-8000-000000005301', '5e57a0c0-0000-4000-8000-000000005300', 'Pokladní doklady', '0701', '01', 'Sestavy\PO\PokladniDoklady.rdlc', 'cSestavaPokladniDoklady', true, false, 1),
    ('5e57a0c0-0000-4000-8000-000000005302', '5e57a0c0-0000-4000-8000-000000005300', 'Doklady vybraných pokladen', '0702', '02', 'Sestavy\PO\DokladyPokladen.rdlc', 'cSestavaDokladyPokladen', true, false, 2),
    ('5e57a0c0-0000-4000-8000-000000005303', '5e57a0c0-0000-4000-8000-000000005300', 'Doklady PK pokladny', '4501', '01', 'Sestavy\PK\DokladyPK.rdlc', 'cSestavaPKDoklady', true, false, 3),
    ('5e57a0c0-0000-4000-8000-000000005304', '5e57a0c0-0000-4000-8000-000000005300', 'Doklady vybraných PK pokladen', '4502', '02', 'Sestavy\PK\DokladyPKPokladen.rdlc', 'cSestavaDokladyPKPokladen', true, false, 4),
    ('5e57a0c0-0000-4000-8000-000000005305', '5e57a0c0-0000-4000-8000-000000005300', 'Karty skladu', '1301', '01', 'Sestavy\US\KartySkladu.rdlc', 'cSestavaKartySkladu', true, false, 5),
    ('5e57a0c0-0000-4000-8000-000000005306', '5e57a0c0-0000-4000-8000-000000005300', 'Přístupy k výstrojnímu skladu', '1201', '01', 'Sestavy\VS\Pristupy.rdlc', 'cSestavaVsSkladPristupy', true, false, 6),
    ('5e57a0c0-0000-4000-8000-000000005307', '5e57a0c0-0000-4000-8000-000000005300', 'Zaměstnanci útvarů', '0401', '01', 'Sestavy\RZ\Zamestnanci.rdlc', 'cSestavaZamestnanciUtvaru', true, false, 7),
    ('5e57a0c0-0000-4000-8000-000000005308', '5e57a0c0-0000-4000-8000-000000005300', 'Karty majetku', '0101', '01', 'Sestavy\EM\KartyMajetku.rdlc', 'cSestavaKartyMajetku', true, false, 8),
    ('5e57a0c0-0000-4000-8000-000000005309', '5e57a0c0-0000-4000-8000-000000005300', 'Pohyby majetku', '0102', '02', 'Sestavy\EM\PohybyMajetku.rdlc', 'cSestavaPohybyMajetku', true, false, 9),
    ('5e57a0c0-0000-4000-8000-000000005310', '5e57a0c0-0000-4000-8000-000000005300', 'Účetní zápisy', '0501', '01', 'Sestavy\PU\UcetniZapisy.rdlc', 'cSestavaUcetniZapisy', true, false, 10),
    ('5e57a0c0-0000-4000-8000-000000005311', '5e57a0c0-0000-4000-8000-000000005300', 'Zápisy saldokontních účtů', '0502', '02', 'Sestavy\PU\SaldokontniZapisy.rdlc', 'cSestavaSaldokontniZapisy', true, false, 11),
    ('5e57a0c0-0000-4000-8000-000000005312', '5e57a0c0-0000-4000-8000-000000005300', 'Zápisy podle typů dokladů', '0503', '03', 'Sestavy\PU\ZapisyTypu.rdlc', 'cSestavaZapisyTypuDokladu', true, false, 12);

insert into cSestavySeznamSloupce (cSestavySeznam_id, jmenoVDatabazi, uzivatelskeJmeno, className, povinne, poradi) values
    ('5e57a0c0-0000-4000-8000-000000005301', 'cPokladna_id', 'Pokladna', 'CYVETO.WinControls.Ciselniky.CiselnikPokladnaPrihlaseny', true, 1),
    ('5e57a0c0-0000-4000-8000-000000005301', 'castkaCelkem', 'Částka', 'CYVETO.WinControls.Basic.AvTextBoxMoney', false, 2),
    ('5e57a0c0-0000-4000-8000-000000005301', 'datumVystaveni', 'Datum vystavení', 'CYVETO.WinControls.Basic.AvTextBoxDatum', false, 3),
    ('5e57a0c0-0000-4000-8000-000000005302', 'cPokladna_id', 'Pokladny', 'CYVETO.WinControls.Ciselniky.CiselnikPokladnaMulti', false, 1),
    ('5e57a0c0-0000-4000-8000-000000005303', 'cPKPokladna_id', 'PK pokladna', 'CYVETO.WinControls.Ciselniky.CiselnikPKPokladnaPrihlaseny', true, 1),
    ('5e57a0c0-0000-4000-8000-000000005304', 'cPKPokladna_id', 'PK pokladny', 'CYVETO.WinControls.Ciselniky.CiselnikPKPokladnaMulti', false, 1),
    ('5e57a0c0-0000-4000-8000-000000005305', 'cUsSklad_id', 'Sklad', 'CYVETO.WinControls.Ciselniky.CiselnikUsSkladPrihlaseny', true, 1),
    ('5e57a0c0-0000-4000-8000-000000005306', 'cVsSklad_id', 'Výstrojní sklad', 'CYVETO.WinControls.Ciselniky.CiselnikVsSkladPrihlaseny', true, 1),
    ('5e57a0c0-0000-4000-8000-000000005306', 'cZamestnanec_id', 'Zaměstnanec', 'CYVETO.WinControls.Ciselniky.CiselnikZamestnanecDoSestav', false, 2),
    ('5e57a0c0-0000-4000-8000-000000005306', 'cUtvar_id', 'Útvar', 'CYVETO.WinControls.Ciselniky.CiselnikUtvarDoSestav', false, 3),
    ('5e57a0c0-0000-4000-8000-000000005307', 'cZamestnanec_id', 'Zaměstnanci', 'CYVETO.SpolCiselniky.RZ.CiselnikZamestnanecMulti', false, 1),
    ('5e57a0c0-0000-4000-8000-000000005307', 'cUtvar_id', 'Útvary', 'CYVETO.WinControls.Ciselniky.CiselnikUtvarMulti', false, 2),
    ('5e57a0c0-0000-4000-8000-000000005308', 's.cislo', 'Středisko', null, false, 1),
    ('5e57a0c0-0000-4000-8000-000000005308', 'cHOM_id', 'HOM', 'CYVETO.WinControls.Ciselniky.CiselnikHOM', false, 2),
    ('5e57a0c0-0000-4000-8000-000000005308', 'cPohyby_id', 'Pohyb', 'CYVETO.WinControls.Ciselniky.CiselnikPohybyMajetku', false, 3),
    ('5e57a0c0-0000-4000-8000-000000005308', 'cisloFaktury', 'Faktura', 'CYVETO.WinControls.Ciselniky.CiselnikFakturyKeKartamEM', false, 4),
    ('5e57a0c0-0000-4000-8000-000000005309', 's.cislo', 'Středisko HOM', null, false, 1),
    ('5e57a0c0-0000-4000-8000-000000005309', 'cStredisko_id', 'Střediska', 'CYVETO.WinControls.Ciselniky.CiselnikStrediskoMulti', false, 2),
    ('5e57a0c0-0000-4000-8000-000000005309', 'cHOM_id', 'HOM', 'CYVETO.WinControls.Ciselniky.CiselnikHOMMulti', false, 3),
    ('5e57a0c0-0000-4000-8000-000000005309', 'cPohyby_id', 'Pohyby', 'CYVETO.WinControls.Ciselniky.CiselnikPohybyMajetkuMulti', false, 4),
    ('5e57a0c0-0000-4000-8000-000000005309', 'cisloFaktury', 'Faktury', 'CYVETO.WinControls.Ciselniky.CiselnikFakturyKeKartamEMMulti', false, 5),
    ('5e57a0c0-0000-4000-8000-000000005310', 'cTypUcDokladu_id', 'Typ dokladu', 'CYVETO.WinControls.Ciselniky.CiselnikTypuDokladu', false, 1),
    ('5e57a0c0-0000-4000-8000-000000005310', 'cUcet_id', 'Účty', 'CYVETO.WinControls.Ciselniky.CiselnikUcetAnalMulti', false, 2),
    ('5e57a0c0-0000-4000-8000-000000005311', 'cUcet_id', 'Saldokontní účty', 'CYVETO.WinControls.Ciselniky.CiselnikUcetAnalMultiSaldokontni', false, 1),
    ('5e57a0c0-0000-4000-8000-000000005312', 'cTypUcDokladu_id', 'Typy dokladů', 'CYVETO.WinControls.Ciselniky.CiselnikTypuDokladuMulti', false, 1);
