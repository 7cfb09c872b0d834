-- sales customers of a sponsoring unit (公司销售客户资料)
create table if not exists tfiss21 (
  user_code varchar(20),
  account_group varchar(10),
  cust_rank_code varchar(10),
  cust_rank_desc varchar(60),
  rec_revisor_cname varchar(60),
  rec_revise_time varchar(19)
);
