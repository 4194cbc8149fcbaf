/*
 * Defines the entity classes that DbHelper maps. Query<T> fills their properties from same-named
 * columns, ignoring case, and the BLL insert and update methods read them through exactly matching
 * @ parameter names. Renaming a property therefore has to match both the table column and the SQL
 * parameter. Reference columns such as 部门 or 省份 hold other rows' IDs as int.
 */
using System;

namespace CRM.Model
{
    /// <summary>
    /// 上级菜单 holds the parent menu's ID; Menu.GetMenuByFid lists children by this value.
    /// </summary>
    public class MenuInfo { public int ID { get; set; } public string 菜单名称 { get; set; } public string 文件路径 { get; set; } public int 上级菜单 { get; set; } public int 序号 { get; set; } }

    /// <summary>
    /// There is no boss property: EmployeesAdd writes that column as 0 and Query&lt;T&gt; skips it.
    /// </summary>
    public class EmployeesInfo
    {
        public int EID { get; set; } public int CID { get; set; } public string 登录名 { get; set; } public string 姓名 { get; set; } public string 密码 { get; set; }
        public int 部门 { get; set; } public int 角色 { get; set; } public string 手机 { get; set; } public string 住宅电话 { get; set; }
        /// <summary>
        /// 所属权限组 is the ID of an EmployeesRight row, which InitData.GetEmployeesRight joins on.
        /// 用户状态 1 is the only value CheckLogin accepts.
        /// </summary>
        public int 所属权限组 { get; set; } public int 用户状态 { get; set; } public string 备注 { get; set; }
    }

    /// <summary>
    /// 部门权限 and 员工权限 are comma-wrapped ID lists read by ClientBasic.GetClientBasicByEmployee.
    /// </summary>
    public class EmployeesRightInfo { public int ID { get; set; } public int CID { get; set; } public string 权限组名称 { get; set; } public int 序号 { get; set; } public string 权限 { get; set; } public string 部门权限 { get; set; } public string 员工权限 { get; set; } }
    /// <summary>
    /// Grouped by PID rather than CID; no company field is present.
    /// </summary>
    public class PagesRightInfo { public int ID { get; set; } public int PID { get; set; } public string 操作名称 { get; set; } public int 序号 { get; set; } }
    /// <summary>
    /// 上级部门 is the parent department's ID, which Department.GetDepartmentByFid queries by.
    /// </summary>
    public class DepartmentInfo { public int ID { get; set; } public int CID { get; set; } public string 部门名称 { get; set; } public int 序号 { get; set; } public int 上级部门 { get; set; } }
    /// <summary>
    /// 上级角色 is the parent role's ID, which Role.GetRoleByFid queries by.
    /// </summary>
    public class RoleInfo { public int ID { get; set; } public int CID { get; set; } public string 角色名称 { get; set; } public int 序号 { get; set; } public int 上级角色 { get; set; } }
    public class ProvinceInfo { public int ID { get; set; } public int CID { get; set; } public string 名称 { get; set; } public int 序号 { get; set; } }
    /// <summary>
    /// 省份 is a Province row's ID as an int. City has no CID, so a city belongs to a company only
    /// through its province.
    /// </summary>
    public class CityInfo { public int ID { get; set; } public int 省份 { get; set; } public string 名称 { get; set; } public int 序号 { get; set; } }
    public class ClientPhaseInfo { public int ID { get; set; } public int CID { get; set; } public string 客户阶段 { get; set; } public int 序号 { get; set; } }
    public class ClientRankInfo { public int ID { get; set; } public int CID { get; set; } public string 客户级别 { get; set; } public int 序号 { get; set; } }
    public class ClientStatusInfo { public int ID { get; set; } public int CID { get; set; } public string 客户状态 { get; set; } public int 序号 { get; set; } }
    public class ClientTypeInfo { public int ID { get; set; } public int CID { get; set; } public string 客户类型 { get; set; } public int 序号 { get; set; } }
    public class ClientFeedbackTypeInfo { public int ID { get; set; } public int CID { get; set; } public string 联系类型 { get; set; } public int 序号 { get; set; } }
    /// <summary>
    /// 进度描述 is the only second text field among these per-company lists.
    /// </summary>
    public class ClientRateInfo { public int ID { get; set; } public int CID { get; set; } public string 进度名称 { get; set; } public string 进度描述 { get; set; } public int 序号 { get; set; } }

    /// <summary>
    /// The int fields such as 业务员, 客户阶段, 省份 and 地区 hold IDs of other rows. A NULL column reads back
    /// as 0.
    /// </summary>
    public class ClientBasicInfo
    {
        public int ID { get; set; } public int CID { get; set; } public string 客户名称 { get; set; } public string 客户电话 { get; set; } public string 客户传真 { get; set; }
        public string 主联系人 { get; set; } public string 联系手机 { get; set; } public string 详细地址 { get; set; } public string 电子邮箱 { get; set; } public string 备注 { get; set; }
        public int 业务员 { get; set; } public int 客户阶段 { get; set; } public int 客户类型 { get; set; } public int 客户状态 { get; set; } public int 客户级别 { get; set; }
        /// <summary>
        /// Unlike EmployeesInfo, 部门 here is a free-text string, written by ClientBasicAdd and
        /// ClientBasicUpdateById as given.
        /// </summary>
        public int 省份 { get; set; } public int 地区 { get; set; } public string 部门 { get; set; } public string 职务 { get; set; }
    }

    /// <summary>
    /// 客户ID ties the contact to a ClientBasic row, and 联系反馈类型 to a ClientFeedbackType row.
    /// </summary>
    public class ClientContactInfo
    {
        public int ID { get; set; } public int CID { get; set; } public int 客户ID { get; set; } public int 联系反馈类型 { get; set; } public string 主题 { get; set; }
        /// <summary>
        /// The DateTime fields cannot hold null. A NULL column reads as DateTime.MinValue, and an
        /// unset field is written as that default, not as NULL.
        /// </summary>
        public string 内容描述 { get; set; } public int 进度 { get; set; } public string 需求意向 { get; set; } public DateTime 添加日期 { get; set; } public int 重要程度 { get; set; }
        public int 是否完成 { get; set; } public DateTime 完成日期 { get; set; } public DateTime 创建日期 { get; set; } public int 业务员 { get; set; } public int 联系方式 { get; set; }
    }

    /// <summary>
    /// 客户ID links to the client. 是否完成 1 displays as 已完成 in ClientRemind's list.
    /// </summary>
    public class ClientRemindInfo
    {
        public int ID { get; set; } public int CID { get; set; } public int 客户ID { get; set; } public string 提醒内容 { get; set; } public DateTime 提醒日期 { get; set; }
        public int 是否完成 { get; set; } public DateTime 完成日期 { get; set; } public DateTime 创建日期 { get; set; } public int 业务员 { get; set; }
    }
}
