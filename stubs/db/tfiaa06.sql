create table if not exists tfiaa06 (
  can_oper_company_code varchar(8),
  can_oper_account_group varchar(4),
  id_code_type varchar(10),
  id_code varchar(30),
  id_code_desc varchar(100)
);
