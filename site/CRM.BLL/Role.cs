/*
 * Stores each company's role tree, where 上级角色 holds the parent role's ID. Reads return one level
 * at a time.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class Role
    {
        /// <summary>上级角色为 fid 的角色（"0" 为顶级角色）</summary>
        public IList<RoleInfo> GetRoleByFid(string cid, string fid)
        {
            // cid binds first and fid second by position. Roles under the same parent are sorted
            // by 序号, then ID.
            return DbHelper.Query<RoleInfo>("select * from Role where CID = @cid and 上级角色 = @fid order by 序号, ID", cid, fid);
        }

        public IList<RoleInfo> GetRoleById(string cid, string id)
        {
            // Requiring cid as well means an ID from another company yields an empty list.
            return DbHelper.Query<RoleInfo>("select * from Role where CID = @cid and ID = @id", cid, id);
        }

        public void RoleAdd(RoleInfo model)
        {
            DbHelper.Execute("insert into Role (CID, 角色名称, 序号, 上级角色) values (@CID, @角色名称, @序号, @上级角色)", model);
        }

        public void RoleUpdateById(RoleInfo model)
        {
            // The update matches on ID alone, and changing 上级角色 moves the whole subtree under the
            // new parent.
            DbHelper.Execute("update Role set 角色名称 = @角色名称, 序号 = @序号, 上级角色 = @上级角色 where ID = @ID", model);
        }

        public void RoleDeleteById(string cid, string id)
        {
            // Child roles pointing at this ID are left as they are.
            DbHelper.Execute("delete from Role where CID = @cid and ID = @id", cid, id);
        }
    }
}
