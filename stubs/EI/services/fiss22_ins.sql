-- 品名与收款用途对照表 新增: one pair per chosen row
select '品名[' || :prod_code || ']与收款用途细类[' || :receive_usage_detl_code || ']的对照已存在！' as sys_error
  from tfiss22
 where company_code = :company_code and account_group = :account_group
   and prod_code = :prod_code and receive_usage_detl_code = :receive_usage_detl_code;
insert into tfiss22 (company_code, account_group, prod_code, prod_cname, receive_usage_detl_code, receive_usage_detl_desc)
values (:company_code, :account_group, :prod_code, :prod_cname, :receive_usage_detl_code, :receive_usage_detl_desc);
