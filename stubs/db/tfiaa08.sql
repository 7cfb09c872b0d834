create table if not exists tfiaa08 (
  company_code varchar(8),
  account_group varchar(4),
  account_title_code varchar(20),
  deal_seq decimal(4),
  re_code_type varchar(10),
  re_code_type_desc varchar(100),
  check_sign varchar(1)
);
