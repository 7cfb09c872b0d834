-- fiss06_upd: store the tax-system invoice number and date of the chosen proforma invoices
update tfiss03 set invoice_no = :invoice_no, paper_drew_date = :paper_drew_date, paper_status = '2',
       rec_revisor_cname = :rec_revisor_cname, rec_revise_time = :rec_revise_time
 where formate_invoice_no = :formate_invoice_no and company_code = :company_code
   and :invoice_no is not null;
