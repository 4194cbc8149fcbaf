/*
 * Reads the menu tree one level at a time. It has no CID filter, so the same menus serve every
 * company.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class Menu
    {
        /// <summary>上级菜单为 fid 的菜单（"0" 为根菜单），按序号排列</summary>
        public IList<MenuInfo> GetMenuByFid(string fid)
        {
            return DbHelper.Query<MenuInfo>("select * from Menu where 上级菜单 = @fid order by 序号, ID", fid);
        }
    }
}
