-- fiss08_inq: manual slips; tabpage2 (extra-price slips JW..., paged, by rebate kind) or tabpage1 (settlement slips RG..., by unit)
when :tabpage = 'tabpage2' then select prod_cname, settle_user_code, settle_user_cname, three_ready_no,
       to_char(three_ready_date, 'YYYYMMDD') as three_ready_date, to_char(settle_date, 'YYYYMMDD') as settle_date,
       receipt_code, product_code, tax_rate, nvl(hoist_tax_expense, 0) as hoist_tax_expense,
       nvl(frei_invoice_amt, 0) as frei_invoice_amt, sale_price, settle_wt, wt_unit,
       settle_amt as rebate_amt, settle_tax_amt as rebate_tax, settle_total_amt as rebate_total_amt,
       contract_no, order_no, formate_invoice_no, account_title_code_dr, account_title_cname_dr,
       nvl(proc_flag, '0') as proc_flag, fina_proc_person
  from tfiss01
 where substr(three_ready_no, 1, 2) = 'JW'
   and (:settle_user_code is null or settle_user_code = :settle_user_code)
   and (:rebate_kind is null or prod_code = :rebate_kind)
   and (:proc_flag is null or nvl(proc_flag, '0') = :proc_flag)
   and (:company_code is null or company_code = :company_code)
   and (:account_group is null or account_group = :account_group)
   and (:group_code is null or group_code = :group_code)
   and (:three_ready_date_s is null or to_char(three_ready_date, 'YYYYMMDD') >= :three_ready_date_s)
   and (:three_ready_date_e is null or to_char(three_ready_date, 'YYYYMMDD') <= :three_ready_date_e)
   and (:settle_date_s is null or to_char(settle_date, 'YYYYMMDD') >= :settle_date_s)
   and (:settle_date_e is null or to_char(settle_date, 'YYYYMMDD') <= :settle_date_e)
 order by prod_cname, three_ready_no;
when :tabpage = 'tabpage1' then select settle_user_code, settle_user_cname, three_ready_no,
       to_char(three_ready_date, 'YYYYMMDD') as three_ready_date, receive_usage_desc, prod_cname, product_code,
       tax_rate, nvl(hoist_tax_expense, 0) as hoist_tax_expense, nvl(frei_invoice_amt, 0) as frei_invoice_amt,
       sale_price as settle_price, settle_wt, wt_unit, settle_amt, settle_tax_amt, settle_total_amt,
       account_title_code_dr, account_title_cname_dr, formate_invoice_no, order_no,
       nvl(proc_flag, '0') as proc_flag, fina_proc_person, remark
  from tfiss01
 where substr(three_ready_no, 1, 2) = 'RG'
   and (:settle_user_code is null or settle_user_code = :settle_user_code)
   and (:proc_flag is null or nvl(proc_flag, '0') = :proc_flag)
   and (:company_code is null or company_code = :company_code)
   and (:account_group is null or account_group = :account_group)
   and (:group_code is null or group_code = :group_code)
   and (:three_ready_date_from is null or to_char(three_ready_date, 'YYYYMMDD') >= :three_ready_date_from)
   and (:three_ready_date_to is null or to_char(three_ready_date, 'YYYYMMDD') <= :three_ready_date_to)
 order by wt_unit, three_ready_no;
