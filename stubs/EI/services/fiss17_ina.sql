-- fiss17_ina: the settled slips of one row of the main table in its month (paged by the caller's now_page)
select s.group_cname,
       s.prod_cname, s.settle_user_cname, s.spec, s.sg_sign, s.sale_price, s.act_settle_price, s.tax_rate,
       to_char(s.settle_date, 'YYYYMMDD') settle_date, s.settle_wt, s.wt_unit, s.settle_tax_amt, s.settle_amt, s.frei_invoice_amt, s.hoist_tax_expense,
       s.receive_usage_desc, s.receive_usage_detl_desc, s.settle_method_name, s.contract_no, s.order_no,
       s.order_type_code, s.length, s.width, s.thick, s.formate_invoice_no, s.three_ready_no
  from tfiss01 s
 where s.company_code = :company_code and s.account_group = :account_group
   and s.group_code = :group_code and s.prod_code = :prod_code
   and to_char(s.settle_date, 'YYYYMM') = :month
 order by s.settle_date, s.three_ready_no;
