/*
 * Reads and writes each company's ClientStatus rows. Lists are sorted by 序号 and then ID, and
 * changes bind ClientStatusInfo properties by name.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class ClientStatus
    {
        public IList<ClientStatusInfo> GetClientStatusByCid(string cid)
        {
            // An unknown cid gives an empty list, not null.
            return DbHelper.Query<ClientStatusInfo>("select * from ClientStatus where CID = @cid order by 序号, ID", cid);
        }

        public IList<ClientStatusInfo> GetClientStatusById(string id)
        {
            return DbHelper.Query<ClientStatusInfo>("select * from ClientStatus where ID = @id", id);
        }

        public void ClientStatusAdd(ClientStatusInfo model)
        {
            DbHelper.Execute("insert into ClientStatus (CID, 客户状态, 序号) values (@CID, @客户状态, @序号)", model);
        }

        public void ClientStatusUpdateById(ClientStatusInfo model)
        {
            // The update matches on ID alone; CID is not touched.
            DbHelper.Execute("update ClientStatus set 客户状态 = @客户状态, 序号 = @序号 where ID = @ID", model);
        }

        public void ClientStatusDeleteById(string id)
        {
            DbHelper.Execute("delete from ClientStatus where ID = @id", id);
        }
    }
}
