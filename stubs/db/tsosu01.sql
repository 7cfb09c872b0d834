create table if not exists tsosu01 (
  user_code varchar(20),
  user_cname varchar(100),
  user_simple_code varchar(20),
  tax_num varchar(30),
  user_addr varchar(100),
  bank_name varchar(100),
  bank_account varchar(40),
  relating_flag varchar(1)
);
