-- 票据分配回退: takes the amount (the whole allocation when empty) back from the first ticked allocation (block 2)
select case when :allocate_num is null then '请选择要回退的票据分配记录'
            when :amount is not null and :amount <= 0 then '回退金额必须大于0'
            when :amount > (select paper_apport_amt from tfisa02
                             where three_ready_no = :three_ready_no and allocate_num = :allocate_num) then '回退金额超过票据分配金额'
       end sys_error
  from dual;
update tfisa02 set paper_apport_amt = paper_apport_amt - nvl(:amount, paper_apport_amt)
 where three_ready_no = :three_ready_no and allocate_num = :allocate_num;
delete from tfisa02
 where three_ready_no = :three_ready_no and allocate_num = :allocate_num and paper_apport_amt <= 0;
