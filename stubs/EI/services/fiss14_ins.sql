-- 品名维护 新增: one product name per chosen row
select '品名代码[' || :prod_code || ']已存在！' as sys_error
  from tfiss09
 where company_code = :company_code and account_group = :account_group and prod_code = :prod_code;
insert into tfiss09 (company_code, account_group, prod_code, prod_cname, rec_revise_time)
values (:company_code, :account_group, :prod_code, :prod_cname, to_char(sysdate, 'YYYY-MM-DD HH24:MI:SS'));
