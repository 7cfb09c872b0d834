-- fiss12_bak: roll back unposted proforma invoices; their settlement slips return to 结齐未结算
update tfiss01 set three_ready_status = '4', audit_flag = '0', formate_invoice_no = null
 where formate_invoice_no = :formate_invoice_no
   and not exists (select 1 from tfiss03 where formate_invoice_no = :formate_invoice_no and voucher_no is not null);
delete from tfiss03 where formate_invoice_no = :formate_invoice_no and voucher_no is null;
