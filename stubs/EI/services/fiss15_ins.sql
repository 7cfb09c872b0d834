-- 人工结齐单抛帐维护 新增: one posting rule per chosen row
select '品名[' || :prod_code || ']的抛帐规则已存在！' as sys_error
  from tfiss15
 where company_code = :company_code and account_group = :account_group and prod_code = :prod_code;
insert into tfiss15 (company_code, account_group, prod_code, prod_cname, account_title_code, account_title_cname,
       id_code_type, id_code_type_desc, re_code_type, re_code_type_desc, re_code, re_code_desc, rec_revise_time)
values (:company_code, :account_group, :prod_code, :prod_cname, :account_title_code, :account_title_cname,
       :id_code_type, :id_code_type_desc, :re_code_type, :re_code_type_desc, :re_code, :re_code_desc,
       to_char(sysdate, 'YYYY-MM-DD HH24:MI:SS'));
