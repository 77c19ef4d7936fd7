-- Stand-in for SQL Server over PostgreSQL: EDS agendas (participants, attachments, governing documents) and the change history of the EDS objects.
set search_path = dbo, public;

-- účastníci projektu (cProjektUcastnik: _eProjektUcastnik; sloupce podle FillDataRowFromPropertiesBeforeSaveMDA, právní forma
-- a území v tvaru, podle kterého UpravHistoryPredSave převádí jejich id v historii na kód)
create table isp_eProjektUcastnik (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    obchodniJmeno varchar, EKodyPravniForma_ID uuid, ulice varchar, cisloEvidencni varchar, cisloPopisne varchar,
    cisloOrientacni varchar, psc varchar, obec varchar, dorucovaciPosta varchar, EKodyUzemi_ID uuid, cStat_id uuid,
    iC varchar, dIC varchar, iCZahranici varchar, rodneCislo varchar, prijmeni varchar, jmeno varchar, titulPred varchar,
    titulZa varchar, cStredisko_id uuid, ucet varchar, kodBanky varchar, iban varchar, swift varchar, kontakt varchar,
    kontaktTelefon varchar, kontaktFax varchar, kontaktEmail varchar, statutar varchar, statutarFunkce varchar,
    statutarTelefon varchar, statutarFax varchar, statutarEmail varchar, datumZapisu timestamp, eProjekt_id uuid,
    eKodyKapitola_id uuid, rezervaUni1 uuid, rezervaUni2 uuid, rezerva1 varchar, rezerva2 varchar,
    platnostOd timestamp, platnostDo timestamp, datumNarozeni timestamp, hashbyteCol varchar
);
-- eProjektNotNull a hashbyteCol se jen čtou (OnlySelectColumns)
create view _eProjektUcastnik as select U.*, coalesce(U.eProjekt_id::text, '') as eProjektNotNull from isp_eProjektUcastnik U;

-- číselníky, které připojuje seznam účastníků (_eProjektUcastnikAgendaP2O: KK, KPF, KU, ST)
create view isp_eKodyKapitola as select K.id, K.kod_ka as kodKapitola, K.popis, K.plny_popis from isp_eKodyKa K;
create table isp_eKodyPravniForma (
    id uuid primary key default gen_random_uuid(),
    kodPravniForma varchar,
    nazev varchar,
    seskupeni varchar
);
create table isp_eKodyUzemi (
    id uuid primary key default gen_random_uuid(),
    kodUzemi varchar,
    nazev varchar
);
alter table cStat add column kodStatuZkraceny varchar(3);
update cStat set kodStatuZkraceny = kod;
-- výběr státu (CiselnikStat, CiselnikStatWPFGen) a spojení ST.kodStatu
alter table cStat add column kodStatu varchar(3), add column stat varchar(100);
update cStat set kodStatu = kod, stat = nazev;

-- seznam účastníků (AgendaUcastnik, _eProjektUcastnikAgendaP2O): sloupce a spojení posílá volající (select, join)
create view _eProjektUcastnikAgenda as select * from isp_eProjektUcastnik;

-- přílohy projektu (cPriloha: _ePriloha); hashAktualni se jen čte
create table isp_ePriloha (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    nazevSouboru varchar, cisloPriloha int, popisDokumentu varchar, anotaceDokumentu varchar,
    datumZverejneniPrilohy timestamp, datumPodpisu timestamp, datumUcinnosti timestamp, datumUkonceniPlatnosti timestamp,
    ePrilohaDokument_id uuid, odkaz varchar, eProjekt_id uuid, hashMinuly bytea, hashAktualni bytea, exportovano timestamp
);
create view _ePriloha as select * from isp_ePriloha;
-- seznam příloh (AgendaPriloha, _ePrilohaAgendaP2O)
create view _ePrilohaAgenda as select * from isp_ePriloha;

-- řídicí dokumentace (cRidiciDokumentace: _eRidiciDokumentace); hashbyteCol se jen čte
create table isp_eRidiciDokumentace (
    id uuid primary key default gen_random_uuid(),
    lastVersion int,
    cisloJednaci varchar, datumSchvaleni timestamp, datumUlozeni timestamp, podminky varchar, poradi int,
    poskytovatel varchar, rok int, rozhodnutiHodnoceni varchar, schvalil varchar, schvalilFunkce varchar, typRD varchar,
    typRDNazev varchar, vypracovalUtvar varchar, vypracoval varchar, vypracovalEmail varchar, vypracovalTelefon varchar,
    platnyProVyhodnoceni boolean, typFinancovani varchar, tiskPodminky boolean, cStredisko_id uuid,
    eKodyPoskytovatel_id uuid, eKodyTypuProjektu_id uuid, eProjekt_id uuid, hashbyteCol varchar
);
create view _eRidiciDokumentace as select * from isp_eRidiciDokumentace;
-- seznam řídicí dokumentace (AgendaRidiciDokumentace)
create view _eRidiciDokumentaceGrid as select * from isp_eRidiciDokumentace;

-- historie změn ([prefix][SQLObjectName]HistoryMDA, SmallHistoricItem.ServerSave): jeden řádek na změněný sloupec;
-- login doplní poskytovatel podle idUzivatel
create table _eProjektHistorie (
    id uuid primary key default gen_random_uuid(),
    idObjektu uuid,
    tableName varchar,
    property varchar,
    staraHodnota varchar,
    novaHodnota varchar,
    poradoveCisloZmeny int,
    cas timestamp,
    login varchar,
    idUzivatel uuid,
    loginZastupovanyUzivatel varchar,
    cUzivatel_id_zastupovany uuid,
    lastVersion int
);
create table _eProjektUcastnikHistorie (like _eProjektHistorie including all);
create table _ePrilohaHistorie (like _eProjektHistorie including all);
create table _eRidiciDokumentaceHistorie (like _eProjektHistorie including all);
create table _eBilanceHistorie (like _eProjektHistorie including all);
create table _eBilanceRokyHistorie (like _eProjektHistorie including all);
create table _eKodyKapitolaRokHistorie (like _eProjektHistorie including all);
