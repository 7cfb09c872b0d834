-- fiss00_ini: look-up lists, one branch per ini_flag
when :ini_flag = '10' then select distinct t.formate_invoice_no, t.contract_no, t.order_no
  from tfiss03 t
 where t.company_code = :company_code
   and t.account_group = nvl(:account_group, t.account_group)
   and t.group_code = nvl(:group_code, t.group_code)
   and t.formate_invoice_no in (select rebate_reason_desc from tfiss01
                                 where substr(three_ready_no, 1, 2) = 'XZ')
 order by t.formate_invoice_no;
