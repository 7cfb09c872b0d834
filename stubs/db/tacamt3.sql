create table if not exists tacamt3 (
  company_code varchar(8),
  account_group varchar(4),
  cost_center varchar(20),
  wait_dvv_expn_code varchar(20),
  wait_dvv_expn_cname varchar(100)
);
