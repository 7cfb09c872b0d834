-- fiss05_inq: proforma invoices of one kind for the download screen, one row per invoice
select t.formate_invoice_no, max(t.invoice_no) invoice_no, max(t.group_code) group_code,
       max(t.settle_user_code) user_code, max(nvl(u.user_cname, t.settle_user_cname)) user_cname,
       max(u.tax_num) tax_num, max(u.user_addr) user_addr, max(u.bank_name) bank_name,
       max(u.bank_account) bank_account, sum(t.settle_wt) settle_wt, sum(t.settle_amt) settle_amt,
       max(t.tax_rate) tax_rate, sum(t.settle_tax_amt) settle_tax_amt,
       sum(t.settle_amt) + sum(t.settle_tax_amt) all_amt
  from tfiss03 t left join tsosu01 u on u.user_code = t.settle_user_code
 where t.company_code = :company_code
   and t.account_group = nvl(:account_group, t.account_group)
   and t.group_code = nvl(:group_code, t.group_code)
   and t.paper_drew_type = :settle_sort_code
   and (:settle_date_from is null or t.settle_date >= :settle_date_from)
   and (:settle_date_to is null or t.settle_date <= :settle_date_to)
   and nvl(t.down_flag, '0') = case when :down_flag = 'D' then 'D' else '0' end
   and nvl(t.can_flag, '0') = :can_flag
 group by t.formate_invoice_no
 order by t.formate_invoice_no;
