-- fiss11_inq: flag 0 lists the invoices (one row per proforma invoice, paged);
-- flag 1 lists the settlement slips of the invoices chosen in block 2
when :flag = '1' then for block 2 insert into tfissr0 (conn_id, formate_invoice_no) values (connection_id(), :formate_invoice_no);
when :flag = '0' then select max(t.order_no) order_no, t.formate_invoice_no, max(t.invoice_no) invoice_no,
       max(t.settle_user_code) settle_user_code, max(t.settle_user_cname) settle_user_cname,
       max(t.group_cname) group_cname, max(t.group_code) group_code,
       sum(nvl(t.settle_wt, 0)) settle_wt, sum(nvl(t.settle_tax_amt, 0)) settle_tax_amt,
       max(t.tax_rate) tax_rate, sum(nvl(t.settle_amt, 0)) settle_amt,
       sum(nvl(t.frei_invoice_amt, 0)) frei_invoice_amt,
       sum(nvl(t.hoist_tax_expense, 0)) hoist_tax_expense,
       sum(nvl(t.settle_total_amt, 0)) settle_total_amt,
       max(s.receive_usage_desc) receive_usage_desc, max(s.receive_usage_detl_desc) receive_usage_detl_desc,
       max(t.paper_drew_date) paper_drew_date, max(t.voucher_no) voucher_no,
       max(t.voucher_no_g) voucher_no_g, max(t.voucher_date) voucher_date
  from tfiss03 t left join tfiss01 s on s.three_ready_no = t.three_ready_no
 where t.company_code = :company_code
   and (:account_group is null or t.account_group = :account_group)
   and (:group_code is null or t.group_code = :group_code)
   and (:settle_date_from is null or t.settle_date >= :settle_date_from)
   and (:settle_date_to is null or t.settle_date <= :settle_date_to)
   and (:paper_drew_date_from is null or t.paper_drew_date >= :paper_drew_date_from)
   and (:paper_drew_date_to is null or t.paper_drew_date <= :paper_drew_date_to)
   and (:prod_code is null or substr(t.prod_code, 1, length(:prod_code)) = :prod_code)
   and (:settle_user_code is null or t.settle_user_code = :settle_user_code)
   and (:order_no is null or t.order_no = :order_no)
   and (:contract_no is null or t.contract_no = :contract_no)
   and (:paper_drew_type is null or t.paper_drew_type = :paper_drew_type)
 group by t.formate_invoice_no
 order by t.formate_invoice_no;
when :flag = '1' then select t.formate_invoice_no, t.three_ready_no, t.contract_no, t.order_no,
       s.product_code, t.invoice_no, t.prod_class_desc, t.spec, t.sg_sign, t.sale_price,
       s.act_settle_price, t.settle_wt, t.settle_amt, t.tax_rate, t.settle_tax_amt,
       t.frei_invoice_amt, round(t.hoist_tax_expense / nullif(t.settle_wt, 0), 2) hoist_tax_expense,
       t.hoist_tax_expense hoist_tax_expense_amt, t.settle_total_amt, t.settle_date,
       s.settle_method_name, s.order_type_code, t.settle_user_cname, s.length, s.width, s.thick,
       t.paper_drew_date, t.voucher_no, t.voucher_no_g, t.voucher_date, t.red_vat_code,
       t.rol_voucher_no, t.rol_voucher_no_g, t.rol_voucher_date
  from tfiss03 t left join tfiss01 s on s.three_ready_no = t.three_ready_no
 where t.formate_invoice_no in (select formate_invoice_no from tfissr0 where conn_id = connection_id())
 order by t.formate_invoice_no, t.three_ready_no;
delete from tfissr0 where conn_id = connection_id();
