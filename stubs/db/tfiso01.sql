-- contracts: header of a sales contract and its close-out status (7 business closed, 8 financially closed)
create table if not exists tfiso01 (
  contract_no varchar(20),
  company_code varchar(8),
  account_group varchar(8),
  group_code varchar(8),
  settle_user_code varchar(20),
  settle_user_cname varchar(100),
  settle_method_name varchar(40),
  cont_stat_code varchar(2),
  cont_settle_amt decimal(18,2),
  cont_freight_amt decimal(18,2),
  cont_dw_payment_rate decimal(9,4),
  cont_paid_amt decimal(18,2)
);
