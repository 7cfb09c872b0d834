-- 票据分配查询: the allocations of a slip
select a.receipt_code, r.company_code, r.company_cname, r.group_code, r.group_cname, r.paper_no,
       a.paper_apport_amt, a.allocate_num
  from tfisa02 a left join tfisa01 r on r.receipt_code = a.receipt_code
 where a.three_ready_no = :three_ready_no
 order by a.allocate_num;
