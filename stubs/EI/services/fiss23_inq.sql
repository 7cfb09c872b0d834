-- 产品明细收入查询: settled quantity and amount of the settled slips per sponsoring unit, area, region,
-- organisation, customer, product, spec and grade; slip date (yyyyMMdd) and settle date ranges are optional
select prod_cname prod_cname_1, spec spec_1, sg_sign sg_sign_1, settle_wt,
       case when settle_wt = 0 then 0 else round(settle_amt / settle_wt, 6) end settle_price,
       settle_amt, company_code, account_cname, area_desc, region_desc, group_cname,
       settle_user_cname, prod_cname, spec, sg_sign
  from (select company_code, account_group_cname_abbr account_cname, area_desc, region_desc, group_cname,
               settle_user_cname, prod_cname, spec, sg_sign,
               sum(nvl(settle_wt, 0)) settle_wt, sum(nvl(settle_amt, 0)) settle_amt
          from tfiss01
         where company_code = :company_code
           and (:account_group is null or account_group = :account_group)
           and (:group_code is null or group_code = :group_code)
           and settle_date is not null
           and (:date_start is null or three_ready_date >= :date_start)
           and (:date_end is null or three_ready_date <= :date_end)
           and (:settle_date_start is null or settle_date >= :settle_date_start)
           and (:settle_date_end is null or settle_date <= :settle_date_end)
         group by company_code, account_group_cname_abbr, area_desc, region_desc, group_cname,
               settle_user_cname, prod_cname, spec, sg_sign) t
 order by company_code, account_cname, area_desc, region_desc, group_cname, settle_user_cname, prod_cname, spec, sg_sign;
