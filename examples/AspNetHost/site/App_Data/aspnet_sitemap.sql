-- The site map Menu.aspx shows (PgSqlSiteMapProvider, application /AspNetHost), made anew on
-- every start; aspnet_providers.sql has made the table before.
delete from aspnet_sitemap where applicationname = '/AspNetHost';
insert into aspnet_sitemap (applicationname, url, name, description, parentnodeid)
values ('/AspNetHost', '~/Default.aspx', 'Home', 'Products', null);
insert into aspnet_sitemap (applicationname, url, name, description, parentnodeid)
select '/AspNetHost', page.url, page.name, page.description, home.nodeid
from aspnet_sitemap home,
     (values ('~/Account.aspx', 'Account', 'Membership, roles and profile'),
             ('~/Session.aspx', 'Session', 'Session state'),
             ('~/Menu.aspx', 'Site map', 'This menu'),
             ('~/Event.aspx', 'Web event', 'Health monitoring')) as page (url, name, description)
where home.applicationname = '/AspNetHost' and home.parentnodeid is null;
