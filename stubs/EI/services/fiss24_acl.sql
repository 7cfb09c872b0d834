-- 票据分配: writes the amount off the slip (block 1) against the first ticked receipt (block 2);
-- refused when it is not positive, exceeds the receipt's free amount or the slip's open amount
select case when nvl(:amount, 0) <= 0 then '本次分配金额必须大于0'
            when :amount > (select nvl(r.paper_amt, 0) - nvl((select sum(a.paper_apport_amt) from tfisa02 a where a.receipt_code = r.receipt_code), 0)
                              from tfisa01 r where r.receipt_code = :receipt_code) then '本次分配金额超过票据可用金额'
            when :amount > (select nvl(s.settle_total_amt, 0) - nvl((select sum(a.paper_apport_amt) from tfisa02 a where a.three_ready_no = s.three_ready_no), 0)
                              from tfiss01 s where s.three_ready_no = :three_ready_no) then '本次分配金额超过结齐单未核销金额'
       end sys_error
  from dual;
let select nvl(max(allocate_num), 0) + 1 allocate_num from tfisa02 where three_ready_no = :three_ready_no;
insert into tfisa02 (three_ready_no, receipt_code, allocate_num, paper_apport_amt, rec_revise_time)
values (:three_ready_no, :receipt_code, :allocate_num, :amount, to_char(sysdate, 'YYYY-MM-DD HH24:MI:SS'));
