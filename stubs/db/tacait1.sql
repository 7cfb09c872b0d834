create table if not exists tacait1 (
  company_code varchar(8),
  account_group varchar(4),
  year varchar(4),
  product_code varchar(10),
  product_code_cname varchar(100)
);
