-- Servisní uživatel webové služby formuláře EDS (FormularEDSSMVS): AutoLogin.Login("EDSForm") ho přihlásí
-- podle aliasu EDSForm v SSWAL.config.xml (jméno edsform, heslo edsform).
set search_path = dbo, public;

insert into cUzivatel (id, login, heslo, cOrganizacniStruktura_id)
    values ('5b3c2d7e-0000-4000-8000-000000003101', 'edsform', encode(sha256(convert_to('edsform', 'UTF8')), 'base64'),
        '5b3c2d7e-0000-4000-8000-000000000201');

-- agenda Projekty (AgendaCiselnikProjektu, seznam _eProjektAgendaCiselnikProjektu): k projektu sloupce seznamu
-- kapitola (KK.kodKapitola), typ výdaje (KFS.kod), typ akce a financování (KTP.kodTypProjektu, KTP.statniRozpocet)
create or replace view _eProjektAgendaCiselnikProjektu as
    select P.*, KK.kod_ka as kodKapitola, KFS.kod, KTP.kodTypProjektu, KTP.statniRozpocet
    from isp_eProjekt P
    left join isp_eKodyKa KK on KK.id = P.eKodyKapitola_id
    left join isp_eKodyFunkceStatu KFS on KFS.id = P.eKodyFunkceStatu_id
    left join isp_eKodyTypuProjektu KTP on KTP.id = P.eKodyTypuProjektu_id;
