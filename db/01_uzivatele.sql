-- Stand-in for SQL Server over PostgreSQL: users, login sessions, session info and rights.
set search_path = dbo, public;

create table cStredisko (
    id uuid primary key default gen_random_uuid(),
    cislo varchar(20) not null,
    nazev varchar(200),
    cStredisko_id_parent uuid,
    isp_kodyKa_id uuid,
    platnostOd timestamp,
    platnostDo timestamp
);

create table cOrganizacniStruktura (
    id uuid primary key default gen_random_uuid(),
    kod varchar(20) not null,
    nazev varchar(200),
    ulice varchar(100),
    psc varchar(10),
    obec varchar(100),
    stat varchar(100),
    ico varchar(12),
    dic varchar(14)
);

create table cUcetniRok (
    id uuid primary key default gen_random_uuid(),
    rok int not null,
    platiOd timestamp not null,
    platiDo timestamp not null
);

create table cZamestnanec (
    id uuid primary key default gen_random_uuid(),
    osobniCislo varchar(20),
    jmeno varchar(100),
    prijmeni varchar(100),
    cStredisko_id uuid references cStredisko(id),
    vznikPPV timestamp,
    ukonceniPPV timestamp
);

-- heslo: Password.Hash hesla (SHA-256 UTF-8 textu hesla v Base64)
create table cUzivatel (
    id uuid primary key default gen_random_uuid(),
    login varchar(100) not null unique,
    heslo varchar(200),
    cZamestnanec_id uuid references cZamestnanec(id),
    cOrganizacniStruktura_id uuid references cOrganizacniStruktura(id),
    aktivni boolean not null default true,
    povolitZmenuHesla boolean not null default true,
    platnostOd timestamp,
    platnostDo timestamp,
    generalMail boolean,
    cStredisko_id uuid references cStredisko(id),
    osobniCislo varchar(20)
);

-- role a skupiny uživatelů a jejich přiřazení uživatelům (cRoleUzivatel, cUzivatelSkupina)
create table cRole (
    id uuid primary key default gen_random_uuid(),
    nazev varchar(200) not null
);

create table cRoleUzivatel (
    id uuid primary key default gen_random_uuid(),
    cUzivatel_id uuid not null references cUzivatel(id),
    cRole_id uuid not null references cRole(id)
);

create table cSkupinaUziv (
    id uuid primary key default gen_random_uuid(),
    kod varchar(50) not null,
    nazev varchar(200)
);

create table cUzivatelSkupina (
    id uuid primary key default gen_random_uuid(),
    cUzivatel_id uuid not null references cUzivatel(id),
    cSkupinaUziv_id uuid not null references cSkupinaUziv(id)
);

create view cUzivatelSkupinaStandard as
    select us.id, us.cUzivatel_id, us.cSkupinaUziv_id, s.kod, s.nazev
    from cUzivatelSkupina us join cSkupinaUziv s on s.id = us.cSkupinaUziv_id;

-- přihlášení (relace): id je ID relace (Session.Current.ID); heslo se neukládá (sloupec je pro řádek objektu cLogin)
create table cLogin (
    id uuid primary key default gen_random_uuid(),
    cUzivatel_id uuid not null references cUzivatel(id),
    login varchar(100),
    heslo varchar(200),
    identity varchar(400),
    trusted boolean,
    dbName varchar(100),
    dbServerName varchar(100),
    applicationIdentifier int,
    ldapRoles varchar(4000),
    cas timestamp not null default localtimestamp,
    -- zastupování zvolené v relaci (dsp_cRightsCacheU_insert): typ (InnerSession.TypZastupu) a zastupovaný uživatel
    typZastupu int not null default 0,
    cUzivatel_id_zastupovany uuid references cUzivatel(id)
);

-- koho smí uživatel zastupovat (cUzivatel_id zastupuje cUzivatel_id_zastupovany), v období platnosti
create table cUzivatelZastup (
    id uuid primary key default gen_random_uuid(),
    cUzivatel_id uuid not null references cUzivatel(id),
    cUzivatel_id_zastupovany uuid not null references cUzivatel(id),
    platnostOd timestamp,
    platnostDo timestamp
);

