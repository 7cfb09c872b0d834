create table if not exists tfiaa09 (
  can_oper_company_code varchar(8),
  re_code_type varchar(10),
  re_code varchar(30),
  re_code_desc varchar(100)
);
