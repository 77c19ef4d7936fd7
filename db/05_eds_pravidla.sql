-- Stand-in for SQL Server over PostgreSQL: EDS year roll-over, balances and code-list links (cIsprofinMain, cKodyKapitolaRokSingle, cKodyUcelovyZnakKodyRadkuSingl, cProjektPvsSingl).
set search_path = dbo, public;

-- systémové roky (cKodySystemovyRok: _eKodySystemovyRok); aktuální rok databáze je nejvyšší rok
create table isp_eKodySystemovyRok (
    id uuid primary key default gen_random_uuid(),
    rok int not null,
    platiOd timestamp,
    platiDo timestamp,
    stav varchar
);
create view _eKodySystemovyRok as select * from isp_eKodySystemovyRok;
insert into isp_eKodySystemovyRok (rok, platiOd, platiDo, stav) values (2025, '2025-01-01', '2025-12-31', 'A');

-- rok kapitoly (cKodyKapitolaRok: _eKodyKapitolaRok)
create table isp_eKodyKapitolaRok (
    id uuid primary key default gen_random_uuid(),
    rok int not null,
    eKodyKapitola_id uuid not null,
    naroky boolean,
    naklady boolean
);
create view _eKodyKapitolaRok as select * from isp_eKodyKapitolaRok;

-- bilance projektu (cBilance: _eBilance; kódy řádku, účelového znaku a druhového třídění v tvaru, podle kterého
-- cBilance.UpravHistoryPredSave převádí id v historii na kód) a její roky (cBilanceRoky: _eBilanceRoky)
create table isp_eBilance (
    id uuid primary key default gen_random_uuid(),
    EKodyRadku_ID uuid, EKodyUcelovyZnak_ID uuid, EKodyDruhoveTrideni_ID uuid, spolufinancovani varchar, nnpv varchar,
    skutecnostProjektu numeric(19,2), prevodDoAgregace numeric(19,2), odvodDoSR numeric(19,2), zavaznost varchar,
    minHodnota numeric(19,2), maxHodnota numeric(19,2), min int, max int, datzap timestamp, eProjekt_id uuid,
    poznamka varchar, kamarad_id uuid, hashbyteCol varchar, eKodyOdvetvoveTrideni_id uuid, cRSPKodyZdroj_id uuid, cRSPKodyUcel_id uuid
);
create view _eBilance as select * from isp_eBilance;
create table isp_eBilanceRoky (
    id uuid primary key default gen_random_uuid(),
    rok int, schvaleny numeric(19,2), upraveny numeric(19,2), dokumentace numeric(19,2), castka numeric(19,2),
    skutecnost numeric(19,2), rezerva1 numeric(19,2), rezerva2 numeric(19,2), eBilance_id uuid, kamarad_id uuid, hashbyteCol varchar
);
create view _eBilanceRoky as select * from isp_eBilanceRoky;

-- akce kapitoly, jejichž čerpání (skutečnost) v roce kapitoly převyšuje návrh (částku): brání převodu roku kapitoly
create view _ePrevodRokuKontrola as
    select distinct P.cisloEDS, P.eKodyKapitola_id
    from isp_eProjekt P
    join isp_eKodyKapitolaRok KR on KR.eKodyKapitola_id = P.eKodyKapitola_id
    join isp_eBilance B on B.eProjekt_id = P.id
    join isp_eBilanceRoky R on R.eBilance_id = B.id and R.rok = KR.rok
    where coalesce(R.skutecnost, 0) > coalesce(R.castka, 0);

-- kapitoly, které ještě nejsou převedeny za aktuální rok databáze: brání změně roku databáze
create view _eKodyKapitolaRokKontrola as
    select KR.eKodyKapitola_id, coalesce(K.kod_ka, '') as kodKapitola, coalesce(K.popis, '') as popis
    from isp_eKodyKapitolaRok KR
    left join isp_eKodyKa K on K.id = KR.eKodyKapitola_id
    where KR.rok <= (select max(S.rok) from isp_eKodySystemovyRok S);

-- vazba účelového znaku na kódy řádků (cKodyUcelovyZnakKodyRadku: _eKodyUcelovyZnakKodyRadku)
create table isp_eKodyUcelovyZnakKodyRadku (
    id uuid primary key default gen_random_uuid(),
    eKodyUcelovyZnak_ID uuid not null,
    eKodyRadku_ID uuid not null
);
create view _eKodyUcelovyZnakKodyRadku as select * from isp_eKodyUcelovyZnakKodyRadku;

-- střediska kapitol (cKodyKapitolaVazbaStredisko; cProjektSingle.UlozDataZWebu: cStredisko join isp_eKodyKapitolaVazbaStredisko)
create table isp_eKodyKapitolaVazbaStredisko (
    id uuid primary key default gen_random_uuid(),
    cStredisko_id uuid not null,
    eKodyKapitola_id uuid not null
);
create view _eKodyKapitolaVazbaStredisko as select * from isp_eKodyKapitolaVazbaStredisko;
