-- 结算抛帐规则修改: the row read under product_code_1 takes the ticked row's values
update tfiss13
   set product_code = :product_code, product_code_cname = :product_code_cname,
       account_title_code = :account_title_code, account_title_cname = :account_title_cname,
       id_code_type = :id_code_type, id_code_type_desc = :id_code_type_desc,
       re_code_type = :re_code_type, re_code_type_desc = :re_code_type_desc,
       re_code = :re_code, re_code_desc = :re_code_desc,
       category_code = :category_code, category_cname = :category_cname,
       cost_acct_title_code = :cost_acct_title_code, cost_acct_title_cname = :cost_acct_title_cname,
       cost_id_code_type = :cost_id_code_type, cost_id_code_type_desc = :cost_id_code_type_desc,
       hs_prod_code = :hs_prod_code, hs_prod_cname = :hs_prod_cname
 where company_code = :company_code and account_group = :account_group
   and product_code = :product_code_1;
