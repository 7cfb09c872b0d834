-- fiss10_ina: the material lines of the chosen settlement slip
select m.three_ready_no, m.mat_no, s.settle_user_cname, m.prod_code_hp_desc, m.spec, m.sg_sign,
       m.product_code, m.sale_price, m.act_settle_price, m.wt, m.wt_unit, s.group_cname,
       s.contract_no, s.order_no, s.order_type_code, m.psc, m.quantity, m.length, m.width,
       m.thick, m.st_no, m.stock_code, m.stock_name, m.thick_code, m.width_code, m.grade,
       m.coating_type, m.layer_thick
  from tfiss02 m
  left join tfiss01 s on s.three_ready_no = m.three_ready_no
 where m.three_ready_no = :three_ready_no
 order by m.wt_unit, m.mat_no;
