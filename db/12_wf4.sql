-- Stand-in for SQL Server over PostgreSQL: workflow module WF4 (definice workflow, jejich agendy a spuštění).
set search_path = dbo, public;

-- definice workflow: definiceXaml je návrh workflow WF4 (XAML z designeru CYVETO_WF4:MainDesigner);
-- nabízí se jen platná k dnešku (platnostOd/platnostDo)
create table cWF4DefiniceWF (
    id uuid primary key default gen_random_uuid(),
    nazev varchar(200) not null,
    popis varchar(4000),
    definiceXaml text,
    platnostOd timestamp,
    platnostDo timestamp
);

-- agendy, v jejichž menu se workflow nabízí (Spustit workflow)
create table cWF4DefiniceWFAgenda (
    id uuid primary key default gen_random_uuid(),
    cWF4DefiniceWF_id uuid not null references cWF4DefiniceWF(id) on delete cascade,
    cAgenda_id uuid not null references cAgenda(id) on delete cascade
);

-- spuštění workflow pro záznam agendy (hlavniObjektID je id záznamu); stav B běží, D dokončeno, C chyba, Z zrušeno
create table cWF4SpusteneWF (
    id uuid primary key default gen_random_uuid(),
    cWF4DefiniceWF_id uuid not null references cWF4DefiniceWF(id),
    cAgenda_id uuid references cAgenda(id),
    hlavniObjektID varchar(100),
    cUzivatel_id uuid references cUzivatel(id),
    stav varchar(1) not null,
    spusteno timestamp,
    ukonceno timestamp,
    chyba varchar(4000)
);

-- seznam spuštění (agenda WF4_SPUSTENEWF)
create view cWF4SpusteneWFAgenda as
    select HL.id, HL.cWF4DefiniceWF_id, HL.cAgenda_id, HL.hlavniObjektID, HL.stav,
        case HL.stav when 'B' then 'Běží' when 'D' then 'Dokončeno' when 'C' then 'Chyba' when 'Z' then 'Zrušeno' end as stavLong,
        HL.spusteno, HL.ukonceno, HL.chyba, D.nazev, UZ.login
    from cWF4SpusteneWF HL
    join cWF4DefiniceWF D on D.id = HL.cWF4DefiniceWF_id
    left join cUzivatel UZ on UZ.id = HL.cUzivatel_id;

insert into cAgenda (id, cAgenda_id, kodAgendy, nazev, popis, ICOFile, assemblyName, className, poradi) values
    ('9e4a1b2c-0000-4000-8000-000000000001', null, 'WF4', 'Workflow', 'Workflow WF4', null, null, null, 4),
    (default, '9e4a1b2c-0000-4000-8000-000000000001', 'WF4_SPUSTENEWF', 'Spuštěná workflow', 'Spuštěná workflow', null, 'CYVETO', 'CYVETO.WF4.AgendaWF4SpusteneWF', 1);
