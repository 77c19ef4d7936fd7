-- Stand-in for SQL Server over PostgreSQL: the code lists that the EDS project form (004 frmEDS and its panels) picks from.
set search_path = dbo, public;

-- banky (ciselnikKodyBanky: _eKodyBankyDD; sloupce podle cKodyBanky, stát podle _eKodyBankyAgendaP2O)
create table isp_eKodyBanky (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodBanky varchar, swift varchar, nazev varchar, zkratka varchar,
    platnostOd timestamp, platnostDo timestamp, cStat_id uuid, smvs varchar
);
create view _eKodyBankyDD as
    select B.*, ST.kodStatuZkraceny from isp_eKodyBanky B left join cStat ST on ST.id = B.cStat_id;
insert into isp_eKodyBanky (kodBanky, swift, nazev, zkratka, cStat_id) values
    ('0100', 'KOMBCZPP', 'Komerční banka, a.s.', 'KB', '7c2e1d4f-0000-4000-8000-000000000001'),
    ('0300', 'CEKOCZPP', 'Československá obchodní banka, a.s.', 'ČSOB', '7c2e1d4f-0000-4000-8000-000000000001'),
    ('0710', 'CNBACZPP', 'Česká národní banka', 'ČNB', '7c2e1d4f-0000-4000-8000-000000000001'),
    ('0800', 'GIBACZPX', 'Česká spořitelna, a.s.', 'ČS', '7c2e1d4f-0000-4000-8000-000000000001');

-- činnosti (CiselnikKodyCinnost: _eKodyCinnostDD); strom: rodič eKodyCinnost_id, text doStromu, ikona podle
-- _eKodyCinnostAgendaP2O.Uroven
create view _eKodyCinnostDD as
    select C.*, C.kod || ' - ' || C.popis as doStromu,
        case C.charakter when 'V' then C.urovenHierarchie else C.urovenHierarchie + 6 end as ikona, true as vybratelny
    from isp_eKodyCinnost C;

-- funkce státu, tj. programy a dotační tituly (CiselnikKodyFunkceStatu*: _eKodyFunkceStatuDD; sloupce podle
-- cKodyFunkceStatu); strom: rodič eKodyFunkceStatu_id, text a ikona podle _eKodyFunkceStatuAgendaP2O
create table isp_eKodyFunkceStatu (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kod varchar, charakter varchar, popis varchar, cilVlady varchar, zavaznost varchar, prurezovy varchar,
    profilujici varchar, identifikacniUdaje varchar, bilance varchar, indikatory varchar, parametry varchar,
    harmonogram varchar, eKodyKapitola_id uuid, druh varchar, eKodyCinnost_id uuid, eKodyFunkceStatu_id uuid,
    urovenHierarchie int, typ varchar, eKodyPoskytovatel_id uuid, "limit" varchar, doplnkoveInformace varchar,
    schvalenoVladou varchar, pouzitiUkazatele varchar, platnostOd timestamp, platnostDo timestamp
);
create view _eKodyFunkceStatuDD as
    select FS.*,
        case when FS.urovenHierarchie = 0 then 'Program ' || FS.kod || ' - ' || FS.popis else FS.kod || ' -  ' || FS.popis end as doStromu,
        case FS.charakter when 'V' then FS.urovenHierarchie else FS.urovenHierarchie + 7 end as ikona, true as vybratelny
    from isp_eKodyFunkceStatu FS;
insert into isp_eKodyFunkceStatu (id, kod, charakter, popis, druh, eKodyKapitola_id, eKodyFunkceStatu_id, urovenHierarchie, typ) values
    ('7c2e1d4f-0000-4000-8000-000000000401', '312010', 'V', 'Rozvoj a obnova materiálně technické základny MF', 'I',
     '7c2e1d4f-0000-4000-8000-000000000201', null, 1, 'E'),
    ('7c2e1d4f-0000-4000-8000-000000000402', '312012', 'V', 'Reprodukce majetku ústředí', 'I',
     '7c2e1d4f-0000-4000-8000-000000000201', '7c2e1d4f-0000-4000-8000-000000000401', 2, 'E'),
    ('7c2e1d4f-0000-4000-8000-000000000403', '333010', 'V', 'Rozvoj a obnova materiálně technické základny regionálních škol', 'I',
     '7c2e1d4f-0000-4000-8000-000000000202', null, 1, 'E');

-- priority projektu (ciselnikKodyPrioritaProjektu: _eKodyPrioritaProjektuDD; sloupce podle cKodyPrioritaProjektu)
create table isp_eKodyPrioritaProjektu (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodPrioritaProjektu varchar, popis varchar, platnostOd timestamp, platnostDo timestamp
);
create view _eKodyPrioritaProjektuDD as select * from isp_eKodyPrioritaProjektu;
insert into isp_eKodyPrioritaProjektu (id, kodPrioritaProjektu, popis) values
    ('7c2e1d4f-0000-4000-8000-000000000901', '1', 'Nejvyšší priorita'),
    ('7c2e1d4f-0000-4000-8000-000000000902', '2', 'Střední priorita'),
    ('7c2e1d4f-0000-4000-8000-000000000903', '3', 'Nízká priorita');

