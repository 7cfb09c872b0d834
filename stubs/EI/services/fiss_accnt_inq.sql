-- 主办单位查询: every sponsoring unit (account group)
select distinct account_group, account_group_cname_abbr account_group_cname
  from tfiaa00
 where account_group is not null
 order by account_group;
