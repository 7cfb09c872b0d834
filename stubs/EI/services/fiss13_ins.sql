-- 结算抛帐规则新增: one rule per ticked row; company and account group from block 2
insert into tfiss13 (company_code, account_group, product_code, product_code_cname,
       account_title_code, account_title_cname, id_code_type, id_code_type_desc,
       re_code_type, re_code_type_desc, re_code, re_code_desc, category_code, category_cname,
       cost_acct_title_code, cost_acct_title_cname, cost_id_code_type, cost_id_code_type_desc,
       hs_prod_code, hs_prod_cname)
values (:company_code, :account_group, :product_code, :product_code_cname,
       :account_title_code, :account_title_cname, :id_code_type, :id_code_type_desc,
       :re_code_type, :re_code_type_desc, :re_code, :re_code_desc, :category_code, :category_cname,
       :cost_acct_title_code, :cost_acct_title_cname, :cost_id_code_type, :cost_id_code_type_desc,
       :hs_prod_code, :hs_prod_cname);
