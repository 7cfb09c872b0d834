-- fiss16_inq: the settlement list of a proforma invoice: totals, its invoices, its products
select max(contract_no) contract_no, max(sale_mode) sale_mode, max(sale_mode_name) sale_mode_name,
       max(settle_method) settle_method, max(settle_method_name) settle_method_name,
       max(order_no) order_no, max(order_type_code) order_type_code,
       max(order_type_cname) order_type_cname, max(settle_user_code) settle_user_code,
       max(settle_user_cname) settle_user_cname, max(orga_order_user_code) orga_order_user_code,
       max(orga_order_user_cname) orga_order_user_cname, nvl(max(sale_price), 0) sale_price,
       nvl(max(tax_rate), 0) tax_rate, nvl(sum(hoist_tax_expense), 0) hoist_tax_expense,
       nvl(sum(settle_wt), 0) sum_settle_wt, nvl(sum(settle_tax_amt), 0) sum_settle_tax_amt,
       nvl(sum(freight_paper_num), 0) sum_freight_paper_num, nvl(sum(settle_amt), 0) sum_settle_amt,
       nvl(sum(frei_invoice_amt), 0) sum_frei_invoice_amt,
       nvl(sum(settle_total_amt), 0) sum_settle_total_amt
  from tfiss01
 where formate_invoice_no = :formate_invoice_no
having count(*) > 0;
select invoice_no, sum(frei_invoice_amt) frei_invoice_amt
  from tfiss03
 where formate_invoice_no = :formate_invoice_no
 group by invoice_no
 order by invoice_no;
select distinct prod_cname prod_code_hp_desc, spec, sg_sign
  from tfiss01
 where formate_invoice_no = :formate_invoice_no
 order by prod_code_hp_desc, spec;
