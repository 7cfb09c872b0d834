create table if not exists tsosu05 (
  user_code varchar(20),
  orga_code varchar(20)
);
