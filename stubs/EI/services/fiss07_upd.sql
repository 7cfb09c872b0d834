-- fiss07_upd: modify a manual slip that is not settled yet; on tabpage2 a new settle user (if given) takes the slip over
select :three_ready_no as three_ready_no,
       (select case when count(*) = 0 then '结齐单号[' || :three_ready_no || ']不存在'
                    when max(three_ready_status) = '6' then '已经结算了，无法修改' end
          from tfiss01
         where three_ready_no = :three_ready_no and substr(three_ready_no, 1, 2) in ('RG', 'JW')) as sys_error
  from dual;
update tfiss01
   set std_sg_code = :std_sg_code, settle_method = :settle_method, settle_method_name = :settle_method_name,
       settle_user_code = nvl(:settle_user_code_new, :settle_user_code),
       settle_user_cname = nvl(:settle_user_cname_new, :settle_user_cname),
       prod_class_code = :prod_class_code, prod_class_desc = :prod_class_desc,
       receive_usage_code = :receive_usage_code, receive_usage_desc = :receive_usage_desc,
       receive_usage_detl_code = :receive_usage_detl_code, receive_usage_detl_desc = :receive_usage_detl_desc,
       sale_price = :sale_price, tax_rate = :tax_rate, settle_wt = :settle_wt, wt_unit = :wt_unit,
       settle_tax_amt = :settle_tax_amt, settle_amt = :settle_amt,
       settle_total_amt = nvl(:settle_amt, 0) + nvl(:settle_tax_amt, 0) + nvl(:hoist_tax_expense, 0),
       hoist_tax_expense = :hoist_tax_expense, order_no = :order_no, product_code = :product_code,
       account_title_code_dr = :account_title_code_dr, account_title_cname_dr = :account_title_cname_dr,
       remark = :remark, prod_code = :prod_code, prod_cname = :prod_cname, spec = :spec, sg_sign = :sg_sign,
       contract_no = :contract_no, order_type_code = :order_type_code,
       group_code = :group_code, group_cname = :group_cname, company_code = :company_code,
       company_cname = :company_cname, account_group = :account_group,
       account_group_cname_abbr = :account_group_cname_abbr,
       carry_user_name = decode(:tabpage, 'tabpage2', :carry_user_name, carry_user_name)
 where three_ready_no = :three_ready_no
   and substr(three_ready_no, 1, 2) in ('RG', 'JW');
