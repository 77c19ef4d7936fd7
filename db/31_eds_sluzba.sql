-- Servisní uživatel webové služby formuláře EDS (FormularEDSSMVS): AutoLogin.Login("EDSForm") ho přihlásí
-- podle aliasu EDSForm v SSWAL.config.xml (jméno edsform, heslo edsform).
set search_path = dbo, public;

insert into cUzivatel (id, login, heslo, cOrganizacniStruktura_id)
    values ('5b3c2d7e-0000-4000-8000-000000003101', 'edsform', encode(sha256(convert_to('edsform', 'UTF8')), 'base64'),
        '5b3c2d7e-0000-4000-8000-000000000201');
