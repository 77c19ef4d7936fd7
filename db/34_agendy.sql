-- Stand-in for SQL Server over PostgreSQL: agendas of parts 009 that nothing opened, offered in the agenda list
-- (parameters of DMS/ELO and of workflow, optional texts, starting an external program) with the rows they read.
set search_path = dbo, public;

-- moduly seznamu agend: Dokumenty (DMS) a Společné
insert into cAgenda (id, cAgenda_id, kodAgendy, nazev, popis, ICOFile, assemblyName, className, poradi) values
    ('6a1f0c3e-0000-4000-8000-000000000034', null, 'DMS', 'Dokumenty', 'Elektronické dokumenty (DMS)', null, null, null, 5),
    ('6a1f0c3e-0000-4000-8000-000000000035', null, 'SPOLECNE', 'Společné', 'Společné agendy', null, null, null, 6);

insert into cAgenda (cAgenda_id, kodAgendy, nazev, popis, ICOFile, assemblyName, className, poradi) values
    ('6a1f0c3e-0000-4000-8000-000000000034', 'DMS_PARAMETRY', 'Parametry DMS', 'Parametry archivu ELO a pošty', null, 'CYVETO', 'CYVETO.DMS.AgendaParametryElo', 1),
    -- AgendaDokumentyElo z definice agendy: strom všech dokumentů DMS (dsp_cDokumentDMS_Grid_select bez id)
    ('6a1f0c3e-0000-4000-8000-000000000034', 'DMS_DOKUMENTY', 'Dokumenty DMS', 'Dokumenty uložené v DMS', null, 'CYVETO', 'CYVETO.DMS.AgendaDokumentyElo', 2),
    ('9e4a1b2c-0000-4000-8000-000000000001', 'WF_PARAMETRY', 'Parametry modulu Workflow', 'Odesílatel notifikací workflow', null, 'CYVETO', 'CYVETO.LanbeVan.SharedClasses.AgendaParametryWF', 2),
    ('6a1f0c3e-0000-4000-8000-000000000035', 'SPOLECNE_VOLITELNE_TEXTY', 'Volitelné texty', 'Volitelné texty všech modulů', '\Images\univerzalni\volitelneTexty.ico', 'CYVETO', 'CYVETO.LanbeVan.SharedClasses.AgendaVolitelneTexty', 1),
    -- AgendaSpustExterniProgram spouští program podle kódu agendy: SV_EXE_<program>[_<argumenty>]
    ('6a1f0c3e-0000-4000-8000-000000000035', 'SV_EXE_xcalc', 'Kalkulačka', 'Spustí externí program (xcalc)', null, 'CYVETO', 'CYVETO.LanbeVan.SharedClasses.AgendaSpustExterniProgram', 2);

-- parametry modulu EL (frmParametryElo; bez ELOUrl se dokumenty ukládají do SQL) a WF (frmParametryWF)
insert into cParametry (cModul_id, klic, hodnota, popis)
    select m.id, p.klic, p.hodnota, p.popis from cModul m, (values
        ('MAILPOP3Servername', 'pop3.example.cz', 'Server POP3'),
        ('MAILPOP3Username', 'dokumenty', 'Účet POP3'),
        ('MAILPort', '110', 'Port POP3'),
        ('MAILUseSSL', '0', 'POP3 přes SSL'),
        ('MAILEmail', 'dokumenty@example.cz', 'E-mail odesílatele')) p(klic, hodnota, popis)
    where m.kodModulu = 'EL';
insert into cParametry (cModul_id, klic, hodnota, popis)
    select m.id, p.klic, p.hodnota, p.popis from cModul m, (values
        ('AdresaOdesilateleNotifikace', 'workflow@example.cz', 'Adresa odesílatele notifikací'),
        ('HesloOdesilateleNotifikace', '', 'Heslo odesílatele notifikací')) p(klic, hodnota, popis)
    where m.kodModulu = 'WF';

-- volitelné texty (cGcText) pro dva moduly
insert into cGcText (popis, volitelnyText, cModul_id, platnostOd) values
    ('Zápatí dopisu', 'S pozdravem', (select id from cModul where kodModulu = 'GC'), '2025-01-01'),
    ('Poznámka k projektu', 'Projekt je spolufinancován ze státního rozpočtu.', (select id from cModul where kodModulu = 'EDS'), '2025-01-01');

-- dva dokumenty DMS uložené v databázi (bez ELOUrl): hlavní dokument a jeho doplňující dokument
insert into cDokumentDMS (id, jmeno, typ, cDokumentDMS_id) values
    ('6a1f0c3e-0000-4000-8000-0000000000d1', 'Žádost o dotaci', 'Pisemnost', null),
    ('6a1f0c3e-0000-4000-8000-0000000000d2', 'Rozpočet akce', 'Pisemnost', '6a1f0c3e-0000-4000-8000-0000000000d1');
insert into DMSDocumentInDB (cDokumentDMS_id, filename, data, vlozeno) values
    ('6a1f0c3e-0000-4000-8000-0000000000d1', 'zadost.txt', convert_to('Žádáme o dotaci na akci.', 'UTF8'), localtimestamp),
    ('6a1f0c3e-0000-4000-8000-0000000000d2', 'rozpocet.txt', convert_to('Rozpočet: 100 000 Kč', 'UTF8'), localtimestamp);
