-- 品名维护 查询: the product names of an account set and group
select prod_code, prod_code as prod_code_1, prod_cname, rec_revisor_cname, rec_revise_time
  from tfiss09
 where company_code = :company_code and account_group = :account_group
 order by prod_code;
