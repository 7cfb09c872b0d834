-- 员工权限分配 修改: the chosen rows, found by the keys they were read with (*_1)
update tfisa07
   set operator_code = :operator_code, operator_name = :operator_name,
       group_code = :group_code, group_cname = :group_cname,
       settle_group_code = :settle_group_code, settle_group_cname = :settle_group_cname,
       operator_authorit = :operator_authorit
 where operator_code = :operator_code_1 and group_code = :group_code_1
   and nvl(settle_group_code, ' ') = nvl(:settle_group_code_1, ' ');
