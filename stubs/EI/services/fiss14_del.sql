-- 品名维护 删除: the chosen rows, found by the code they were read with (prod_code_1)
delete from tfiss09
 where company_code = :company_code and account_group = :account_group and prod_code = :prod_code_1;