-- SKP (CiselnikKoduKSD: _eKodySkpDD; sloupce podle cKodySKP); strom: rodič eKodySKP_id, text proStrom
create table isp_eKodySKP (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    klasifikace varchar, kod varchar, nazev varchar, uroven int, eKodySKP_id uuid, platnostOd timestamp, platnostDo timestamp
);
create view _eKodySkpDD as
    select S.*, S.kod || ' - ' || S.nazev as proStrom, S.uroven as ikona, true as vybratelny from isp_eKodySKP S;
insert into isp_eKodySKP (id, klasifikace, kod, nazev, uroven, eKodySKP_id) values
    ('7c2e1d4f-0000-4000-8000-000000000501', 'SKP', '45', 'Stavební práce', 1, null),
    ('7c2e1d4f-0000-4000-8000-000000000502', 'SKP', '452', 'Stavební práce na kompletních stavbách nebo jejich částech', 2, '7c2e1d4f-0000-4000-8000-000000000501'),
    ('7c2e1d4f-0000-4000-8000-000000000503', 'SKP', '453', 'Stavební instalace', 2, '7c2e1d4f-0000-4000-8000-000000000501');

-- typy projektu a jejich vazby (CiselnikKodyTypyProjektuVazba: _eKodyTypuProjektuVazbaDD, sloupce podle cKodyTypuProjektu
-- a cKodyTypuProjektuVazba): typ T s předchůdcem eKodyTypuProjektu_id_pred, typ s více předchůdci má více řádků
create table isp_eKodyTypuProjektu (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodTypProjektu varchar, popis varchar, dotace varchar, uzivatelsky varchar, limitka varchar, prikaz varchar,
    statniRozpocet varchar, typ varchar, platnostOd timestamp, platnostDo timestamp
);
create table isp_eKodyTypuProjektuVazba (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eKodyTypuProjektu_id_pred uuid, eKodyTypuProjektu_id_post uuid
);
create view _eKodyTypuProjektuVazbaDD as
    select T.*, V.eKodyTypuProjektu_id_pred
    from isp_eKodyTypuProjektu T left join isp_eKodyTypuProjektuVazba V on V.eKodyTypuProjektu_id_post = T.id;
insert into isp_eKodyTypuProjektu (id, kodTypProjektu, popis, dotace, typ) values
    ('7c2e1d4f-0000-4000-8000-000000000601', 'E0', 'Záměr projektu', 'A', 'E'),
    ('7c2e1d4f-0000-4000-8000-000000000602', 'E1', 'Investiční záměr', 'A', 'E'),
    ('7c2e1d4f-0000-4000-8000-000000000603', 'N1', 'Neinvestiční projekt', 'A', 'E'),
    ('7c2e1d4f-0000-4000-8000-000000000604', 'N2', 'Neinvestiční projekt s předfinancováním', 'P', 'E');
insert into isp_eKodyTypuProjektuVazba (eKodyTypuProjektu_id_pred, eKodyTypuProjektu_id_post) values
    ('7c2e1d4f-0000-4000-8000-000000000601', '7c2e1d4f-0000-4000-8000-000000000602');

-- předvolby účastníků (CiselnikUcastnik: _eProjektUcastnikDD): řádek účastníka s názvem, celou adresou a identifikátory
-- v pořadí, jak je skládá UcastnikPanel
create view _eProjektUcastnikDD as
    select U.*,
        coalesce(nullif(U.obchodniJmeno, ''), trim(coalesce(U.prijmeni, '') || ' ' || coalesce(U.jmeno, ''))) as ucastnik,
        trim(coalesce(U.ulice, '') || coalesce(' ' || U.cisloEvidencni, '') || coalesce(' ' || U.cisloPopisne, '')
            || coalesce('/' || U.cisloOrientacni, '') || coalesce(' ' || U.psc, '') || coalesce(' ' || U.obec, '')
            || coalesce(' Pošta ' || U.dorucovaciPosta, '')) as AdresaCela,
        coalesce(U.iC, '') || coalesce(U.rodneCislo, '') || coalesce(U.iCZahranici, '') || coalesce(', ' || U.dIC, '') as idodico
    from isp_eProjektUcastnik U;

