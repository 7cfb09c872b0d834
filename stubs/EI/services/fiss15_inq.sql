-- 人工结齐单抛帐维护 查询: the posting rules of an account set and group
select prod_code, prod_code as prod_code_1, prod_cname, account_title_code, account_title_cname,
       id_code_type, id_code_type_desc, re_code_type, re_code_type_desc, re_code, re_code_desc,
       rec_revise_time, rec_revisor_cname
  from tfiss15
 where company_code = :company_code and account_group = :account_group
 order by prod_code;
