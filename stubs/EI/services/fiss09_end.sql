-- fiss09_end: force close (财务结案) of a business-closed contract and its business-closed orders
select case when nvl(max(cont_stat_code), ' ') <> '7' then '合约非业务结案，不能强制结案!!' end sys_error
  from tfiso01 where contract_no = trim(:contract_no);
update tfiso01 set cont_stat_code = '8' where contract_no = trim(:contract_no);
update tfiso02 set order_status_code = '8' where contract_no = trim(:contract_no) and order_status_code = '7';
