-- Stand-in for SQL Server over PostgreSQL: the code lists that the WPF EDS screens (004) pick from.
set search_path = dbo, public;

-- PSČ (cPSC: _ePSC; CiselnikEDS_PSC_WPF a ciselnikPSC: _ePSC)
create table isp_ePSC (
    id uuid primary key default gen_random_uuid(),
    psc varchar,
    obec varchar,
    posta varchar,
    platnostOd timestamp,
    platnostDo timestamp
);
create view _ePSC as select * from isp_ePSC;
insert into isp_ePSC (psc, obec, posta) values
    ('11000', 'Praha 1', 'Praha 1'),
    ('11810', 'Praha 1', 'Praha 011'),
    ('60200', 'Brno', 'Brno 2');

-- území (CiselnikKodyUzemiWPF a CiselnikKodyUzemi: _eKodyUzemiDD)
create view _eKodyUzemiDD as select id, kodUzemi, nazev from isp_eKodyUzemi;
insert into isp_eKodyUzemi (id, kodUzemi, nazev) values
    ('7c2e1d4f-0000-4000-8000-000000001001', 'CZ010', 'Hlavní město Praha'),
    ('7c2e1d4f-0000-4000-8000-000000001002', 'CZ064', 'Jihomoravský kraj');

-- právní formy (CiselnikKodyPravniFormaWPF a CiselnikKodyPravniForma: _eKodyPravniFormaDD); popis je název formy,
-- seskupeni 1 je územní samosprávný celek (UcastnikPanel: IsPravniForma_usc), 0 ostatní
create view _eKodyPravniFormaDD as select id, kodPravniForma, nazev as popis, seskupeni from isp_eKodyPravniForma;
insert into isp_eKodyPravniForma (id, kodPravniForma, nazev, seskupeni) values
    ('7c2e1d4f-0000-4000-8000-000000001101', '112', 'Společnost s ručením omezeným', '0'),
    ('7c2e1d4f-0000-4000-8000-000000001102', '801', 'Obec', '1');
