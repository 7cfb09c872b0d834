create table if not exists tep0002 (
  code_class varchar(10),
  code varchar(20),
  code_desc_1_content varchar(100)
);
