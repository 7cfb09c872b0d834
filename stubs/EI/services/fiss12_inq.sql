-- fiss12_inq: invoices to roll back (select_status 1: not posted) or to reverse (2: posted, not reversed)
select formate_invoice_no, max(settle_user_code) settle_user_code,
       max(settle_user_cname) settle_user_cname, max(tax_rate) tax_rate,
       min(three_ready_no) three_ready_no, max(order_no) order_no, max(sale_price) sale_price,
       max(prod_class_desc) prod_class_desc, sum(settle_wt) settle_wt,
       sum(hoist_tax_expense) hoist_tax_expense, sum(settle_amt) settle_amt,
       sum(settle_tax_amt) settle_tax_amt, max(group_cname) group_cname,
       max(rec_revisor_cname) rec_revisor_cname, max(group_code) group_code,
       max(voucher_no) voucher_no, max(voucher_no_g) voucher_no_g, max(voucher_date) voucher_date,
       max(rol_voucher_date) rol_voucher_date
  from tfiss03
 where company_code = :company_code
   and account_group = nvl(:account_group, account_group)
   and group_code = nvl(:group_code, group_code)
   and settle_user_code = nvl(:settle_user_code, settle_user_code)
   and (:settle_date_from is null or settle_date >= :settle_date_from)
   and (:settle_date_to is null or settle_date <= :settle_date_to)
   and (:paper_drew_date_from is null or paper_drew_date >= :paper_drew_date_from)
   and (:paper_drew_date_to is null or paper_drew_date <= :paper_drew_date_to)
   and nvl(can_flag, '0') = '0'
   and ((:select_status = '1' and voucher_no is null)
     or (:select_status = '2' and voucher_no is not null and rol_voucher_date is null))
 group by formate_invoice_no
 order by formate_invoice_no;
