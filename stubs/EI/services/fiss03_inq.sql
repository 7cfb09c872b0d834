-- fiss03_inq: invoice lines of proforma invoices (three_ready_status 6 not posted, 7 posted), paged by per_page
select invoice_no, formate_invoice_no, three_ready_no, group_cname, prod_cname, spec, sg_sign,
       tax_rate, act_settle_price, settle_wt, wt_unit, settle_amt, settle_tax_amt,
       frei_invoice_amt as freight_amt, hoist_tax_expense, settle_total_amt, order_no,
       settle_user_code, settle_user_cname, remark, company_code, account_group,
       settle_amt as invoice_amt, settle_tax_amt as invoice_tax_amt,
       voucher_no, voucher_no_g, voucher_date
  from tfiss03
 where (:formate_invoice_no is null or formate_invoice_no = :formate_invoice_no)
   and company_code = :company_code
   and (:account_group is null or account_group = :account_group)
   and (:group_code is null or group_code = :group_code)
   and (:settle_user_code is null or settle_user_code = :settle_user_code)
   and (:order_no is null or order_no = :order_no)
   and (:settle_date_s is null or settle_date >= :settle_date_s)
   and (:settle_date_e is null or settle_date <= :settle_date_e)
   and nvl(can_flag, '0') = '0'
   and (:three_ready_status is null
     or (:three_ready_status = '6' and voucher_no is null)
     or (:three_ready_status = '7' and voucher_no is not null))
 order by formate_invoice_no, three_ready_no;
