-- invoice-posting vouchers (发票抛帐凭证): one voucher per posted proforma invoice
create table if not exists tfiss04 (
  voucher_no varchar(20),
  voucher_date varchar(8),
  company_code varchar(8),
  company_cname varchar(60),
  group_code varchar(10),
  formate_invoice_no varchar(20),
  post_batch varchar(40)
);
