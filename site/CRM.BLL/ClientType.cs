/*
 * Reads and writes each company's ClientType rows. Lists are ordered by 序号, then ID, and add,
 * update and delete work on one row at a time.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class ClientType
    {
        public IList<ClientTypeInfo> GetClientTypeByCid(string cid)
        {
            return DbHelper.Query<ClientTypeInfo>("select * from ClientType where CID = @cid order by 序号, ID", cid);
        }

        public IList<ClientTypeInfo> GetClientTypeById(string id)
        {
            return DbHelper.Query<ClientTypeInfo>("select * from ClientType where ID = @id", id);
        }

        public void ClientTypeAdd(ClientTypeInfo model)
        {
            // ID is not inserted, so the database assigns it.
            DbHelper.Execute("insert into ClientType (CID, 客户类型, 序号) values (@CID, @客户类型, @序号)", model);
        }

        public void ClientTypeUpdateById(ClientTypeInfo model)
        {
            // Only 客户类型 and 序号 change; CID keeps its inserted value.
            DbHelper.Execute("update ClientType set 客户类型 = @客户类型, 序号 = @序号 where ID = @ID", model);
        }

        public void ClientTypeDeleteById(string id)
        {
            DbHelper.Execute("delete from ClientType where ID = @id", id);
        }
    }
}
