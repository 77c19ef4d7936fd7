-- Stand-in for SQL Server over PostgreSQL: what the public calls of part 001 (EDS code lists, EDSCiselniky.cs and the
-- other *_Proxy files) read and write: addresses, spending limits, the G2G links, chapter and centre links, the code
-- trees and the budget-grouping branches. Columns follow the classes' FillDataRowFromPropertiesBeforeSaveMDA / ServerSave.
set search_path = dbo, public;

-- historie změn objektů s historií (SmallHistoricItem: [SQLObjectName]HistoryMDA -> [SQLObjectName]Historie)
create table if not exists _eAdresaHistorie (like _eProjektHistorie including all);

-- přenos záznamu číselníku do dalších EDS databází (EDSCiselnikyUtils.PropsatDoDalsichEDSDb): záznam id tabulky
-- tableName se v každé další EDS databázi (schéma v edsDalsiDatabaze) nahradí stavem ze zdrojové, smazaný se smaže
create table if not exists edsDalsiDatabaze (
    schema varchar primary key
);
create or replace function dsp__SynchronizaceDatDimenzi_EDSDatabaze(id uuid, tableName varchar) returns void language plpgsql as $$
declare
    db record;
begin
    for db in select D.schema from edsDalsiDatabaze D loop
        execute format('delete from %I.%I where id = $1', db.schema, lower(tableName)) using id;
        execute format('insert into %I.%I select * from dbo.%I where id = $1', db.schema, lower(tableName), lower(tableName)) using id;
    end loop;
end $$;

-- vazba banky na adresu (cKodyBankyEAdresa: _eKodyBankyEAdresa; cAdresaSingl.UlozAdresu/SmazAdresu)
create table if not exists isp_eKodyBankyEAdresa (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eKodyBanky_id uuid,
    eAdresa_id uuid
);
create or replace view _eKodyBankyEAdresa as select * from isp_eKodyBankyEAdresa;
create table if not exists _eKodyBankyEAdresaHistorie (like _eProjektHistorie including all);

-- výdajový limit dotačního titulu v systémovém roce (cTitulVydajovyLimit: _eTitulVydajovyLimit); sloupec AktualniSysRok
-- (parametr select v cTitulVydajovyLimitSingl.SaveLimit) říká, zda limit patří do aktuálního systémového roku (nejvyšší
-- rok, jako _eKodyKapitolaRokKontrola); zápis do pohledu jde do tabulky, AktualniSysRok se jen čte
create table if not exists isp_eTitulVydajovyLimit (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    castka numeric(19,2),
    eKodyFunkceStatu_id uuid,
    eKodySystemovyRok_id uuid
);
create or replace view _eTitulVydajovyLimit as
    select L.*, L.eKodySystemovyRok_id is not distinct from (select S.id from isp_eKodySystemovyRok S order by S.rok desc limit 1) as AktualniSysRok
    from isp_eTitulVydajovyLimit L;
create or replace function _eTitulVydajovyLimit_zapis() returns trigger language plpgsql as $$
begin
    if TG_OP = 'INSERT' then
        insert into isp_eTitulVydajovyLimit (id, lastVersion, castka, eKodyFunkceStatu_id, eKodySystemovyRok_id)
        values (coalesce(new.id, gen_random_uuid()), new.lastVersion, new.castka, new.eKodyFunkceStatu_id, new.eKodySystemovyRok_id);
        return new;
    elsif TG_OP = 'UPDATE' then
        update isp_eTitulVydajovyLimit set lastVersion = new.lastVersion, castka = new.castka, eKodyFunkceStatu_id = new.eKodyFunkceStatu_id,
            eKodySystemovyRok_id = new.eKodySystemovyRok_id where id = old.id;
        return new;
    end if;
    delete from isp_eTitulVydajovyLimit where id = old.id;
    return old;
end $$;
create or replace trigger _eTitulVydajovyLimit_zapis instead of insert or update or delete on _eTitulVydajovyLimit
    for each row execute function _eTitulVydajovyLimit_zapis();
create table if not exists _eTitulVydajovyLimitHistorie (like _eProjektHistorie including all);

