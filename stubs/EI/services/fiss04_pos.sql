-- fiss04_pos: post the chosen invoices: one voucher per proforma invoice, numbered PZ + date + sequence of the day
let select uuid() as post_batch from dual;
insert into tfiss04 (voucher_no, voucher_date, company_code, company_cname, group_code, formate_invoice_no, post_batch)
select 'PZ' || :app_date || lpad(n.seq, 4, '0'), :app_date, :company_code, :company_cname, :group_code,
       :formate_invoice_no, :post_batch
  from (select nvl(max(cast(substr(voucher_no, 11) as decimal(10))), 0) + 1 as seq
          from tfiss04 where voucher_date = :app_date) n
 where exists (select 1 from tfiss03 t
                where t.formate_invoice_no = :formate_invoice_no and t.company_code = :company_code
                  and t.voucher_no is null)
   and not exists (select 1 from tfiss04 w
                    where w.formate_invoice_no = :formate_invoice_no and w.post_batch = :post_batch);
update tfiss03 set voucher_no = (select w.voucher_no from tfiss04 w
                                  where w.formate_invoice_no = :formate_invoice_no and w.post_batch = :post_batch),
       voucher_date = :app_date
 where formate_invoice_no = :formate_invoice_no and company_code = :company_code
   and nvl(invoice_no, '-') = nvl(:invoice_no, '-') and voucher_no is null;
update tfiss01 set three_ready_status = '7'
 where three_ready_no in (select t.three_ready_no from tfiss03 t
                           where t.formate_invoice_no = :formate_invoice_no and t.company_code = :company_code
                             and t.voucher_no is not null);
select formate_invoice_no, voucher_no from tfiss04 where post_batch = :post_batch order by formate_invoice_no;