-- přihlášení (cLogin.ClientSave): ověří jméno a heslo (login a Password.Hash nezašifrované, trusted = bez hesla),
-- založí relaci a vrátí její řádek; jinak chyba "User does not exists or invalid password"
create function dsp_cLogin_insert(id uuid default null, login varchar default null, heslo varchar default null,
    trusted boolean default false, dbName varchar default null, dbServerName varchar default null,
    applicationIdentifier int default null, ldapRoles varchar default null, identity varchar default null)
returns setof cLogin language plpgsql as $$
declare
    v_uzivatel uuid;
    v_id uuid := coalesce(dsp_cLogin_insert.id, gen_random_uuid());
begin
    select u.id into v_uzivatel from cUzivatel u
    where lower(u.login) = lower(dsp_cLogin_insert.login) and u.aktivni
      and (dsp_cLogin_insert.trusted or u.heslo = dsp_cLogin_insert.heslo);
    if v_uzivatel is null then
        raise exception 'User does not exists or invalid password';
    end if;
    insert into cLogin (id, cUzivatel_id, login, identity, trusted, dbName, dbServerName, applicationIdentifier, ldapRoles)
    values (v_id, v_uzivatel, dsp_cLogin_insert.login, dsp_cLogin_insert.identity, coalesce(dsp_cLogin_insert.trusted, false),
        dsp_cLogin_insert.dbName, dsp_cLogin_insert.dbServerName, dsp_cLogin_insert.applicationIdentifier, dsp_cLogin_insert.ldapRoles);
    return query select * from cLogin l where l.id = v_id;
end $$;

-- přihlášení uživatelé (cActiveUsersSingl_Proxy.NewUser/DeleteUser), id = ID relace
create table cActiveUsers (
    id uuid primary key,
    login varchar(100),
    cUzivatel_id uuid,
    jmenoZamestnance varchar(200),
    cisloStrediska varchar(20),
    nazevStrediska varchar(200),
    domena varchar(100),
    pocitac varchar(100),
    uzivatelWindows varchar(100),
    softID varchar(100),
    cas timestamp not null default localtimestamp
);

-- údaje relace (ServerSession.GetSessionInfo): jeden řádek
create function dsp_cSessionInfo_select(sessionid uuid, proAktualniDatum boolean default false)
returns table (id uuid, login varchar, cUzivatel_id uuid, cUzivatel_id_zastupovany uuid, uzelDb int,
    cZamestnanec_id uuid, jmenoZamestnance varchar, cStredisko_id uuid, cisloStrediska varchar, nazevStrediska varchar,
    cOrganizacniStruktura_id uuid, kodUtvaru varchar, nazevUtvaru varchar, uliceUtvaru varchar, pscUtvaru varchar,
    nazevObceUtvaru varchar, statUtvaru varchar, ico varchar, dic varchar,
    cUcetniRok_id uuid, ucetniRok int, ucetniRok_platiOd timestamp, ucetniRok_platiDo timestamp,
    verzeDB varchar, jeKohoZastupovat boolean, loginZastupovany varchar, jmenoZamestnanceZastupovany varchar)
language sql stable as $$
    select l.id, u.login::varchar, u.id, l.cUzivatel_id_zastupovany, 1,
        z.id, (z.jmeno || ' ' || z.prijmeni)::varchar, s.id, s.cislo, s.nazev,
        o.id, o.kod, o.nazev, o.ulice, o.psc, o.obec, o.stat, o.ico, o.dic,
        r.id, r.rok, r.platiOd, r.platiDo,
        '1.0'::varchar,
        exists (select 1 from cUzivatelZastup uz join cUzivatel zu on zu.id = uz.cUzivatel_id_zastupovany
            where uz.cUzivatel_id = u.id and zu.aktivni and localtimestamp between coalesce(uz.platnostOd, '-infinity') and coalesce(uz.platnostDo, 'infinity')),
        zu.login::varchar, (zz.jmeno || ' ' || zz.prijmeni)::varchar
    from cLogin l
    join cUzivatel u on u.id = l.cUzivatel_id
    left join cUzivatel zu on zu.id = l.cUzivatel_id_zastupovany
    left join cZamestnanec zz on zz.id = zu.cZamestnanec_id
    left join cZamestnanec z on z.id = u.cZamestnanec_id
    left join cStredisko s on s.id = z.cStredisko_id
    left join cOrganizacniStruktura o on o.id = u.cOrganizacniStruktura_id
    left join lateral (select * from cUcetniRok r where localtimestamp between r.platiOd and r.platiDo order by r.rok desc limit 1) r on true
    where l.id = sessionid
