create table if not exists tfiss15 (
  company_code varchar(8) not null,
  account_group varchar(4) not null,
  prod_code varchar(20) not null,
  prod_cname varchar(100),
  account_title_code varchar(20),
  account_title_cname varchar(100),
  id_code_type varchar(100),
  id_code_type_desc varchar(400),
  re_code_type varchar(100),
  re_code_type_desc varchar(400),
  re_code varchar(100),
  re_code_desc varchar(400),
  rec_revisor_cname varchar(30),
  rec_revise_time varchar(19),
  primary key (company_code, account_group, prod_code)
);
