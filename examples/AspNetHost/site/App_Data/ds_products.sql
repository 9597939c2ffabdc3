-- The products the example's Default.aspx pages through: 42 rows, made anew on every start.
drop table if exists ds_products;
create table ds_products (
  id integer primary key,
  name text not null,
  price numeric(8,2) not null
);
insert into ds_products (id, name, price)
select i,
       'Product ' || chr(65 + (i * 7) % 26) || to_char(i, 'FM00'),
       round((((i * 37) % 100) + 0.99)::numeric, 2)
from generate_series(1, 42) as i;
