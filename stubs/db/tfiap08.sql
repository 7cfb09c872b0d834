create table if not exists tfiap08 (
  user_code varchar(20),
  user_cname varchar(100),
  cost_center_cname varchar(100)
);
