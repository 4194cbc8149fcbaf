/*
 * Runs small read-only queries for dropdown lists and checks, each through DbHelper.Query. The
 * lists alias their key column as id, or eid for employees, and return it with the display column.
 */
using System.Data;

namespace CRM.Common
{
    /// <summary>
    /// 页面下拉框等用到的公共数据。
    /// </summary>
    public static class InitData
    {
        /// <summary>员工所属权限组（权限、部门权限、员工权限）</summary>
        public static DataTable GetEmployeesRight(string eid)
        {
            // Returns no rows when the employee is missing or its 所属权限组 matches no group; callers
            // that index Rows[0] need a row.
            return DbHelper.Query("select r.* from EmployeesRight r join Employees e on e.所属权限组 = r.ID where e.EID = @eid", eid);
        }

        public static DataTable GetRightByCid(string cid)
        {
            // Ordered by 序号 only, so rows with equal 序号 come in no guaranteed order.
            return DbHelper.Query("select ID as id, 权限组名称 from EmployeesRight where CID = @cid order by 序号", cid);
        }

        public static DataTable GetDepartmentByCid(string cid)
        {
            return DbHelper.Query("select ID as id, 部门名称 from Department where CID = @cid order by 序号", cid);
        }

        public static DataTable GetRoleByCid(string cid)
        {
            return DbHelper.Query("select ID as id, 角色名称 from Role where CID = @cid order by 序号", cid);
        }

        public static DataTable GetSalesByCid(string cid)
        {
            // Lists every employee of the company, whatever its 用户状态.
            return DbHelper.Query("select EID as eid, 姓名 from Employees where CID = @cid order by EID", cid);
        }

        public static DataTable GetProvinceByCid(string cid)
        {
            return DbHelper.Query("select ID as id, 名称 from Province where CID = @cid order by 序号", cid);
        }

        public static DataTable GetCityByProvince(string provinceId)
        {
            // The SQL parameter is named @province while the argument is provinceId; binding is by
            // position, so the names do not need to match.
            return DbHelper.Query("select ID as id, 名称 from City where 省份 = @province order by 序号", provinceId);
        }

        public static string GetClientName(string id)
        {
            DataTable dt = DbHelper.Query("select 客户名称 from ClientBasic where ID = @id", id);
            // An unknown ID gives an empty string, not null.
            return dt.Rows.Count > 0 ? dt.Rows[0]["客户名称"].ToString() : "";
        }

        /// <summary>登录名已被使用时返回该员工编号，否则返回空串</summary>
        public static string CheckLoginNameExistence(string name)
        {
            DataTable dt = DbHelper.Query("select EID from Employees where 登录名 = @name", name);
            // If several employees share the name, the first returned row's EID is used.
            return dt.Rows.Count > 0 ? dt.Rows[0]["EID"].ToString() : "";
        }
    }
}