$$;

-- zvolený účetní rok relace (TempUtils.VratUcetniRok: platiOd - platiDo ve stavovém řádku WPF), týž jako v údajích relace
create function dsp_cVybranyUcetniRok_select(sessionid uuid)
returns table (id uuid, rok int, platiOd timestamp, platiDo timestamp) language sql stable as $$
    select i.cUcetniRok_id, i.ucetniRok, i.ucetniRok_platiOd, i.ucetniRok_platiDo from dsp_cSessionInfo_select(sessionid) i
$$;

-- práva uživatelů: pravo = kód agendy/modulu/akce nebo '*' (všechna neuvedená), pristup 0 zakázáno, 1 čtení, 2 zápis, 3 spuštění
create table cUzivatelPravo (
    id uuid primary key default gen_random_uuid(),
    cUzivatel_id uuid not null references cUzivatel(id),
    pravo varchar(200) not null,
    pristup int not null
);

-- cache práv relace (SessionRights.Nacti: dsp_cRightsCacheU_select se sessionid)
create table cRightsCacheU (
    sessionid uuid not null,
    cUzivatel_id uuid not null,
    pravo varchar(200) not null,
    pristup int not null
);

-- pregenerování cache práv uživatele id v relaci sessionid (se zastupovaným uživatelem jeho práva)
create function dsp_cRightsCacheU_insert(sessionid uuid, id uuid, typZastupu int default 0,
    cUzivatel_id_zastupovany uuid default null, cFunkcniMisto_id uuid default null, trusted boolean default false)
returns void language sql as $$
    update cLogin l set typZastupu = coalesce(dsp_cRightsCacheU_insert.typZastupu, 0),
        cUzivatel_id_zastupovany = dsp_cRightsCacheU_insert.cUzivatel_id_zastupovany
    where l.id = dsp_cRightsCacheU_insert.sessionid;
    delete from cRightsCacheU c where c.sessionid = dsp_cRightsCacheU_insert.sessionid;
    insert into cRightsCacheU (sessionid, cUzivatel_id, pravo, pristup)
    select dsp_cRightsCacheU_insert.sessionid, p.cUzivatel_id, p.pravo, p.pristup
    from cUzivatelPravo p
    where p.cUzivatel_id = coalesce(dsp_cRightsCacheU_insert.cUzivatel_id_zastupovany, dsp_cRightsCacheU_insert.id);
$$;

-- zahození cache práv uživatele id (před novým vygenerováním)
create function dsp_cRightsCacheUChange_delete(id uuid) returns void language sql as $$
    delete from cRightsCacheU c where c.cUzivatel_id = dsp_cRightsCacheUChange_delete.id;
$$;

-- moduly a parametry
create table cModul (
    id uuid primary key default gen_random_uuid(),
    kodModulu varchar(10) not null unique,
    popis varchar(200)
);

create table cParametry (
    id uuid primary key default gen_random_uuid(),
    cModul_id uuid not null references cModul(id),
    klic varchar(100) not null,
    hodnota varchar(4000),
    popis varchar(400)
);

-- počáteční řádky: uživatel admin s heslem admin a všemi právy
insert into cModul (id, kodModulu, popis) values
    ('5b3c2d7e-0000-4000-8000-000000000001', 'GC', 'Globální číselníky'),
    ('5b3c2d7e-0000-4000-8000-000000000002', 'EDS', 'Evidenční dotační systém');
insert into cParametry (cModul_id, klic, hodnota, popis) values
    ('5b3c2d7e-0000-4000-8000-000000000001', 'PouzitZastupovani', '0', 'Použít zastupování'),
    ('5b3c2d7e-0000-4000-8000-000000000001', 'PovolitZmenuHesla', '1', 'Povolit změnu hesla');
insert into cStredisko (id, cislo, nazev) values ('5b3c2d7e-0000-4000-8000-000000000101', '100', 'Ústředí');
insert into cOrganizacniStruktura (id, kod, nazev, ulice, psc, obec, stat, ico, dic)
    values ('5b3c2d7e-0000-4000-8000-000000000201', 'MIN', 'Ministerstvo', 'Letenská 15', '11810', 'Praha 1', 'Česká republika', '00006947', 'CZ00006947');
