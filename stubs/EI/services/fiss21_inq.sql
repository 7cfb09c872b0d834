-- 公司销售客户资料查询: block 1 the customers (by short code) not yet assigned to the unit,
-- block 2 the customers assigned to it
select u.user_code, u.user_cname
  from tsosu01 u
 where (:user_simple_code is null or u.user_simple_code like :user_simple_code || '%')
   and not exists (select 1 from tfiss21 a where a.user_code = u.user_code and a.account_group = :account_code)
 order by u.user_code;
select a.user_code,
       (select max(u.user_cname) from tsosu01 u where u.user_code = a.user_code) user_cname,
       a.account_group,
       (select max(g.account_group_cname_abbr) from tfiaa00 g where g.account_group = a.account_group) group_cname,
       a.cust_rank_code, a.cust_rank_desc, a.rec_revisor_cname, a.rec_revise_time
  from tfiss21 a
 where a.account_group = :account_code
 order by a.user_code;
