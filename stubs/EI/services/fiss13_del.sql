-- 结算抛帐规则删除: the rows read under product_code_1
delete from tfiss13
 where company_code = :company_code and account_group = :account_group
   and product_code = :product_code_1;
