create table if not exists tfiapd6 (
  mat_code varchar(30),
  mat_desc varchar(100)
);
