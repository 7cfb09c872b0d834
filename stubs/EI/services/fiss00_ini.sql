-- fiss00_ini: the drop-down lists, chosen by ini_flag
-- 1: settlement slips of a company (audited ones when audit_flag is 1)
when :ini_flag = '1' then select three_ready_no from tfiss01
 where company_code = :company_code
   and nvl(audit_flag, '0') = nvl(:audit_flag, '0')
   and (:account_group is null or account_group = :account_group)
   and (:group_code is null or group_code = :group_code)
 order by three_ready_no;
