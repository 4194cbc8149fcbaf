/*
 * Stores each company's department tree, where 上级部门 holds the parent's ID. Reads are one level at
 * a time, so a caller walks the tree by passing each returned ID back as fid.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class Department
    {
        /// <summary>上级部门为 fid 的部门（"0" 为顶级部门）</summary>
        public IList<DepartmentInfo> GetDepartmentByFid(string cid, string fid)
        {
            // Both arguments bind by position, cid first. Children are sorted by 序号, then ID.
            return DbHelper.Query<DepartmentInfo>("select * from Department where CID = @cid and 上级部门 = @fid order by 序号, ID", cid, fid);
        }

        public IList<DepartmentInfo> GetDepartmentById(string cid, string id)
        {
            // The cid check means an ID belonging to another company returns an empty list.
            return DbHelper.Query<DepartmentInfo>("select * from Department where CID = @cid and ID = @id", cid, id);
        }

        public void DepartmentAdd(DepartmentInfo model)
        {
            DbHelper.Execute("insert into Department (CID, 部门名称, 序号, 上级部门) values (@CID, @部门名称, @序号, @上级部门)", model);
        }

        public void DepartmentUpdateById(DepartmentInfo model)
        {
            // Changing 上级部门 moves the department and everything below it, because children refer
            // to it by ID.
            DbHelper.Execute("update Department set 部门名称 = @部门名称, 序号 = @序号, 上级部门 = @上级部门 where ID = @ID", model);
        }

        public void DepartmentDeleteById(string cid, string id)
        {
            // Child departments whose 上级部门 is this ID are not removed.
            DbHelper.Execute("delete from Department where CID = @cid and ID = @id", cid, id);
        }
    }
}