insert into cUcetniRok (rok, platiOd, platiDo)
    select r, make_timestamp(r, 1, 1, 0, 0, 0), make_timestamp(r, 12, 31, 23, 59, 59) from generate_series(2020, 2035) r;
insert into cZamestnanec (id, osobniCislo, jmeno, prijmeni, cStredisko_id)
    values ('5b3c2d7e-0000-4000-8000-000000000301', '1', 'Správce', 'Systému', '5b3c2d7e-0000-4000-8000-000000000101');
insert into cUzivatel (id, login, heslo, cZamestnanec_id, cOrganizacniStruktura_id, osobniCislo)
    values ('5b3c2d7e-0000-4000-8000-000000000401', 'admin', encode(sha256(convert_to('admin', 'UTF8')), 'base64'),
        '5b3c2d7e-0000-4000-8000-000000000301', '5b3c2d7e-0000-4000-8000-000000000201', '1');
insert into cUzivatelPravo (cUzivatel_id, pravo, pristup) values ('5b3c2d7e-0000-4000-8000-000000000401', '*', 3);

-- oživení relace (cActiveUsersSingl_Proxy.UpdateUser): čas poslední aktivity, vrací čas serveru
create function dsp_cActiveUsersOziveni_select(id uuid, cUzivatel_id uuid default null, login varchar default null)
returns table (cas timestamp) language sql as $$
    insert into cActiveUsers as a (id, cUzivatel_id, login) values (dsp_cActiveUsersOziveni_select.id,
        dsp_cActiveUsersOziveni_select.cUzivatel_id, dsp_cActiveUsersOziveni_select.login)
    on conflict on constraint cactiveusers_pkey do update set cas = localtimestamp;
    select localtimestamp;
$$;

-- upozornění uživatelům; nepřečtené upozornění s kodAgendy otevře po přihlášení tu agendu
create table cUpozorneni (
    id uuid primary key default gen_random_uuid(),
    cUzivatel_id uuid not null references cUzivatel(id),
    text varchar(4000),
    kodAgendy varchar(100),
    precteno boolean not null default false,
    cas timestamp not null default localtimestamp
);

-- nová upozornění uživatele relace (PregenerujCacheAPrenactiPravaClientOnly.HledejVNovychUpozorneni)
create function dsp_cUpozorneniNove_select(sessionid uuid) returns table (id uuid, text varchar, kodAgendy varchar, cas timestamp)
language sql stable as $$
    select u.id, u.text, u.kodAgendy, u.cas from cUpozorneni u
    join cLogin l on l.cUzivatel_id = u.cUzivatel_id
    where l.id = sessionid and not u.precteno
    order by u.cas
$$;

-- záznam činnosti uživatele (cUserActivity): otevření formulářů, načtení číselníků, sestavy
create table cUserActivity (
    id uuid primary key,
    sessionid uuid,
    objekt varchar(400),
    akce varchar(200),
    typAkce varchar(200),
    detail varchar(4000),
    casOd timestamp,
    trvaniMs bigint,
    rozsah int,
    chyba varchar(4000)
);

-- tipy na zrychlení (cPerformanceTipSingle_Proxy): pomalé operace klientů
create table cPerformanceTip (
    id uuid primary key,
    sessionid uuid,
    popis varchar(4000),
    dobaMs bigint,
    cas timestamp
);

-- certifikáty pro přihlášení (cLoginSingl_Proxy.ZalogujUzivatelePresCertifikat): otisk certifikátu -> uživatel
create table cUzivatelCertifikat (
    thumbprint varchar(100) primary key,
    cUzivatel_id uuid not null references cUzivatel(id)
);

-- uživatel certifikátu (přihlašovací jméno), jen aktivní
create function dsp_cUzivatelCertifikat_select(thumbprint varchar default null)
returns table (thumbprint varchar, cUzivatel_id uuid, login varchar) language sql stable as $$
    select c.thumbprint, u.id, u.login from cUzivatelCertifikat c join cUzivatel u on u.id = c.cUzivatel_id
    where u.aktivni and (dsp_cUzivatelCertifikat_select.thumbprint is null or upper(c.thumbprint) = upper(dsp_cUzivatelCertifikat_select.thumbprint))
$$;
