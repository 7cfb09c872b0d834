-- 品名与收款用途对照表 查询: the product / receive-usage pairs of an account set and group
select prod_code, prod_code as prod_code_1, prod_cname,
       receive_usage_detl_code, receive_usage_detl_code as receive_usage_detl_code_1, receive_usage_detl_desc
  from tfiss22
 where company_code = :company_code and account_group = :account_group
 order by prod_code, receive_usage_detl_code;
