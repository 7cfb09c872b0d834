create table if not exists tacait2 (
  account_title_item varchar(20),
  account_title_item_desc varchar(100)
);
