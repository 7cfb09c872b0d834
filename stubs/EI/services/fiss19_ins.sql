-- 员工权限分配 新增: one operator / organisation / settle organisation per chosen row
select '操作员[' || :operator_code || ']在组织机构[' || :group_code || ']的权限已存在！' as sys_error
  from tfisa07
 where operator_code = :operator_code and group_code = :group_code
   and nvl(settle_group_code, ' ') = nvl(:settle_group_code, ' ');
insert into tfisa07 (operator_code, operator_name, group_code, group_cname, settle_group_code, settle_group_cname, operator_authorit)
values (:operator_code, :operator_name, :group_code, :group_cname, :settle_group_code, :settle_group_cname, :operator_authorit);
