/*
 * Keeps reminders attached to clients. There are lookups, a display table for one client that
 * joins the salesperson's name, and add, edit and delete that bind ClientRemindInfo properties by
 * name.
 */
using System.Collections.Generic;
using System.Data;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class ClientRemind
    {
        public IList<ClientRemindInfo> GetClientRemindByID(string id)
        {
            return DbHelper.Query<ClientRemindInfo>("select * from ClientRemind where ID = @id", id);
        }

        /// <summary>一个客户的提醒</summary>
        public DataTable GetClientRemindByClientID(string clientId)
        {
            // date() keeps only the day of 提醒日期. A 是否完成 of 1 shows 已完成 and anything else 未完成. A
            // missing salesperson row leaves 业务员 null instead of dropping the reminder.
            return DbHelper.Query("select r.ID as id, r.提醒内容, date(r.提醒日期) as 提醒日期, e.姓名 as 业务员, case r.是否完成 when 1 then '已完成' else '未完成' end as 是否完成"
                + " from ClientRemind r left join Employees e on e.EID = r.业务员 where r.客户ID = @clientId order by r.ID desc", clientId);
        }

        public void ClientRemindAdd(ClientRemindInfo model)
        {
            DbHelper.Execute("insert into ClientRemind (CID, 客户ID, 提醒内容, 提醒日期, 是否完成, 完成日期, 创建日期, 业务员)"
                + " values (@CID, @客户ID, @提醒内容, @提醒日期, @是否完成, @完成日期, @创建日期, @业务员)", model);
        }

        public void ClientRemindEdit(ClientRemindInfo model)
        {
            // CID, 客户ID and 业务员 are not updated, so a reminder never moves to another client or
            // salesperson. The three date fields are always written from the model, including
            // default DateTime values.
            DbHelper.Execute("update ClientRemind set 提醒内容 = @提醒内容, 提醒日期 = @提醒日期, 是否完成 = @是否完成, 完成日期 = @完成日期, 创建日期 = @创建日期 where ID = @ID", model);
        }

        public void ClientRemindDeleteByID(string id)
        {
            DbHelper.Execute("delete from ClientRemind where ID = @id", id);
        }
    }
}