-- vazby dotačního titulu (funkce státu) z gridů G2G: hodnoticí kritéria, kódy SKP, kódy řádků, priority projektu,
-- právní formy, řádky harmonogramu a správci
create table if not exists isp_eHodnoticiKriteriumTitul (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    vaha int,
    platnostOd timestamp,
    platnostDo timestamp,
    eKodyHodnoticiKriterium_id uuid,
    eKodyFunkceStatu_id uuid
);
create or replace view _eHodnoticiKriteriumTitul as select * from isp_eHodnoticiKriteriumTitul;
create table if not exists _eHodnoticiKriteriumTitulHistorie (like _eProjektHistorie including all);

create table if not exists isp_eKodyFunkceStatuKodySkp (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eKodyFunkceStatu_id uuid,
    eKodySkp_id uuid
);
create or replace view _eKodyFunkceStatuKodySkp as select * from isp_eKodyFunkceStatuKodySkp;
create table if not exists _eKodyFunkceStatuKodySkpHistorie (like _eProjektHistorie including all);

create table if not exists isp_eKodyFunkceStatuKodyRadku (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eKodyFunkceStatu_id uuid,
    eKodyRadku_id uuid,
    povinny boolean
);
create or replace view _eKodyFunkceStatuKodyRadku as select * from isp_eKodyFunkceStatuKodyRadku;
create table if not exists _eKodyFunkceStatuKodyRadkuHistorie (like _eProjektHistorie including all);

create table if not exists isp_eKodyFunkceStatuKodyPrioritaProjektu (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eKodyFunkceStatu_id uuid,
    eKodyPrioritaProjektu_id uuid
);
create or replace view _eKodyFunkceStatuKodyPrioritaProjektu as select * from isp_eKodyFunkceStatuKodyPrioritaProjektu;
create table if not exists _eKodyFunkceStatuKodyPrioritaProjektuHistorie (like _eProjektHistorie including all);

create table if not exists isp_eKodyFunkceStatuKodyPravniForma (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eKodyFunkceStatu_id uuid,
    eKodyPravniForma_id uuid
);
create or replace view _eKodyFunkceStatuKodyPravniForma as select * from isp_eKodyFunkceStatuKodyPravniForma;
create table if not exists _eKodyFunkceStatuKodyPravniFormaHistorie (like _eProjektHistorie including all);

create table if not exists isp_eKodyFunkceStatuKodyHarmonogram (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eKodyFunkceStatu_id uuid,
    eKodyHarmonogram_id uuid,
    povinny boolean
);
create or replace view _eKodyFunkceStatuKodyHarmonogram as select * from isp_eKodyFunkceStatuKodyHarmonogram;
create table if not exists _eKodyFunkceStatuKodyHarmonogramHistorie (like _eProjektHistorie including all);

create table if not exists isp_eKodyFunkceStatuSpravce (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    eKodyFunkceStatu_id uuid,
    cUzivatel_id uuid
);
create or replace view _eKodyFunkceStatuSpravce as select * from isp_eKodyFunkceStatuSpravce;
create table if not exists _eKodyFunkceStatuSpravceHistorie (like _eProjektHistorie including all);

-- vazby bez historie: účelový znak - právní forma, kód řádku - druhové třídění, formulář - kódy řádků
create table if not exists isp_eKodyUcelovyZnakKodyPravniForma (
    id uuid primary key default gen_random_uuid(),
    isp_eKodyUcelovyZnak_ID uuid,
    isp_eKodyPravniForma_ID uuid
);
create or replace view _eKodyUcelovyZnakKodyPravniForma as select * from isp_eKodyUcelovyZnakKodyPravniForma;

create table if not exists isp_eKodyRadkuKodyDruhoveTrideni (
    id uuid primary key default gen_random_uuid(),
    eKodyRadku_id uuid,
    eKodyDruhoveTrideni_id uuid
);
create or replace view _eKodyRadkuKodyDruhoveTrideni as select * from isp_eKodyRadkuKodyDruhoveTrideni;

create table if not exists isp_eFormularePrirazeniEKodyRadku (
    id uuid primary key default gen_random_uuid(),
    eFormularePrirazeni_id uuid,
    eKodyRadku_id uuid
);
create or replace view _eFormularePrirazeniEKodyRadku as select * from isp_eFormularePrirazeniEKodyRadku;

-- banky (cKodyBanky: _eKodyBanky); cKodyBankySMVSEDSSingle.UlozSMVSEDSG2G přepíná příznak smvs
create or replace view _eKodyBanky as select * from isp_eKodyBanky;
create table if not exists _eKodyBankyHistorie (like _eProjektHistorie including all);

