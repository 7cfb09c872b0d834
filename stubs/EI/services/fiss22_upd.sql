-- 品名与收款用途对照表 修改: the chosen rows, found by the pair they were read with (*_1)
update tfiss22
   set prod_code = :prod_code, prod_cname = :prod_cname,
       receive_usage_detl_code = :receive_usage_detl_code, receive_usage_detl_desc = :receive_usage_detl_desc
 where company_code = :company_code and account_group = :account_group
   and prod_code = :prod_code_1 and receive_usage_detl_code = :receive_usage_detl_code_1;
