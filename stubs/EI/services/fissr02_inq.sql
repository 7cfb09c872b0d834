-- fissr02_inq: the lines of the invoices chosen in block 1, for the invoice detail list
insert into tfissr0 (conn_id, formate_invoice_no) values (connection_id(), :formate_invoice_no);
select t.formate_invoice_no, t.invoice_no, t.three_ready_no, t.prod_cname, t.spec, t.sg_sign,
       t.wt_unit, t.settle_wt, t.sale_price, t.settle_amt, t.tax_rate, t.settle_tax_amt,
       t.frei_invoice_amt, t.hoist_tax_expense, t.settle_total_amt
  from tfiss03 t
 where t.formate_invoice_no in (select formate_invoice_no from tfissr0 where conn_id = connection_id())
 order by t.formate_invoice_no, t.three_ready_no;
delete from tfissr0 where conn_id = connection_id();
