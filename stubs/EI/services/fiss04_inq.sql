-- fiss04_inq: invoices of one kind, one row per proforma invoice and invoice number, with the voucher once posted
select max(t.order_no) as order_no, t.formate_invoice_no, t.invoice_no,
       max(t.settle_user_code) as settle_user_code, max(t.settle_user_cname) as settle_user_cname,
       max(t.group_cname) as group_cname, max(t.group_code) as group_code,
       sum(t.settle_wt) as settle_wt, sum(t.settle_tax_amt) as settle_tax_amt, max(t.tax_rate) as tax_rate,
       sum(t.settle_amt) as settle_amt, sum(t.frei_invoice_amt) as frei_invoice_amt,
       sum(t.hoist_tax_expense) as hoist_tax_expense, sum(t.settle_total_amt) as settle_total_amt,
       max(s.receive_usage_desc) as receive_usage_desc, max(s.receive_usage_detl_desc) as receive_usage_detl_desc,
       max(t.paper_drew_date) as paper_drew_date, max(t.voucher_no) as voucher_no
  from tfiss03 t
  left join tfiss01 s on s.three_ready_no = t.three_ready_no
 where t.company_code = :company_code
   and (:account_group is null or t.account_group = :account_group)
   and (:group_code is null or t.group_code = :group_code)
   and (:formate_invoice_no is null or t.formate_invoice_no = :formate_invoice_no)
   and (:order_no is null or t.order_no = :order_no)
   and (:invoice_no is null or t.invoice_no = :invoice_no)
   and t.paper_drew_type = :settle_sort_code
   and nvl(t.can_flag, '0') = '0'
 group by t.formate_invoice_no, t.invoice_no
 order by t.formate_invoice_no, t.invoice_no;
