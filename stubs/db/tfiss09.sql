create table if not exists tfiss09 (
  company_code varchar(8) not null,
  account_group varchar(4) not null,
  prod_code varchar(20) not null,
  prod_cname varchar(60),
  rec_revisor_cname varchar(30),
  rec_revise_time varchar(19),
  primary key (company_code, account_group, prod_code)
);
