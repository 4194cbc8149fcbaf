/*
 * Stores a client's contact history. There are single-row lookups, a display table for one client
 * built from three joined tables, and add, edit and delete that bind ClientContactInfo properties
 * by name.
 */
using System.Collections.Generic;
using System.Data;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class ClientContact
    {
        public IList<ClientContactInfo> GetClientContactByID(string id)
        {
            return DbHelper.Query<ClientContactInfo>("select * from ClientContact where ID = @id", id);
        }

        /// <summary>一个客户的联系记录</summary>
        public DataTable GetClientContactByClientID(string clientId)
        {
            // date() drops the time part. The left joins keep contacts whose feedback type or
            // salesperson row is missing, with null in those columns. Any 是否完成 other than 1, null
            // included, shows 未完成. The highest ID comes first.
            return DbHelper.Query("select c.ID as id, c.主题, t.联系类型, date(c.添加日期) as 添加日期, e.姓名 as 业务员, case c.是否完成 when 1 then '已完成' else '未完成' end as 是否完成"
                + " from ClientContact c left join ClientFeedbackType t on t.ID = c.联系反馈类型 left join Employees e on e.EID = c.业务员 where c.客户ID = @clientId order by c.ID desc", clientId);
        }

        public void ClientContactAdd(ClientContactInfo model)
        {
            DbHelper.Execute("insert into ClientContact (CID, 客户ID, 联系反馈类型, 主题, 内容描述, 进度, 需求意向, 添加日期, 重要程度, 是否完成, 完成日期, 创建日期, 业务员, 联系方式)"
                + " values (@CID, @客户ID, @联系反馈类型, @主题, @内容描述, @进度, @需求意向, @添加日期, @重要程度, @是否完成, @完成日期, @创建日期, @业务员, @联系方式)", model);
        }

        public void ClientContactEdit(ClientContactInfo model)
        {
            // CID is left out of the update, so a contact stays with the company it was added
            // under. Every other column is overwritten from the model.
            DbHelper.Execute("update ClientContact set 客户ID = @客户ID, 联系反馈类型 = @联系反馈类型, 主题 = @主题, 内容描述 = @内容描述, 进度 = @进度, 需求意向 = @需求意向, 添加日期 = @添加日期,"
                + " 重要程度 = @重要程度, 是否完成 = @是否完成, 完成日期 = @完成日期, 创建日期 = @创建日期, 业务员 = @业务员, 联系方式 = @联系方式 where ID = @ID", model);
        }

        public void ClientContactDeleteByID(string id)
        {
            DbHelper.Execute("delete from ClientContact where ID = @id", id);
        }
    }
}
