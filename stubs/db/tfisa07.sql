create table if not exists tfisa07 (
  operator_code varchar(8),
  operator_name varchar(30),
  group_code varchar(12),
  group_cname varchar(60),
  settle_group_code varchar(12),
  settle_group_cname varchar(60),
  operator_authorit varchar(1)
);
