-- receipts (票据) that settlement slips are written off against
create table if not exists tfisa01 (
  receipt_code varchar(20),
  company_code varchar(8),
  company_cname varchar(60),
  account_group varchar(10),
  account_group_cname_abbr varchar(60),
  group_code varchar(10),
  group_cname varchar(60),
  settle_user_code varchar(20),
  paper_no varchar(30),
  receive_usage_desc varchar(100),
  receive_usage_detl_desc varchar(100),
  receive_date varchar(8),
  end_date varchar(8),
  paper_amt decimal(18,2)
);
