-- fiss07_del: delete a manual slip that is not settled yet
select (select case when count(*) = 0 then '结齐单号[' || :three_ready_no || ']不存在'
                    when max(three_ready_status) = '6' then '已经结算了，无法删除' end
          from tfiss01
         where three_ready_no = :three_ready_no and substr(three_ready_no, 1, 2) in ('RG', 'JW')) as sys_error
  from dual;
delete from tfiss01
 where three_ready_no = :three_ready_no
   and company_code = nvl(:company_code, company_code)
   and group_code = nvl(:group_code, group_code)
   and substr(three_ready_no, 1, 2) in ('RG', 'JW');
