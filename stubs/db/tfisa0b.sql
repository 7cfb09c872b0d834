create table if not exists tfisa0b (
  company_code varchar(20),
  account_group varchar(10),
  receive_usage_code varchar(20),
  receive_usage_desc varchar(100),
  receive_usage_detl_code varchar(20),
  receive_usage_detl_desc varchar(100),
  account_title_code varchar(20),
  account_title_cname varchar(100),
  dr_cr_flag varchar(2)
);
