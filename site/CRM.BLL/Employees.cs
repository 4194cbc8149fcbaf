/*
 * Manages employee rows. There are typed lookups, a display table that joins department, role and
 * permission-group names, and add, update and delete that bind EmployeesInfo properties by name.
 */
using System.Collections.Generic;
using System.Data;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class Employees
    {
        public IList<EmployeesInfo> GetEmployeesById(string eid)
        {
            return DbHelper.Query<EmployeesInfo>("select * from Employees where EID = @eid", eid);
        }

        public IList<EmployeesInfo> GetEmployeesByDepartmentID(string cid, string departmentId)
        {
            // Matches one department's ID exactly; employees of its sub-departments are not
            // included.
            return DbHelper.Query<EmployeesInfo>("select * from Employees where CID = @cid and 部门 = @department order by EID", cid, departmentId);
        }

        /// <summary>员工列表，列名 eid、boss 与表格的 DataKeyNames 一致</summary>
        public DataTable GetEmployeesByCid(string cid)
        {
            // The left joins keep employees with no matching department, role or group, showing
            // null names. 用户状态 1 shows 正常 and any other value 停用.
            return DbHelper.Query("select e.EID as eid, e.boss as boss, e.登录名, e.姓名, d.部门名称, r.角色名称, g.权限组名称, e.手机, e.住宅电话, e.备注,"
                + " case e.用户状态 when 1 then '正常' else '停用' end as 用户状态 from Employees e left join Department d on d.ID = e.部门"
                + " left join Role r on r.ID = e.角色 left join EmployeesRight g on g.ID = e.所属权限组 where e.CID = @cid order by e.EID", cid);
        }

        public void EmployeesAdd(EmployeesInfo model)
        {
            // boss is always inserted as 0. EmployeesInfo has no boss property, so Query<T>
            // ignores that column when reading.
            DbHelper.Execute("insert into Employees (CID, 登录名, 姓名, 密码, 部门, 角色, 手机, 住宅电话, 所属权限组, 用户状态, 备注, boss)"
                + " values (@CID, @登录名, @姓名, @密码, @部门, @角色, @手机, @住宅电话, @所属权限组, @用户状态, @备注, 0)", model);
        }

        public void EmployeesUpdateById(EmployeesInfo model)
        {
            // CID and boss are not updated. 密码 is overwritten like every other column, so the
            // model must carry the current value when it should stay unchanged.
            DbHelper.Execute("update Employees set 登录名 = @登录名, 姓名 = @姓名, 密码 = @密码, 部门 = @部门, 角色 = @角色, 手机 = @手机, 住宅电话 = @住宅电话,"
                + " 所属权限组 = @所属权限组, 用户状态 = @用户状态, 备注 = @备注 where EID = @EID", model);
        }

        public void EmployeesDeleteById(string eid)
        {
            DbHelper.Execute("delete from Employees where EID = @eid", eid);
        }
    }
}
