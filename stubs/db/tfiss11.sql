-- monthly main-product sales statistics; company_cname_abbr holds the table kind
-- ('1' main table, '2' by product and grade, '3' by spec), account_group_cname_abbr the grade in kind '2'
create table if not exists tfiss11 (
  stat_mon varchar(6),
  company_code varchar(8),
  company_cname varchar(60),
  company_cname_abbr varchar(20),
  account_group varchar(8),
  account_group_cname varchar(60),
  account_group_cname_abbr varchar(60),
  group_code varchar(8),
  group_cname varchar(60),
  prod_code varchar(20),
  prod_cname varchar(60),
  product_code varchar(20),
  spec varchar(60),
  curr_settle_wt decimal(18,3),
  curr_avg_price decimal(18,2),
  curr_sale_amt decimal(18,2),
  tota_settle_wt decimal(18,3),
  tota_avg_price decimal(18,2),
  tota_sale_amt decimal(18,2)
);
