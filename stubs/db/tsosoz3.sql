create table if not exists tsosoz3 (
  orga_code varchar(20),
  company_code varchar(8),
  account_group varchar(4)
);