-- účely (CiselnikKodyUcel: _eRSPKodyUcelDD, s kapitolou; CiselnikRSPKodyUcel: cRSPKodyUcel)
create table cRSPKodyUcel (
    id uuid primary key default gen_random_uuid(),
    kod varchar, nazev varchar, popis varchar, eKodyKapitola_id uuid, platnostOd timestamp, platnostDo timestamp
);
create view _eRSPKodyUcelDD as
    select U.*, K.kod_ka as kodKapitola, K.popis as popisKapitola from cRSPKodyUcel U left join isp_eKodyKa K on K.id = U.eKodyKapitola_id;
insert into cRSPKodyUcel (id, kod, nazev, popis, eKodyKapitola_id) values
    ('7c2e1d4f-0000-4000-8000-000000001201', '01', 'Investiční převod', 'Investiční převod prostředků', '7c2e1d4f-0000-4000-8000-000000000201'),
    ('7c2e1d4f-0000-4000-8000-000000001202', '02', 'Neinvestiční převod', 'Neinvestiční převod prostředků', '7c2e1d4f-0000-4000-8000-000000000201');

-- měny formuláře (CiselnikMena: cCiselnikMena); popis je název měny
create view cCiselnikMena as select M.*, M.nazev as popis from cMena M;

-- záznamové jednotky (CiselnikRSPKodyZaznamovaJednotka: cRSPKodyZaznamovaJednotka); řádek NIC jako v cDataFormu
create table cRSPKodyZaznamovaJednotka (
    id uuid primary key default gen_random_uuid(),
    kod varchar, nazev varchar, popis varchar, platnostOd timestamp, platnostDo timestamp
);
insert into cRSPKodyZaznamovaJednotka (id, kod, nazev, popis) values
    ('ebac676c-63d9-4644-9263-3238598994e8', 'NIC', 'Nepoužívat', 'Nepoužívat');

-- střediska (ciselnikStrediskoEDS: cStrediskoCiselnikEDS)
create view cStrediskoCiselnikEDS as select * from cStredisko;

-- řádky harmonogramu (CiselnikKodyHarmonogram: _eKodyHarmonogramDD; sloupce podle cKodyHarmonogram); id pevná jako v šabloně titulu
-- (program/Sablony), z níž formulář posílá id řádku, stejně jako u ostatních číselníků šablony
create table isp_eKodyHarmonogram (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodRadku varchar, popisRadku varchar, typ varchar, opakovatelny boolean, systemovy boolean,
    eKodyOrgZarazeni_id uuid, platnostOd timestamp, platnostDo timestamp
);
create view _eKodyHarmonogramDD as select * from isp_eKodyHarmonogram;
insert into isp_eKodyHarmonogram (id, kodRadku, popisRadku, opakovatelny, systemovy) values
    ('7c2e1d4f-0000-4000-8000-000000000711', '1', 'Příprava projektu', false, false),
    ('7c2e1d4f-0000-4000-8000-000000000712', '2', 'Realizace projektu', false, false),
    ('7c2e1d4f-0000-4000-8000-000000000713', '3', 'Vyhodnocení projektu', false, false);

-- harmonogram projektu (cHarmonogram: _eHarmonogram; záložka Harmonogram: _eHarmonogramGrid s údaji řádku harmonogramu;
-- editKod_ra 'N' u systémového řádku, jehož kód a termíny grid nedovolí měnit);
-- EKodyHarmonogram_id v tvaru, podle kterého cHarmonogram.UpravHistoryPredSave převádí id v historii na kód; hashbyteCol se
-- jen čte
create table isp_eHarmonogram (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eProjekt_id uuid, EKodyHarmonogram_id uuid, poradoveCislo int, datumZahajeni timestamp, datumUkonceni timestamp,
    zavaznostDatumZahajeni varchar, zavaznostDatumUkonceni varchar, poznamka varchar, hashbyteCol varchar
);
create view _eHarmonogram as select * from isp_eHarmonogram;
create view _eHarmonogramGrid as
    select H.*, K.kodRadku, K.popisRadku, K.systemovy,
        case when K.systemovy then 'N' else 'A' end as editKod_ra
    from isp_eHarmonogram H left join isp_eKodyHarmonogram K on K.id = H.eKodyHarmonogram_id;

-- cíle (záměr) projektu (cCil: _eCil; sloupce podle cCil); hashbyteCol se jen čte
create table isp_eCil (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eProjekt_id uuid, poradoveCislo int, cil varchar, hashbyteCol varchar
);
create view _eCil as select * from isp_eCil;

-- indikátory projektu (cIndikator: _eIndikator; sloupce podle cIndikator)
create table isp_eIndikator (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eProjekt_id uuid, poradoveCislo int, cislo varchar, indikator varchar, typIndikatoru varchar, zdroj varchar,
    jednotka varchar, vychoziHodnota numeric(19,4), cilovaHodnota numeric(19,4), minHodnota numeric(19,4),
    maxHodnota numeric(19,4), jednotkovaCena numeric(19,4), datumCile timestamp, zavaznost varchar
);
create view _eIndikator as select * from isp_eIndikator;
