/*
 * Reads and writes client records. It offers a single-row lookup, a permission-filtered list for
 * one employee, and insert, update and delete that bind ClientBasicInfo properties by name. The
 * filtered list first reads the employee's permission group through InitData and then runs one
 * joined query.
 */
using System.Collections.Generic;
using System.Data;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class ClientBasic
    {
        public IList<ClientBasicInfo> GetClientBasicById(string id)
        {
            return DbHelper.Query<ClientBasicInfo>("select * from ClientBasic where ID = @id", id);
        }

        /// <summary>
        /// 员工可见的客户：部门权限含 ,-1, 时为全公司客户；否则为本人的客户，及业务员属于部门权限所列部门或列在员工权限中的客户。
        /// </summary>
        public DataTable GetClientBasicByEmployee(string cid, string eid)
        {
            // The employee must belong to a permission group: with no joined row, Rows[0] throws.
            DataTable right = InitData.GetEmployeesRight(eid);
            string departments = right.Rows[0]["部门权限"].ToString();
            string employees = right.Rows[0]["员工权限"].ToString();
            // Both lists are matched as comma-wrapped IDs. For example, 部门权限 ",3,5," with a
            // salesperson in department 5 contains ",5,". An ID without a comma on each side never
            // matches, and ",-1," sets all to 1 so every client of cid is shown.
            int all = departments.IndexOf(",-1,") > -1 ? 1 : 0;
            // Parameters bind in the order their names first appear (cid, all, eid, departments,
            // employees), so the arguments must follow that order.
            return DbHelper.Query("select c.ID as id, c.客户名称, c.主联系人, c.联系手机, c.客户电话, e.姓名 as 业务员 from ClientBasic c left join Employees e on e.EID = c.业务员"
                + " where c.CID = @cid and (@all = 1 or c.业务员 = @eid or instr(@departments, ',' || e.部门 || ',') > 0 or instr(@employees, ',' || c.业务员 || ',') > 0)"
                + " order by c.ID desc", cid, all, eid, departments, employees);
        }

        public void ClientBasicAdd(ClientBasicInfo model)
        {
            DbHelper.Execute("insert into ClientBasic (CID, 客户名称, 客户电话, 客户传真, 主联系人, 联系手机, 详细地址, 电子邮箱, 备注, 业务员, 客户阶段, 客户类型, 客户状态, 客户级别, 省份, 地区, 部门, 职务)"
                + " values (@CID, @客户名称, @客户电话, @客户传真, @主联系人, @联系手机, @详细地址, @电子邮箱, @备注, @业务员, @客户阶段, @客户类型, @客户状态, @客户级别, @省份, @地区, @部门, @职务)", model);
        }

        public void ClientBasicUpdateById(ClientBasicInfo model)
        {
            // CID, 客户名称 and 业务员 are not in the update, so they keep the values set at insert.
            DbHelper.Execute("update ClientBasic set 客户电话 = @客户电话, 客户传真 = @客户传真, 主联系人 = @主联系人, 联系手机 = @联系手机, 详细地址 = @详细地址, 电子邮箱 = @电子邮箱, 备注 = @备注,"
                + " 客户阶段 = @客户阶段, 客户类型 = @客户类型, 客户状态 = @客户状态, 客户级别 = @客户级别, 省份 = @省份, 地区 = @地区, 部门 = @部门, 职务 = @职务 where ID = @ID", model);
        }

        public void ClientBasicDeleteById(string id)
        {
            DbHelper.Execute("delete from ClientBasic where ID = @id", id);
        }
    }
}
