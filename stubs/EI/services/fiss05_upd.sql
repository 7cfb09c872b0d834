-- fiss05_upd: mark the chosen proforma invoices as downloaded
update tfiss03 set down_flag = 'D'
 where formate_invoice_no = :formate_invoice_no and company_code = :company_code;
