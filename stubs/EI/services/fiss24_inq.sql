-- 结齐单核销明细: block 1 the slip with the amount still to write off,
-- block 2 the customer's receipts of the slip's company and unit that still have a free amount
select s.company_code, s.company_cname, s.account_group account_group_code,
       s.account_group_cname_abbr account_group_cname, s.group_code, s.group_cname,
       s.settle_user_code, s.settle_user_cname, s.prod_code, s.prod_cname, s.sale_price, s.settle_wt,
       s.hoist_tax_expense hoist_expense, s.frei_invoice_amt,
       nvl(s.settle_total_amt, 0) - nvl((select sum(a.paper_apport_amt) from tfisa02 a where a.three_ready_no = s.three_ready_no), 0) three_lack_amt
  from tfiss01 s
 where s.three_ready_no = :three_ready_no;
select * from (
select r.receipt_code, r.company_code, r.company_cname, r.account_group, r.account_group_cname_abbr,
       r.group_code, r.group_cname, r.paper_no, r.receive_usage_desc, r.receive_usage_detl_desc,
       r.receive_date, r.end_date end_date_chr, r.paper_amt,
       nvl(r.paper_amt, 0) - nvl((select sum(a.paper_apport_amt) from tfisa02 a where a.receipt_code = r.receipt_code), 0) free_amt
  from tfisa01 r, tfiss01 s
 where s.three_ready_no = :three_ready_no
   and r.company_code = s.company_code and r.account_group = s.account_group
   and r.settle_user_code = s.settle_user_code
) t
 where free_amt > 0
 order by receipt_code;
