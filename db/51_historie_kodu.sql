-- Stand-in for SQL Server over PostgreSQL: the code list whose ids the history of a participant turns into codes, and the history of report timers.
set search_path = dbo, public;

-- právní forma (cKodyPravniForma: _eKodyPravniForma); cProjektUcastnik.UpravHistoryPredSave jí převádí id změněné právní
-- formy účastníka v historii na kód
create view _eKodyPravniForma as
    select K.*, K.nazev as popis, null::timestamp as platnostOd, null::timestamp as platnostDo from isp_eKodyPravniForma K;

-- historie změn časovačů sestav (cRDTimer: cRDTimerHistoryMDA; Tisk historie agendy Časovače sestav)
create table cRDTimerHistorie (like _eProjektHistorie including all);
