-- 品名与收款用途对照表 删除: the chosen rows, found by the pair they were read with (*_1)
delete from tfiss22
 where company_code = :company_code and account_group = :account_group
   and prod_code = :prod_code_1 and receive_usage_detl_code = :receive_usage_detl_code_1;
