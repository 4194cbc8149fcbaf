/*
 * Keeps each company's list of contact feedback types, ordered by 序号 and then ID. ClientContact's
 * display query joins its 联系反馈类型 column to these IDs to show the type name.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class ClientFeedbackType
    {
        public IList<ClientFeedbackTypeInfo> GetClientFeedbackTypeByCid(string cid)
        {
            return DbHelper.Query<ClientFeedbackTypeInfo>("select * from ClientFeedbackType where CID = @cid order by 序号, ID", cid);
        }

        public IList<ClientFeedbackTypeInfo> GetClientFeedbackTypeById(string id)
        {
            return DbHelper.Query<ClientFeedbackTypeInfo>("select * from ClientFeedbackType where ID = @id", id);
        }

        public void ClientFeedbackTypeAdd(ClientFeedbackTypeInfo model)
        {
            DbHelper.Execute("insert into ClientFeedbackType (CID, 联系类型, 序号) values (@CID, @联系类型, @序号)", model);
        }

        public void ClientFeedbackTypeUpdateById(ClientFeedbackTypeInfo model)
        {
            // The update matches on ID alone and leaves CID as inserted.
            DbHelper.Execute("update ClientFeedbackType set 联系类型 = @联系类型, 序号 = @序号 where ID = @ID", model);
        }

        public void ClientFeedbackTypeDeleteById(string id)
        {
            // Contacts that still refer to a deleted type remain, and their list row shows a null
            // 联系类型 through the left join.
            DbHelper.Execute("delete from ClientFeedbackType where ID = @id", id);
        }
    }
}
