create table if not exists tfisa0f (
  receive_usage_code varchar(4),
  receive_usage_desc varchar(60),
  receive_usage_detl_code varchar(6),
  receive_usage_detl_desc varchar(60)
);
