-- Stand-in for SQL Server over PostgreSQL: the unique index and the foreign key whose violations the code of parts 001
-- and 002 turns into its own messages (the provider raises them as SQL Server's SqlException 2601/2627 and 547).
set search_path = dbo, public;

-- číslo EDS projektu je jedinečné; projekt bez čísla má místo něj id (sloupec unqCisloEDS pohledu _eProjekt, db/30):
-- cProjekt.ServerSave a SaveAll hlásí "Zadáváte Identifikační číslo, které již v DB existuje." podle názvu indexu
create unique index if not exists "IX_UNQ_isp_eProjekt$unqCisloEDS" on isp_eProjekt ((coalesce(cisloEDS, id::text)));

-- řádek bilance odkazuje na odvětvové třídění: kopie třídění do roku, jehož řádky bilance už používá, nesmí je smazat
-- (cKodyOdvetvoveTrideniSingl.Copy hlásí "Záznamy cílového roku byly již použity ..." při chybě 547 z delete)
alter table isp_eBilance add constraint "FK_isp_eBilance_isp_eKodyOdvetvoveTrideni"
    foreign key (eKodyOdvetvoveTrideni_id) references isp_eKodyOdvetvoveTrideni (id);
