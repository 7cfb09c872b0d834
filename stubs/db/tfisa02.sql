-- receipt allocations (票据分配): the part of a receipt written off against a settlement slip
create table if not exists tfisa02 (
  three_ready_no varchar(20),
  receipt_code varchar(20),
  allocate_num decimal(6),
  paper_apport_amt decimal(18,2),
  rec_revise_time varchar(19)
);
