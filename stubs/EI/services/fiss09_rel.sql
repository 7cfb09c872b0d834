-- fiss09_rel: release a forced close, back to business closed
select case when nvl(max(cont_stat_code), ' ') <> '8' then '合约非财务结案，不能强制结案解除!!' end sys_error
  from tfiso01 where contract_no = trim(:contract_no);
update tfiso01 set cont_stat_code = '7' where contract_no = trim(:contract_no);
update tfiso02 set order_status_code = '7' where contract_no = trim(:contract_no) and order_status_code = '8';
