-- 公司销售客户资料删除: removes each ticked assignment
delete from tfiss21
 where user_code = :user_code and account_group = :account_group;
