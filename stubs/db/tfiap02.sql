create table if not exists tfiap02 (
  category_code varchar(20),
  category_cname varchar(100)
);
