-- Schema and sample rows of the CrmDemo data set (database testdb, schema public).
-- Re-runnable: drops and recreates its tables. The foreign keys carry the names of the data
-- set's relations; company and personcontact refer to each other.

DROP TABLE IF EXISTS public."order details", public.orders, public.products, public.productcategories, public.personcontact, public.company CASCADE;

CREATE TABLE public.company (
    companyid integer PRIMARY KEY,
    companyname varchar(100) NOT NULL,
    primarycontact integer,
    web varchar(100),
    email varchar(100),
    addresstitle varchar(100),
    address varchar(200),
    city varchar(50),
    region varchar(50),
    postalcode varchar(20),
    country varchar(50),
    phone varchar(30),
    fax varchar(30)
);

CREATE TABLE public.personcontact (
    contactid integer PRIMARY KEY,
    title varchar(20),
    firstname varchar(50),
    middlename varchar(50),
    lastname varchar(50),
    companyid integer CONSTRAINT personcontact_company REFERENCES public.company (companyid),
    homephone varchar(30),
    mobilephone varchar(30),
    addresstitle varchar(100),
    address varchar(200),
    city varchar(50),
    region varchar(50),
    postalcode varchar(20),
    country varchar(50),
    phone varchar(30),
    fax varchar(30)
);

ALTER TABLE public.company ADD CONSTRAINT company_primarycontact FOREIGN KEY (primarycontact) REFERENCES public.personcontact (contactid);

CREATE TABLE public.productcategories (
    categoryid integer PRIMARY KEY,
    categoryname varchar(50),
    parentcategory integer
);

CREATE TABLE public.products (
    productid integer PRIMARY KEY,
    productname varchar(100) NOT NULL,
    categoryid integer CONSTRAINT products_category REFERENCES public.productcategories (categoryid),
    unitname varchar(20),
    unitscale integer,
    instock integer,
    price numeric(12,2),
    discontinuedprice numeric(12,2)
);

CREATE TABLE public.orders (
    orderid integer PRIMARY KEY,
    companyid integer CONSTRAINT orders_company REFERENCES public.company (companyid),
    contactid integer CONSTRAINT orders_contact REFERENCES public.personcontact (contactid),
    orderdate date NOT NULL,
    freight numeric(12,2),
    shipdate date,
    shipcompanyid integer CONSTRAINT orders_shipcompany REFERENCES public.company (companyid),
    discount numeric(5,2)
);

CREATE TABLE public."order details" (
    orderid integer NOT NULL CONSTRAINT orderdetails_order REFERENCES public.orders (orderid),
    productid integer NOT NULL CONSTRAINT orderdetails_product REFERENCES public.products (productid),
    price money,
    quantity double precision,
    PRIMARY KEY (orderid, productid)
);

INSERT INTO public.company (companyid, companyname, web, email, address, city, country, phone) VALUES
    (1, 'Northwind Traders', 'www.northwind.example', 'info@northwind.example', '12 Harbour Road', 'Bergen', 'Norway', '+47 5500 1000'),
    (2, 'Blue Sky Freight', 'www.bluesky.example', 'desk@bluesky.example', '4 Airport Way', 'Oslo', 'Norway', '+47 2200 2000'),
    (3, 'Fjord Office Supply', NULL, 'sales@fjord.example', '7 Main Street', 'Trondheim', 'Norway', NULL);

INSERT INTO public.personcontact (contactid, title, firstname, lastname, companyid, mobilephone, city, country) VALUES
    (1, 'Ms', 'Anna', 'Berg', 1, '+47 900 00 001', 'Bergen', 'Norway'),
    (2, 'Mr', 'Ole', 'Hansen', 1, '+47 900 00 002', 'Bergen', 'Norway'),
    (3, 'Ms', 'Kari', 'Lund', 2, '+47 900 00 003', 'Oslo', 'Norway'),
    (4, 'Mr', 'Per', 'Dahl', 3, NULL, 'Trondheim', 'Norway');

UPDATE public.company SET primarycontact = 1 WHERE companyid = 1;
UPDATE public.company SET primarycontact = 3 WHERE companyid = 2;
UPDATE public.company SET primarycontact = 4 WHERE companyid = 3;

INSERT INTO public.productcategories (categoryid, categoryname, parentcategory) VALUES
    (1, 'Office', NULL),
    (2, 'Paper', 1),
    (3, 'Pens', 1);

INSERT INTO public.products (productid, productname, categoryid, unitname, unitscale, instock, price, discontinuedprice) VALUES
    (1, 'Copy paper A4', 2, 'box', 5, 120, 24.50, NULL),
    (2, 'Ballpoint pen blue', 3, 'pack', 10, 300, 6.90, NULL),
    (3, 'Fountain pen', 3, 'piece', 1, 15, 39.00, 45.00);

INSERT INTO public.orders (orderid, companyid, contactid, orderdate, freight, shipdate, shipcompanyid, discount) VALUES
    (1, 1, 2, '2024-03-01', 12.00, '2024-03-03', 2, 0),
    (2, 3, 4, '2024-03-10', 8.50, NULL, NULL, 5.00);

INSERT INTO public."order details" (orderid, productid, price, quantity) VALUES
    (1, 1, 24.50, 10),
    (1, 2, 6.90, 4),
    (2, 3, 39.00, 1);
