create table if not exists tacact7 (
  company_code varchar(8),
  account_title_code varchar(20),
  cost_title varchar(20),
  cost_title_cname varchar(100),
  delete_flag varchar(1)
);
