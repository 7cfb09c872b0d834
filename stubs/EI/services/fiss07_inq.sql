-- fiss07_inq: one manual slip (tabpage1: settlement slip RG..., tabpage2: extra-price slip JW...)
select three_ready_no, three_ready_status, audit_flag, std_sg_code, settle_method, settle_method_name,
       settle_user_code, settle_user_cname, prod_class_code, prod_class_desc, prod_code, prod_cname,
       spec, sg_sign, product_code, receive_usage_code, receive_usage_desc, receive_usage_detl_code,
       receive_usage_detl_desc, account_title_code_dr, account_title_cname_dr, sale_price, tax_rate,
       settle_wt, wt_unit, settle_amt, settle_tax_amt, settle_total_amt, hoist_tax_expense, order_no,
       contract_no, order_type_code, group_code, group_cname, company_code, company_cname,
       account_group, account_group_cname_abbr, remark, receipt_code, carry_user_name
  from tfiss01
 where three_ready_no = :three_ready_no
   and company_code = nvl(:company_code, company_code)
   and substr(three_ready_no, 1, 2) = decode(:tabpage, 'tabpage2', 'JW', 'RG');
