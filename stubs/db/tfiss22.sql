create table if not exists tfiss22 (
  company_code varchar(8) not null,
  account_group varchar(4) not null,
  prod_code varchar(20) not null,
  prod_cname varchar(60),
  receive_usage_detl_code varchar(6) not null,
  receive_usage_detl_desc varchar(60),
  primary key (company_code, account_group, prod_code, receive_usage_detl_code)
);
