-- 员工权限分配 查询: operators' organisations, by operator and organisation when given
select group_code, group_code as group_code_1, group_cname,
       settle_group_code, settle_group_code as settle_group_code_1, settle_group_cname,
       operator_code, operator_code as operator_code_1, operator_name, operator_authorit
  from tfisa07
 where operator_code = nvl(:operator_code, operator_code) and group_code = nvl(:group_code, group_code)
 order by operator_code, group_code, settle_group_code;
