/*
 * Manages permission groups. Each row carries 权限, plus the 部门权限 and 员工权限 lists that ClientBasic's
 * employee client list reads through InitData.GetEmployeesRight.
 */
using System.Collections.Generic;
using System.Data;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class EmployeesRight
    {
        public DataTable GetEmployeesRightByCid(string cid)
        {
            // Column ID is aliased as lowercase id, so callers can read it under that name.
            return DbHelper.Query("select ID as id, 权限组名称, 序号 from EmployeesRight where CID = @cid order by 序号, ID", cid);
        }

        public IList<EmployeesRightInfo> GetEmployeesRightById(string id)
        {
            return DbHelper.Query<EmployeesRightInfo>("select * from EmployeesRight where ID = @id", id);
        }

        public void EmployeesRightAdd(EmployeesRightInfo model)
        {
            // 部门权限 and 员工权限 are stored as given. The client list only matches IDs wrapped in
            // commas, such as ",3,5,", and treats ",-1," in 部门权限 as all clients.
            DbHelper.Execute("insert into EmployeesRight (CID, 权限组名称, 序号, 权限, 部门权限, 员工权限) values (@CID, @权限组名称, @序号, @权限, @部门权限, @员工权限)", model);
        }

        public void EmployeesRightUpdateById(EmployeesRightInfo model)
        {
            DbHelper.Execute("update EmployeesRight set 权限组名称 = @权限组名称, 序号 = @序号, 权限 = @权限, 部门权限 = @部门权限, 员工权限 = @员工权限 where ID = @ID", model);
        }

        public void EmployeesRightDeleteById(string id)
        {
            DbHelper.Execute("delete from EmployeesRight where ID = @id", id);
        }
    }
}
