create table if not exists tfiaa0j (
  company_code varchar(8),
  account_group varchar(4),
  bank_id varchar(20),
  bank_name varchar(100),
  bank_account_id varchar(40),
  bank_account_type varchar(40)
);