-- kapitoly uživatele (cKodyKapitolaUzivatel: _eKodyKapitolaUzivatel; cKodyKapitolaUzivatelSingl)
create table if not exists isp_eKodyKapitolaUzivatel (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    isp_kodyka_id uuid,
    cUzivatel_id uuid
);
create or replace view _eKodyKapitolaUzivatel as select * from isp_eKodyKapitolaUzivatel;
create table if not exists _eKodyKapitolaUzivatelHistorie (like _eProjektHistorie including all);

-- střediska finančního místa (cKodyFinancniMistoStredisko: _eKodyFinancniMistoStredisko)
create table if not exists isp_eKodyFinancniMistoStredisko (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    cStredisko_id uuid,
    cRSPKodyFinancniMisto_id uuid
);
create or replace view _eKodyFinancniMistoStredisko as select * from isp_eKodyFinancniMistoStredisko;
create table if not exists _eKodyFinancniMistoStrediskoHistorie (like _eProjektHistorie including all);

-- stromy číselníků (Akce...KodyUzemi/KodySKP/KodyRadku, cKodyFunkceStatuSingle, cKodyCinnostSingle): rodič ve sloupci
-- e[Kody]_id, platnost podřízených se zúží do platnosti nadřízeného
alter table isp_eKodyUzemi add column if not exists lastVersion int;
alter table isp_eKodyUzemi add column if not exists uroven int;
alter table isp_eKodyUzemi add column if not exists eKodyUzemi_id uuid;
alter table isp_eKodyUzemi add column if not exists platnostOd timestamp;
alter table isp_eKodyUzemi add column if not exists platnostDo timestamp;
create or replace view _eKodyUzemi as select * from isp_eKodyUzemi;
create table if not exists _eKodyUzemiHistorie (like _eProjektHistorie including all);

create or replace view _eKodySKP as select * from isp_eKodySKP;
create table if not exists _eKodySKPHistorie (like _eProjektHistorie including all);

-- (tabulka isp_eKodyRadku a pohled _eKodyRadku jsou v db/30)
create table if not exists _eKodyRadkuHistorie (like _eProjektHistorie including all);

alter table isp_eKodyFunkceStatu add column if not exists hashIISSP varchar;
create or replace view _eKodyFunkceStatu as select * from isp_eKodyFunkceStatu;
create table if not exists _eKodyFunkceStatuHistorie (like _eProjektHistorie including all);

create table if not exists _eKodyCinnostHistorie (like _eProjektHistorie including all);

-- členění rozpočtových seskupení a jeho roky (cKodRaCleneni: _KodyRaCleneni, cKodRaCleneniRok: _KodyRaCleneniRok);
-- podvětev má v kodyRaCleneni_ID nadřízené členění (cKodRaSeskupeniSingl.MaPodVetve)
create table if not exists isp_KodyRaCleneni (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kod_raCleneni varchar,
    popis varchar,
    charakter varchar,
    kodyRaCleneni_ID uuid,
    kodyra_ID uuid,
    platnostOd timestamp,
    platnostDo timestamp
);
create or replace view _KodyRaCleneni as select * from isp_KodyRaCleneni;
create table if not exists _KodyRaCleneniHistorie (like _eProjektHistorie including all);
create table if not exists isp_KodyRaCleneniRok (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    kodyRaCleneni_ID uuid,
    cRozSeskupeni_id uuid,
    cUcetniRok_id uuid,
    platnostOd timestamp,
    platnostDo timestamp
);
create or replace view _KodyRaCleneniRok as select * from isp_KodyRaCleneniRok;
create table if not exists _KodyRaCleneniRokHistorie (like _eProjektHistorie including all);

-- změna aktuálního roku databáze (cKodyKapitolaRokSingle.PosunRokDatabaze, až jsou všechny kapitoly převedeny): aktuální
-- rok databáze je nejvyšší systémový rok, posun založí rok následující
create or replace function dsp__eZmenaRokuDatabaze() returns int language sql as $$
    insert into isp_eKodySystemovyRok (rok, platiOd, platiDo, stav)
    select S.rok + 1, make_date(S.rok + 1, 1, 1), make_date(S.rok + 1, 12, 31), 'A'
    from isp_eKodySystemovyRok S order by S.rok desc limit 1
    returning rok $$;
