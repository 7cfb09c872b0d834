-- fiss01_ina: one settlement slip in detail, then the invoices it is on with their freight per ton
select order_no, order_type_cname, prod_cname, settle_user_code, settle_user_cname, settle_method,
       settle_method_name, spec, sg_sign, nvl(sale_price, 0) sale_price, nvl(tax_rate, 0) tax_rate,
       nvl(hoist_tax_expense, 0) hoist_tax_expense, nvl(settle_wt, 0) settle_wt,
       nvl(settle_tax_amt, 0) settle_tax_amt, nvl(freight_paper_num, 0) freight_paper_num,
       nvl(settle_amt, 0) settle_amt, nvl(frei_invoice_amt, 0) frei_invoice_amt,
       nvl(settle_total_amt, 0) settle_total_amt, three_ready_status, nvl(audit_flag, '0') audit_flag,
       three_ready_kind
  from tfiss01
 where three_ready_no = :three_ready_no;
when exists (select 1 from tfiss03 where three_ready_no = :three_ready_no and invoice_no is not null) then
       select invoice_no, sum(nvl(frei_invoice_amt, 0)) frei_invoice_amt,
       nvl(round(sum(nvl(frei_invoice_amt, 0)) / nullif(sum(settle_wt), 0), 2), 0) pre_settle_price
  from tfiss03
 where three_ready_no = :three_ready_no
   and invoice_no is not null
 group by invoice_no
 order by invoice_no;
