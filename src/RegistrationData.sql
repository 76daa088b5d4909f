-- The registration requests ERegForm writes and MysqlDB.GetUserData reads back. The code talks to
-- the database with "set names gb2312", so the table is gb2312 as well.
CREATE TABLE IF NOT EXISTS RegistrationData (
  computerInfo TEXT,
  computerCode VARCHAR(64),
  licenseCode VARCHAR(64),
  pay VARCHAR(16),
  email VARCHAR(128),
  remarks VARCHAR(255),
  channel VARCHAR(16),
  account VARCHAR(128),
  creatTime DATETIME
) DEFAULT CHARSET=gb2312;
