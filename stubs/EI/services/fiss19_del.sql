-- 员工权限分配 删除: the chosen rows, found by the keys they were read with (*_1)
delete from tfisa07
 where operator_code = :operator_code_1 and group_code = :group_code_1
   and nvl(settle_group_code, ' ') = nvl(:settle_group_code_1, ' ');
