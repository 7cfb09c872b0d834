-- orders of a contract
create table if not exists tfiso02 (
  contract_no varchar(20),
  order_no varchar(20),
  prod_cname varchar(60),
  order_wt decimal(18,3),
  sale_price decimal(18,2),
  order_amt decimal(18,2),
  order_status_code varchar(2)
);
