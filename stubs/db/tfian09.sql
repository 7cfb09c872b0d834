create table if not exists tfian09 (
  company_code varchar(8),
  account_group varchar(4),
  project_no varchar(30),
  project_name varchar(100),
  purc_order_no varchar(30),
  purc_order_desc varchar(100)
);
