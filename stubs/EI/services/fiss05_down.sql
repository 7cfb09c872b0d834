-- fiss05_down: header and item lines of the chosen proforma invoices for the tax-system file
create temporary table if not exists tfiss05_chosen (formate_invoice_no varchar(13));
delete from tfiss05_chosen;
insert into tfiss05_chosen (formate_invoice_no) values (:formate_invoice_no);
select t.formate_invoice_no, count(*) count_row,
       max(nvl(u.user_cname, t.settle_user_cname)) user_name, max(u.tax_num) tax_num,
       max(u.user_addr) user_addr, max(u.bank_name) bank_name, max(t.remark) remark
  from tfiss03 t left join tsosu01 u on u.user_code = t.settle_user_code
 where t.company_code = :company_code
   and t.formate_invoice_no in (select formate_invoice_no from tfiss05_chosen)
 group by t.formate_invoice_no
 order by t.formate_invoice_no;
-- settle_amt of an item line is its unit price with tax, as the file format asks
select t.formate_invoice_no, t.prod_cname, t.wt_unit, t.spec stand, t.settle_wt,
       t.sale_price settle_amt, t.tax_rate, t.settle_tax_amt
  from tfiss03 t
 where t.company_code = :company_code
   and t.formate_invoice_no in (select formate_invoice_no from tfiss05_chosen)
 order by t.formate_invoice_no, t.three_ready_no;
