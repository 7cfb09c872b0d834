-- fiss06_inq: downloaded proforma invoices not yet uploaded (paper_status 1) or uploaded (2)
select formate_invoice_no, max(group_code) group_code, sum(settle_amt) settle_amt,
       sum(settle_tax_amt) settle_tax_amt, sum(settle_wt) settle_wt, max(invoice_no) invoice_no,
       max(paper_drew_date) paper_drew_date, max(rec_revisor_cname) rec_revisor_cname,
       max(rec_revise_time) rec_revise_time
  from tfiss03
 where company_code = :company_code
   and account_group = nvl(:account_group, account_group)
   and group_code = nvl(:group_code, group_code)
   and nvl(paper_status, '1') = :paper_status
   and nvl(down_flag, '0') = 'D'
   and nvl(can_flag, '0') = '0'
 group by formate_invoice_no
 order by formate_invoice_no;
