-- fiss01_aud: audit the chosen settlement slips (one row each) of the company in block 2
update tfiss01
   set audit_flag = '1'
 where three_ready_no = :three_ready_no
   and company_code = :company_code
   and nvl(audit_flag, '0') = '0';
