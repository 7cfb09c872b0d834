-- 人工结齐单抛帐维护 修改: the chosen rows, found by the product they were read with (prod_code_1)
update tfiss15
   set prod_code = :prod_code, prod_cname = :prod_cname,
       account_title_code = :account_title_code, account_title_cname = :account_title_cname,
       id_code_type = :id_code_type, id_code_type_desc = :id_code_type_desc,
       re_code_type = :re_code_type, re_code_type_desc = :re_code_type_desc,
       re_code = :re_code, re_code_desc = :re_code_desc,
       rec_revise_time = to_char(sysdate, 'YYYY-MM-DD HH24:MI:SS')
 where company_code = :company_code and account_group = :account_group and prod_code = :prod_code_1;
