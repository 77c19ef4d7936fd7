-- Stand-in for SQL Server over PostgreSQL: login with a certificate (frmLogin "Přihlašovat certifikátem",
-- cLoginSingl_Proxy.ZalogujUzivatelePresCertifikat): the test certificate "CN=Jan Novak (test)" belongs to user novak.
set search_path = dbo, public;

-- otisk testovacího certifikátu (LoginWaysTests) patří uživateli novak (db/32_prihlaseni.sql)
insert into cUzivatelCertifikat (thumbprint, cUzivatel_id) values
    ('6BAA9038E4622A8FDD7D962B31B9E1ECA592AF12', '5b3c2d7e-0000-4000-8000-000000003211');
