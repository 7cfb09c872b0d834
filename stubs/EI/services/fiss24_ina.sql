-- 结齐单核销查询: the slips of a company with their total and written-off amounts;
-- cancel_status N = not fully written off, Y = fully written off, ALL = both; three_ready_date is a month (yyyyMM)
select * from (
select s.company_cname, s.account_group_cname_abbr account_group_cname, s.group_cname, s.settle_user_cname,
       s.three_ready_no, s.prod_cname, s.settle_wt, to_char(s.three_ready_date, 'YYYYMMDD') three_ready_date, s.receive_usage_desc,
       nvl(s.settle_total_amt, 0) sum_settle_amt,
       nvl((select sum(a.paper_apport_amt) from tfisa02 a where a.three_ready_no = s.three_ready_no), 0) sum_paper_apport_amt
  from tfiss01 s
 where s.company_code = :company_code
   and (:account_group is null or s.account_group = :account_group)
   and (:group_code is null or s.group_code = :group_code)
   and (:settle_user_code is null or s.settle_user_code = :settle_user_code)
   and (:three_ready_date is null or to_char(s.three_ready_date, 'YYYYMM') = :three_ready_date)
) t
 where :cancel_status = 'ALL'
    or (:cancel_status = 'Y' and sum_paper_apport_amt >= sum_settle_amt)
    or (:cancel_status = 'N' and sum_paper_apport_amt < sum_settle_amt)
 order by three_ready_no;
