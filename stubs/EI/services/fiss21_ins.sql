-- 公司销售客户资料新增: assigns each ticked customer to its unit once
insert into tfiss21 (user_code, account_group, cust_rank_code, cust_rank_desc, rec_revisor_cname, rec_revise_time)
select :user_code, :account_group, :cust_rank_code, :cust_rank_desc, :rec_revisor_cname, to_char(sysdate, 'YYYY-MM-DD HH24:MI:SS')
  from dual
 where not exists (select 1 from tfiss21 where user_code = :user_code and account_group = :account_group);
