-- fiss20_inq: sales volume, average price and revenue of the settled slips per product line (by the chosen grouping) and
-- fixed / non-fixed size, in total and by sale area (区内, 区外, 出口, other); daily (yyyyMMdd) or monthly (yyyyMM) range;
-- steel products are those whose product name code starts with a digit
with t as (
  select case :modify when '大类' then case when substr(prod_code, 1, 1) between '0' and '9' then '钢材' else '非钢' end
                      when '规格' then prod_cname || ' ' || spec
                      when '明细' then prod_cname || ' ' || spec || ' ' || sg_sign
                      else prod_cname end prod_cname,
         case scale_flag when '1' then '定尺' else '非定尺' end scale_flag_desc,
         case when area_desc in ('区内', '区外', '出口') then area_desc else '其他' end area,
         settle_wt, settle_amt
    from tfiss01
   where company_code = :company_code
     and account_group = nvl(:account_group, account_group)
     and group_code = nvl(:group_code, group_code)
     and settle_date is not null
     and (:type is null
          or (:type = '日报' and to_char(settle_date, 'YYYYMMDD') between nvl(:date_s, '00000000') and nvl(:date_e, '99999999'))
          or (:type = '月报' and to_char(settle_date, 'YYYYMM') between nvl(:date_s, '000000') and nvl(:date_e, '999999')))
     and (nvl(:steel_type, '全部') = '全部'
          or (:steel_type = '钢材' and substr(prod_code, 1, 1) between '0' and '9')
          or (:steel_type = '非钢' and not substr(prod_code, 1, 1) between '0' and '9')))
select prod_cname, scale_flag_desc,
       sum(settle_wt) sum_settle_wt,
       case when sum(settle_wt) = 0 then 0 else round(sum(settle_amt) / sum(settle_wt), 2) end sum_sale_price,
       sum(settle_amt) sum_settle_amt,
       sum(case when area = '区内' then settle_wt else 0 end) qn_settle_wt,
       case when sum(case when area = '区内' then settle_wt else 0 end) = 0 then 0
            else round(sum(case when area = '区内' then settle_amt else 0 end) / sum(case when area = '区内' then settle_wt else 0 end), 2) end qn_sale_price,
       sum(case when area = '区内' then settle_amt else 0 end) qn_settle_amt,
       sum(case when area = '区外' then settle_wt else 0 end) qw_settle_wt,
       case when sum(case when area = '区外' then settle_wt else 0 end) = 0 then 0
            else round(sum(case when area = '区外' then settle_amt else 0 end) / sum(case when area = '区外' then settle_wt else 0 end), 2) end qw_sale_price,
       sum(case when area = '区外' then settle_amt else 0 end) qw_settle_amt,
       sum(case when area = '出口' then settle_wt else 0 end) ck_settle_wt,
       case when sum(case when area = '出口' then settle_wt else 0 end) = 0 then 0
            else round(sum(case when area = '出口' then settle_amt else 0 end) / sum(case when area = '出口' then settle_wt else 0 end), 2) end ck_sale_price,
       sum(case when area = '出口' then settle_amt else 0 end) ck_settle_amt,
       sum(case when area = '其他' then settle_wt else 0 end) qt_settle_wt,
       case when sum(case when area = '其他' then settle_wt else 0 end) = 0 then 0
            else round(sum(case when area = '其他' then settle_amt else 0 end) / sum(case when area = '其他' then settle_wt else 0 end), 2) end qt_sale_price,
       sum(case when area = '其他' then settle_amt else 0 end) qt_settle_amt
  from t
 group by prod_cname, scale_flag_desc
 order by prod_cname, scale_flag_desc;
