create table if not exists tfiaa02 (
  company_code varchar(8),
  account_group varchar(4),
  account_title_code varchar(20),
  account_title_cname varchar(100),
  account_title_father_code varchar(20),
  voucher_or_not_sign varchar(1),
  foreign_or_not varchar(1),
  quantity_sign varchar(1),
  check_sign varchar(1)
);
