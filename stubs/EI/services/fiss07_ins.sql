-- fiss07_ins: add a manual slip; the number is RG (tabpage1) or JW (tabpage2) + yymm + a 4-digit sequence
let select decode(:tabpage, 'tabpage2', 'JW', 'RG') || to_char(sysdate, 'YYMM')
           || lpad(nvl(max(substr(three_ready_no, 7) + 0), 0) + 1, 4, '0') as three_ready_no
      from tfiss01
     where three_ready_no like decode(:tabpage, 'tabpage2', 'JW', 'RG') || to_char(sysdate, 'YYMM') || '%';
insert into tfiss01 (three_ready_no, three_ready_date, three_ready_status, audit_flag, proc_flag,
       std_sg_code, settle_method, settle_method_name, settle_user_code, settle_user_cname,
       prod_class_code, prod_class_desc, receive_usage_code, receive_usage_desc,
       receive_usage_detl_code, receive_usage_detl_desc, sale_price, tax_rate, settle_wt, wt_unit,
       settle_tax_amt, settle_amt, settle_total_amt, hoist_tax_expense, order_no, product_code,
       account_title_code_dr, account_title_cname_dr, remark, prod_code, prod_cname, spec, sg_sign,
       contract_no, order_type_code, group_code, group_cname, company_code, company_cname,
       account_group, account_group_cname_abbr)
values (:three_ready_no, to_char(sysdate, 'YYYYMMDD'), '4', '0', '0',
       :std_sg_code, :settle_method, :settle_method_name, :settle_user_code, :settle_user_cname,
       :prod_class_code, :prod_class_desc, :receive_usage_code, :receive_usage_desc,
       :receive_usage_detl_code, :receive_usage_detl_desc, :sale_price, :tax_rate, :settle_wt, :wt_unit,
       :settle_tax_amt, :settle_amt, nvl(:settle_amt, 0) + nvl(:settle_tax_amt, 0) + nvl(:hoist_tax_expense, 0),
       :hoist_tax_expense, :order_no, :product_code,
       :account_title_code_dr, :account_title_cname_dr, :remark, :prod_code, :prod_cname, :spec, :sg_sign,
       :contract_no, :order_type_code, :group_code, :group_cname, :company_code, :company_cname,
       :account_group, :account_group_cname_abbr);
select :three_ready_no as three_ready_no from dual;
