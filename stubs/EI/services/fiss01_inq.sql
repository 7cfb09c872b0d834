-- fiss01_inq: settlement slips of a company for the sales settlement screen, paged (only the audited ones when audit_flag is 1)
select contract_no, order_no, three_ready_no, settle_user_code, cnsg_user_code, cnsg_user_cname,
       settle_user_cname, prod_cname, spec, sg_sign, company_cname,
       account_group_cname_abbr account_group_cname, group_code, group_cname,
       to_char(three_ready_date, 'YYYYMMDD') three_ready_date,
       paper_drew_type, nvl(sale_price, 0) sale_price, nvl(act_settle_price, 0) act_settle_price,
       tax_rate, nvl(settle_wt, 0) settle_wt, wt_unit, cast(nvl(settle_amt, 0) as double) settle_amt,
       nvl(settle_tax_amt, 0) settle_tax_amt, nvl(frei_invoice_amt, 0) frei_invoice_amt,
       nvl(hoist_tax_expense, 0) hoist_tax_expense, nvl(settle_total_amt, 0) settle_total_amt,
       drew_mode, nvl(audit_flag, '0') audit_flag, three_ready_kind, formate_invoice_no,
       three_ready_status, settle_method
  from tfiss01
 where company_code = :company_code
   and (nvl(:audit_flag, '0') = '0' or audit_flag = '1')
   and (:account_group is null or account_group = :account_group)
   and (:group_code is null or group_code = :group_code)
   and (:settle_group_code is null or group_code = :settle_group_code)
   and (:settle_user_code is null or settle_user_code = :settle_user_code)
   and (:three_ready_no_from is null or three_ready_no >= :three_ready_no_from)
   and (:three_ready_no_to is null or three_ready_no <= :three_ready_no_to)
   and (:three_ready_date_from is null or three_ready_date >= :three_ready_date_from)
   and (:three_ready_date_to is null or three_ready_date <= :three_ready_date_to)
   and (:formate_invoice_no is null or formate_invoice_no = :formate_invoice_no)
   and (:order_no is null or order_no = :order_no)
   and (:contract_no is null or contract_no = :contract_no)
   and (:prod_class_code is null or prod_class_code = :prod_class_code)
   and (:drew_mode is null or drew_mode = :drew_mode)
 order by three_ready_no;
