-- rows chosen on a screen (fiss11_inq, fissr02_inq, fissr03_inq), kept only during the call, per connection
create table if not exists tfissr0 (
  conn_id decimal(20,0),
  three_ready_no varchar(20),
  formate_invoice_no varchar(30)
);
