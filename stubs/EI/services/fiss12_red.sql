-- fiss12_red: red reversal of posted invoices on their reversal date; their slips return to 结齐未结算
update tfiss03 set rol_voucher_date = date_format(:rol_voucher_date, '%Y%m%d')
 where formate_invoice_no = :formate_invoice_no and company_code = :company_code
   and voucher_no is not null and rol_voucher_date is null;
update tfiss01 set three_ready_status = '4', audit_flag = '0', formate_invoice_no = null
 where formate_invoice_no = :formate_invoice_no and company_code = :company_code
   and formate_invoice_no in (select formate_invoice_no from tfiss03 where rol_voucher_date is not null);
