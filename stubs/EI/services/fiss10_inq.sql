-- fiss10_inq: settlement slips by date, settle user, product class, status, unit and order (paged)
select three_ready_date, three_ready_no, contract_no, order_no, group_cname, group_code,
       settle_user_cname, settle_method_name, prod_cname, spec, sg_sign,
       hoist_tax_expense as hoist_expense, freight_paper_num, frei_invoice_amt, tax_rate,
       sale_price, act_settle_price as settle_price, settle_wt, wt_unit, settle_amt,
       settle_tax_amt, settle_total_amt,
       decode(three_ready_status, '4', '结齐未结算', '6', '结算', '7', '会计抛帐', three_ready_status) as three_ready_status_desc,
       product_code, drew_mode, carry_user_name, nvl(proc_flag, '0') as proc_flag, fina_proc_person
  from tfiss01
 where (:date_from is null or three_ready_date >= :date_from)
   and (:date_end is null or three_ready_date <= :date_end)
   and (:settle_user_code is null or settle_user_code = :settle_user_code)
   and (:prod_class_code is null or prod_class_code = :prod_class_code)
   and (:three_ready_status is null or three_ready_status = :three_ready_status)
   and (:company_code is null or company_code = :company_code)
   and (:account_group is null or account_group = :account_group)
   and (:group_code is null or group_code = :group_code)
   and (:order_no is null or order_no = :order_no)
   and (:proc_flag is null or nvl(proc_flag, '0') = :proc_flag)
 order by three_ready_date, three_ready_no;
