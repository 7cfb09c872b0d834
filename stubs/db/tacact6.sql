create table if not exists tacact6 (
  company_code varchar(8),
  account_group varchar(4),
  cost_center varchar(20),
  cost_center_cname varchar(100),
  account_attach_code varchar(30)
);
