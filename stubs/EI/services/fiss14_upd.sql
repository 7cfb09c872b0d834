-- 品名维护 修改: the chosen rows, found by the code they were read with (prod_code_1)
update tfiss09
   set prod_code = :prod_code, prod_cname = :prod_cname,
       rec_revise_time = to_char(sysdate, 'YYYY-MM-DD HH24:MI:SS')
 where company_code = :company_code and account_group = :account_group and prod_code = :prod_code_1;
