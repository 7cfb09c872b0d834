-- 值集查询: the codes of one code class
select code, code_desc_1_content
  from tep0002
 where code_class = :code_class
 order by code;
