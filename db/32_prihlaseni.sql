-- Stand-in for SQL Server over PostgreSQL: the login dialog's other ways in (frmLogin, frmZastup):
-- the list of users one may stand in for, and starting rows to try them.
set search_path = dbo, public;

-- výběr zastupování při přihlášení (CiselnikRZZastupVyber, frmZastup): uživatel relace sám a uživatelé,
-- které smí zastupovat (cUzivatelZastup, platní k dnešku); funkční místa schéma nevede
create function dsp_cRZZastupVyber_select(sessionid uuid)
returns table (id uuid, cUzivatel_id uuid, cFunkcniMisto_id uuid, login varchar, zamestnanec varchar,
    kodMista varchar, nazevMista varchar)
language sql stable as $$
    select u.id, u.id, null::uuid, u.login::varchar, (z.jmeno || ' ' || z.prijmeni)::varchar, null::varchar, null::varchar
    from cLogin l
    join cUzivatel u on u.id = l.cUzivatel_id
    left join cZamestnanec z on z.id = u.cZamestnanec_id
    where l.id = dsp_cRZZastupVyber_select.sessionid
    union all
    select zu.id, zu.id, null::uuid, zu.login::varchar, (z.jmeno || ' ' || z.prijmeni)::varchar, null::varchar, null::varchar
    from cLogin l
    join cUzivatelZastup uz on uz.cUzivatel_id = l.cUzivatel_id
    join cUzivatel zu on zu.id = uz.cUzivatel_id_zastupovany and zu.aktivni
    left join cZamestnanec z on z.id = zu.cZamestnanec_id
    where l.id = dsp_cRZZastupVyber_select.sessionid
      and localtimestamp between coalesce(uz.platnostOd, '-infinity') and coalesce(uz.platnostDo, 'infinity')
$$;

-- počáteční řádky: uživatel zastupce (heslo zastupce) smí zastupovat uživatele novak (heslo novak);
-- zastupování se používá (parametr PouzitZastupovani)
insert into cZamestnanec (id, osobniCislo, jmeno, prijmeni, cStredisko_id) values
    ('5b3c2d7e-0000-4000-8000-000000003201', '3201', 'Jan', 'Novák', '5b3c2d7e-0000-4000-8000-000000000101'),
    ('5b3c2d7e-0000-4000-8000-000000003202', '3202', 'Eva', 'Zástupcová', '5b3c2d7e-0000-4000-8000-000000000101');
insert into cUzivatel (id, login, heslo, cZamestnanec_id, cOrganizacniStruktura_id, osobniCislo) values
    ('5b3c2d7e-0000-4000-8000-000000003211', 'novak', encode(sha256(convert_to('novak', 'UTF8')), 'base64'),
        '5b3c2d7e-0000-4000-8000-000000003201', '5b3c2d7e-0000-4000-8000-000000000201', '3201'),
    ('5b3c2d7e-0000-4000-8000-000000003212', 'zastupce', encode(sha256(convert_to('zastupce', 'UTF8')), 'base64'),
        '5b3c2d7e-0000-4000-8000-000000003202', '5b3c2d7e-0000-4000-8000-000000000201', '3202');
insert into cUzivatelPravo (cUzivatel_id, pravo, pristup) values
    ('5b3c2d7e-0000-4000-8000-000000003211', '*', 3),
    ('5b3c2d7e-0000-4000-8000-000000003212', '*', 3);
insert into cUzivatelZastup (cUzivatel_id, cUzivatel_id_zastupovany) values
    ('5b3c2d7e-0000-4000-8000-000000003212', '5b3c2d7e-0000-4000-8000-000000003211');
update cParametry set hodnota = '1' where klic = 'PouzitZastupovani';

-- přihlášení účtem Windows (frmLogin "Uživatel windows"): důvěryhodné přihlášení jménem, které dává prostředí
-- (pod Mono uživatel systému, zde root); jiný uživatel systému se přidá stejně
insert into cUzivatel (id, login, cZamestnanec_id, cOrganizacniStruktura_id) values
    ('5b3c2d7e-0000-4000-8000-000000003213', 'root', '5b3c2d7e-0000-4000-8000-000000000301', '5b3c2d7e-0000-4000-8000-000000000201');
insert into cUzivatelPravo (cUzivatel_id, pravo, pristup) values ('5b3c2d7e-0000-4000-8000-000000003213', '*', 3);
