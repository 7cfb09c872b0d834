-- fiss18_inq: slips received (three_ready_date in range) against those settled (settle_date in range) per organisation,
-- settlement customer and product; the last row holds the totals
with t as (
  select company_code, group_code, max(group_cname) group_cname, settle_user_code, max(settle_user_cname) settle_user_cname, product_code,
         sum(settle_wt) three_ready_wt,
         sum(case when to_char(settle_date, 'YYYYMMDD') between nvl(:settle_start_date, '00000000') and nvl(:settle_end_date, '99999999')
                  then settle_wt else 0 end) settle_wt_1
    from tfiss01
   where to_char(three_ready_date, 'YYYYMMDD') between nvl(:start_date, '00000000') and nvl(:end_date, '99999999')
     and settle_user_code = nvl(:settle_user_code, settle_user_code)
     and company_code = :company_code
     and account_group = nvl(:account_group, account_group)
     and group_code = nvl(:group_code, group_code)
   group by company_code, group_code, settle_user_code, product_code)
select group_cname, settle_user_code, settle_user_cname, product_code, product_code_cname, three_ready_wt, settle_wt_1, settle_wt_0
  from (select 1 total_row, t.group_code,
               t.group_cname,
               t.settle_user_code, t.settle_user_cname, t.product_code,
               (select max(p.product_code_cname) from tacait1 p where p.company_code = t.company_code and p.product_code = t.product_code) product_code_cname,
               t.three_ready_wt, t.settle_wt_1, t.three_ready_wt - t.settle_wt_1 settle_wt_0
          from t
        union all
        select 2, null, '合计', null, null, null, null, sum(three_ready_wt), sum(settle_wt_1), sum(three_ready_wt - settle_wt_1)
          from t having count(*) > 0) x
 order by total_row, group_code, settle_user_code, product_code;
