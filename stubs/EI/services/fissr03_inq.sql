-- fissr03_inq: the rows chosen in block 1 (invoices, or settlement slips) for a report;
-- program_id FISSR01 gives the invoice list, FISSR03 the settlement list
insert into tfissr0 (conn_id, three_ready_no, formate_invoice_no) values (connection_id(), :three_ready_no, :formate_invoice_no);
when :program_id = 'FISSR01' then select t.formate_invoice_no, max(t.invoice_no) invoice_no,
       max(t.settle_user_code) settle_user_code, max(t.settle_user_cname) settle_user_cname,
       max(t.group_cname) group_cname, sum(nvl(t.settle_wt, 0)) settle_wt,
       sum(nvl(t.settle_amt, 0)) settle_amt, max(t.tax_rate) tax_rate,
       sum(nvl(t.settle_tax_amt, 0)) settle_tax_amt, sum(nvl(t.frei_invoice_amt, 0)) frei_invoice_amt,
       sum(nvl(t.hoist_tax_expense, 0)) hoist_tax_expense,
       sum(nvl(t.settle_total_amt, 0)) settle_total_amt, max(t.paper_drew_date) paper_drew_date
  from tfiss03 t
 where t.formate_invoice_no in (select formate_invoice_no from tfissr0 where conn_id = connection_id())
 group by t.formate_invoice_no
 order by t.formate_invoice_no;
when :program_id = 'FISSR03' then select s.three_ready_no, s.formate_invoice_no, s.contract_no, s.order_no,
       s.settle_user_code, s.settle_user_cname, s.prod_cname, s.spec, s.sg_sign,
       to_char(s.three_ready_date, 'YYYYMMDD') three_ready_date,
       s.settle_wt, s.wt_unit, s.sale_price, s.settle_amt, s.tax_rate, s.settle_tax_amt,
       s.frei_invoice_amt, s.hoist_tax_expense, s.settle_total_amt
  from tfiss01 s join tfissr0 c on c.conn_id = connection_id()
   and (c.three_ready_no = s.three_ready_no
    or (c.three_ready_no is null and c.formate_invoice_no = s.formate_invoice_no))
 order by s.formate_invoice_no, s.three_ready_no;
delete from tfissr0 where conn_id = connection_id();
