-- fiss00_ini: the drop-down lists, chosen by ini_flag
-- 2 形式发票号: the proforma invoices of a company, account group and group
when :ini_flag = '2' then select distinct formate_invoice_no from tfiss03
 where company_code = :company_code
   and (:account_group is null or account_group = :account_group)
   and (:group_code is null or group_code = :group_code)
   and formate_invoice_no is not null
 order by formate_invoice_no;
-- 4 发票号: the company's invoice numbers not posted yet
when :ini_flag = '4' then select distinct invoice_no from tfiss03
 where company_code = :company_code
   and invoice_no is not null
   and nvl(can_flag, '0') = '0'
   and voucher_no is null
 order by invoice_no;
