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
-- 2 形式发票号: the proforma invoices of a company, account group and group
when :ini_flag = '2' then select distinct formate_invoice_no from tfiss03
 where company_code = :company_code
   and (:account_group is null or account_group = :account_group)
   and (:group_code is null or group_code = :group_code)
   and formate_invoice_no is not null
 order by formate_invoice_no;
-- 4 发票号: the company's invoice numbers
when :ini_flag = '4' then select distinct invoice_no from tfiss03
 where company_code = :company_code
   and invoice_no is not null
   and nvl(can_flag, '0') = '0'
 order by invoice_no;
-- 3 人工结齐单: manual slips of a company, account group and group (tabpage1 RG..., tabpage2 JW...)
when :ini_flag = '3' then select three_ready_no from tfiss01
 where company_code = :company_code
   and (:account_group is null or account_group = :account_group)
   and group_code = :group_code
   and substr(three_ready_no, 1, 2) = decode(:tabpage, 'tabpage2', 'JW', 'RG')
 order by three_ready_no;
-- 6 合同号: the orders the settle user has settlement slips on, with their receive usage and its account title
when :ini_flag = '6' then select distinct s.order_no, s.contract_no, s.order_type_code, s.order_type_cname,
       s.receive_usage_code, s.receive_usage_desc, s.receive_usage_detl_code, s.receive_usage_detl_desc,
       u.account_title_code, u.account_title_cname
  from tfiss01 s
  left join tfisa0b u on u.company_code = s.company_code and u.account_group = s.account_group
       and u.receive_usage_code = s.receive_usage_code and u.receive_usage_detl_code = s.receive_usage_detl_code
       and u.dr_cr_flag = '1'
 where s.settle_user_code = :settle_user_code
   and s.order_no is not null
   and (:company_code is null or s.company_code = :company_code)
   and (:account_group is null or s.account_group = :account_group)
   and (:group_code is null or s.group_code = :group_code)
 order by s.order_no;
-- 7 产品大类: the product class (value set QM01) of a product kind's first character
when :ini_flag = '7' then select code as prod_class_code, code_desc_1_content as prod_class_cname from tep0002
 where code_class = 'QM01' and code = :prod_class_code;
