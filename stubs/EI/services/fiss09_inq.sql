-- fiss09_inq: the contract's close-out figures (block 1) and its orders (block 2)
select c.cont_stat_code,
       case c.cont_stat_code when '7' then '业务结案' when '8' then '财务结案' else '未结案' end cont_stat_name,
       c.settle_user_code, c.settle_user_cname, c.settle_method_name,
       nvl(c.cont_settle_amt, 0) cont_settle_amt, nvl(c.cont_freight_amt, 0) cont_freight_amt,
       nvl(c.cont_dw_payment_rate, 0) cont_dw_payment_rate, nvl(c.cont_paid_amt, 0) cont_paid_amt,
       nvl(c.cont_settle_amt, 0) - nvl(c.cont_paid_amt, 0) cont_lack_amt
  from tfiso01 c
 where c.contract_no = trim(:contract_no)
   and c.company_code = nvl(trim(:company_code), c.company_code)
   and c.account_group = nvl(trim(:account_group), c.account_group)
   and c.group_code = nvl(trim(:group_code), c.group_code);
select o.order_no, o.prod_cname, o.order_wt, o.sale_price, o.order_amt, o.order_status_code,
       case o.order_status_code when '7' then '业务结案' when '8' then '财务结案' else '未结案' end order_status_name
  from tfiso02 o
 where o.contract_no = trim(:contract_no)
 order by o.order_no;
