-- fiss16_set: re-price the settlement list of a proforma invoice marked by correction (XZ) slips
select case when not exists (select 1 from tfiss01 where rebate_reason_desc = :formate_invoice_no
                                and substr(three_ready_no, 1, 2) = 'XZ')
            then '[' || :formate_invoice_no || ']不是需要修正的形式发票号' end sys_error
  from dual;
update tfiss01 set sale_price = cast(:sale_price as decimal(18,6)),
       settle_amt = round(round(cast(:sale_price as decimal(18,6)) / (1 + tax_rate / 100), 6) * settle_wt, 2),
       settle_tax_amt = round((cast(:sale_price as decimal(18,6)) - round(cast(:sale_price as decimal(18,6)) / (1 + tax_rate / 100), 6)) * settle_wt, 2),
       settle_total_amt = round(cast(:sale_price as decimal(18,6)) * settle_wt, 2)
 where formate_invoice_no = :formate_invoice_no and company_code = :company_code
   and order_no = nvl(:order_no, order_no);
update tfiss03 set sale_price = cast(:sale_price as decimal(18,6)),
       settle_amt = round(round(cast(:sale_price as decimal(18,6)) / (1 + tax_rate / 100), 6) * settle_wt, 2),
       settle_tax_amt = round((cast(:sale_price as decimal(18,6)) - round(cast(:sale_price as decimal(18,6)) / (1 + tax_rate / 100), 6)) * settle_wt, 2),
       settle_total_amt = round(cast(:sale_price as decimal(18,6)) * settle_wt, 2)
 where formate_invoice_no = :formate_invoice_no and company_code = :company_code
   and order_no = nvl(:order_no, order_no);
update tfiss01 set rebate_reason_desc = ' '
 where rebate_reason_desc = :formate_invoice_no and substr(three_ready_no, 1, 2) = 'XZ';
