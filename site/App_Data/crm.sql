-- 客户关系管理数据库：表结构与初始数据（sqlite3 App_Data/crm.db < App_Data/crm.sql）
CREATE TABLE Menu (ID INTEGER PRIMARY KEY AUTOINCREMENT, 菜单名称 TEXT, 文件路径 TEXT, 上级菜单 INTEGER, 序号 INTEGER);
CREATE TABLE Employees (EID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 登录名 TEXT, 姓名 TEXT, 密码 TEXT, 部门 INTEGER, 角色 INTEGER, 手机 TEXT, 住宅电话 TEXT, 所属权限组 INTEGER, 用户状态 INTEGER, 备注 TEXT, boss INTEGER DEFAULT 0);
CREATE TABLE EmployeesRight (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 权限组名称 TEXT, 序号 INTEGER, 权限 TEXT, 部门权限 TEXT, 员工权限 TEXT);
CREATE TABLE PagesRight (ID INTEGER PRIMARY KEY AUTOINCREMENT, PID INTEGER, 操作名称 TEXT, 序号 INTEGER);
CREATE TABLE Department (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 部门名称 TEXT, 序号 INTEGER, 上级部门 INTEGER);
CREATE TABLE Role (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 角色名称 TEXT, 序号 INTEGER, 上级角色 INTEGER);
CREATE TABLE Province (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 名称 TEXT, 序号 INTEGER);
CREATE TABLE City (ID INTEGER PRIMARY KEY AUTOINCREMENT, 省份 INTEGER, 名称 TEXT, 序号 INTEGER);
CREATE TABLE ClientPhase (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 客户阶段 TEXT, 序号 INTEGER);
CREATE TABLE ClientRank (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 客户级别 TEXT, 序号 INTEGER);
CREATE TABLE ClientStatus (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 客户状态 TEXT, 序号 INTEGER);
CREATE TABLE ClientType (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 客户类型 TEXT, 序号 INTEGER);
CREATE TABLE ClientFeedbackType (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 联系类型 TEXT, 序号 INTEGER);
CREATE TABLE ClientRate (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 进度名称 TEXT, 进度描述 TEXT, 序号 INTEGER);
CREATE TABLE ClientBasic (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 客户名称 TEXT, 客户电话 TEXT, 客户传真 TEXT, 主联系人 TEXT, 联系手机 TEXT, 详细地址 TEXT, 电子邮箱 TEXT, 备注 TEXT,
  业务员 INTEGER, 客户阶段 INTEGER, 客户类型 INTEGER, 客户状态 INTEGER, 客户级别 INTEGER, 省份 INTEGER, 地区 INTEGER, 部门 TEXT, 职务 TEXT);
CREATE TABLE ClientContact (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 客户ID INTEGER, 联系反馈类型 INTEGER, 主题 TEXT, 内容描述 TEXT, 进度 INTEGER, 需求意向 TEXT, 添加日期 DATETIME,
  重要程度 INTEGER, 是否完成 INTEGER, 完成日期 DATETIME, 创建日期 DATETIME, 业务员 INTEGER, 联系方式 INTEGER);
CREATE TABLE ClientRemind (ID INTEGER PRIMARY KEY AUTOINCREMENT, CID INTEGER, 客户ID INTEGER, 提醒内容 TEXT, 提醒日期 DATETIME, 是否完成 INTEGER, 完成日期 DATETIME, 创建日期 DATETIME, 业务员 INTEGER);

INSERT INTO Menu VALUES (1,'客户管理','',0,1),(2,'个人办公','',0,2),(3,'系统管理','',0,3),(4,'基础数据','',0,4),
 (5,'客户列表','Pages/Client/Default.aspx',1,1),(6,'联系记录','Pages/Client/ClientContact.aspx',1,2),(7,'客户提醒','Pages/Client/ClientRemind.aspx',1,3),
 (8,'个人资料','Pages/Person/ChangePwd.aspx',2,1),(9,'通讯录','Pages/Company/AddressBook_.aspx',2,2),
 (10,'员工管理','Pages/System/Employees/Employees.aspx',3,1),(11,'权限组配置','Pages/System/Employees/EmployeesRightConfig.aspx',3,2),
 (12,'查看权限','Pages/System/Employees/EmployeesLookRightConfig.aspx',3,3),(13,'页面操作配置','Pages/System/Employees/PagesRightConfig.aspx',3,4),
 (14,'客户阶段','Pages/System/Basic/ClientPhaseConfig.aspx',4,1),(15,'客户级别','Pages/System/Basic/ClientRankConfig.aspx',4,2),
 (16,'客户进度','Pages/System/Basic/ClientRateConfig.aspx',4,3),(17,'客户状态','Pages/System/Basic/ClientStatusConfig.aspx',4,4),
 (18,'客户类型','Pages/System/Basic/ClientTypeConfig.aspx',4,5),(19,'联系类型','Pages/System/Basic/FeedbackTypeConfig.aspx',4,6),
 (20,'部门设置','Pages/System/Basic/DepartmentConfig.aspx',4,7),(21,'角色设置','Pages/System/Basic/RoleConfig.aspx',4,8),
 (22,'省份地区','Pages/System/Basic/ProvinceConfig.aspx',4,9);
INSERT INTO Department VALUES (1,1,'总经办',1,0);
INSERT INTO Role VALUES (1,1,'总经理',1,0);
INSERT INTO EmployeesRight VALUES (1,1,'系统管理员',1,'|1,|2,|3,|4,|5,|6,|7,|8,|9,|10,|11,|12,|13,|14,|15,|16,|17,|18,|19,|20,|21,|22,',',-1,',',');
INSERT INTO Employees VALUES (1,1,'admin','管理员','123456',1,1,'','',1,1,'',1);
