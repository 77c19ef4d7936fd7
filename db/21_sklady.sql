-- Stand-in for SQL Server over PostgreSQL: stock-takes and parameters of the equipment stores (part 009: VsAktualniPristup, AvItem's open stock-take check, CiselnikZamestnanecDoSestav).
set search_path = dbo, public;

-- inventury vystrojniho skladu: cislo v ramci skladu a ucetniho roku; neukoncena ma cUzivatel_id_Ukoncil prazdne
create table cVsInventura (
    id uuid primary key default gen_random_uuid(),
    cVsSklad_id uuid,
    ucetniRok integer,
    cislo integer,
    cUzivatel_id_Ukoncil uuid
);

-- parametry vystrojniho skladu (klic/hodnota, napr. VsZobrazeni = P)
create table cVsParametr (
    id uuid primary key default gen_random_uuid(),
    cVsSklad_id uuid,
    key varchar(200),
    hodnota varchar(200)
);
