create table if not exists tepes01 (
  user_ename varchar(20),
  company_code varchar(8),
  can_oper_company_code varchar(8),
  can_oper_company_cname_abbr varchar(40),
  can_oper_account_group varchar(4),
  can_oper_account_group_abbr varchar(40)
);
