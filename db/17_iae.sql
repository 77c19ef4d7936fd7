-- Stand-in for SQL Server over PostgreSQL: messages of the IAE integration (treasury system) recorded for sending, and the data hashes of what they carry.
set search_path = dbo, public;

-- hash dat objektu zapsaného do zprávy IAE (objekt: isp_eProjekt, RezervaceZalozeni, RezervaceUkonceni, AkceNeFinancovani ...,
-- objektRadekID: id řádku objektu); čtou jej dotazy _eProjektHledaniDat10IAE/13IAE a _eRidiciDokumentaceHledaniDat30IAE/31IAE
create table cIAEDataHash (
    id uuid primary key default gen_random_uuid(),
    objekt varchar(100) not null,
    objektRadekID uuid not null,
    hash varchar,
    datumZmeny timestamp,
    unique (objekt, objektRadekID)
);

-- zpráva IAE připravená k odeslání (SpolecneZmeny.GetIAEUtils(..).VytvoritZpravyKod): kód zprávy (MA12, ME30 ...),
-- objekt a řádek, kterého se týká, parametry vytvoření (název=hodnota po řádcích), hash dat při vytvoření;
-- datumOdeslani doplní odeslání do IAE, neodeslanou zprávu ME30 maže cIAEDataHashSingle.DeleteZpravaME30
create table cIAEZprava (
    id uuid primary key default gen_random_uuid(),
    kodZpravy varchar(10) not null,
    objekt varchar(100),
    objektRadekID uuid,
    parametry varchar(4000),
    hash varchar,
    datumVytvoreni timestamp not null,
    datumOdeslani timestamp
);
