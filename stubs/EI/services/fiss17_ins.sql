-- fiss17_ins: rebuild the month's main table (kind '1') of tfiss11 from the settled slips of the year up to that month, and return it
delete from tfiss11
 where stat_mon = :stat_mon and company_code = :company_code
   and account_group = nvl(:account_group, account_group) and company_cname_abbr = '1';
insert into tfiss11 (stat_mon, company_code, company_cname, company_cname_abbr, account_group, account_group_cname,
       group_code, group_cname, prod_code, prod_cname, product_code,
       curr_settle_wt, curr_avg_price, curr_sale_amt, tota_settle_wt, tota_avg_price, tota_sale_amt)
select :stat_mon, t.company_code,
       (select max(a.company_cname_abbr) from tfiaa00 a where a.company_code = t.company_code), '1',
       t.account_group,
       (select max(a.account_group_cname_abbr) from tfiaa00 a where a.company_code = t.company_code and a.account_group = t.account_group),
       t.group_code, t.group_cname,
       t.prod_code, t.prod_cname, t.product_code,
       t.curr_wt, case when t.curr_wt = 0 then 0 else round(t.curr_amt / t.curr_wt, 2) end, t.curr_amt,
       t.tota_wt, case when t.tota_wt = 0 then 0 else round(t.tota_amt / t.tota_wt, 2) end, t.tota_amt
  from (select company_code, account_group, group_code, prod_code, max(prod_cname) prod_cname, max(group_cname) group_cname, max(product_code) product_code,
               sum(case when to_char(settle_date, 'YYYYMM') = :stat_mon then settle_wt else 0 end) curr_wt,
               sum(case when to_char(settle_date, 'YYYYMM') = :stat_mon then settle_amt else 0 end) curr_amt,
               sum(settle_wt) tota_wt, sum(settle_amt) tota_amt
          from tfiss01
         where company_code = :company_code and account_group = nvl(:account_group, account_group)
           and to_char(settle_date, 'YYYYMM') between substr(:stat_mon, 1, 4) || '01' and :stat_mon
         group by company_code, account_group, group_code, prod_code) t;
select * from tfiss11
 where stat_mon = :stat_mon and company_code = :company_code
   and account_group = nvl(:account_group, account_group) and company_cname_abbr = '1'
 order by company_code, account_group, group_code, prod_code;
