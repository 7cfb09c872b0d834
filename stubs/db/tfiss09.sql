create table if not exists tfiss09 (
  company_code varchar(20),
  account_group varchar(10),
  prod_code varchar(20),
  prod_cname varchar(100),
  rec_revisor_cname varchar(30),
  rec_revise_time varchar(19)
);
