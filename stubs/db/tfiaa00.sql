create table if not exists tfiaa00 (
  company_code varchar(8),
  company_cname_abbr varchar(40),
  account_group varchar(4),
  account_group_cname_abbr varchar(40)
);
