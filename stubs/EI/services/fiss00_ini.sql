-- 下拉初始化: one lookup per ini_flag
-- 8 可操作机构: the organisations of a company and account group
when :ini_flag = '8' then select distinct z.orga_code group_code, c.code_desc_1_content group_cname
  from tsosoz3 z left join tep0002 c on c.code_class = 'SU18' and c.code = z.orga_code
 where z.company_code = :company_code and z.account_group = :account_group
 order by group_code;
-- 9 产品品种: the product kinds of the code class and of the company's product names
when :ini_flag = '9' then select code prod_code, code_desc_1_content prod_cname
  from tep0002
 where code_class = :code_class and substr(code, 1, 1) between '0' and '9'
union
select distinct prod_code, prod_cname
  from tfiss09
 where company_code = :company_code and account_group = :account_group
   and trim(substr(prod_code, 2, 1)) is not null
 order by prod_code;
-- 1: settlement slips of a company (only the audited ones when audit_flag is 1)
when :ini_flag = '1' then select three_ready_no from tfiss01
 where company_code = :company_code
   and (nvl(:audit_flag, '0') = '0' or audit_flag = '1')
   and (:account_group is null or account_group = :account_group)
   and (:group_code is null or group_code = :group_code)
 order by three_ready_no;
-- 10 修正清单: proforma invoices that correction (XZ) slips point at
when :ini_flag = '10' then select distinct t.formate_invoice_no, t.contract_no, t.order_no
  from tfiss03 t
 where t.company_code = :company_code
   and t.account_group = nvl(:account_group, t.account_group)
   and t.group_code = nvl(:group_code, t.group_code)
   and t.formate_invoice_no in (select rebate_reason_desc from tfiss01
                                 where substr(three_ready_no, 1, 2) = 'XZ')
 order by t.formate_invoice_no;
