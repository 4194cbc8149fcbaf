/*
 * Reads and writes each company's ClientRank rows, listed by 序号 with ID breaking ties. Add, update
 * and delete bind ClientRankInfo properties or the lone id argument.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class ClientRank
    {
        public IList<ClientRankInfo> GetClientRankByCid(string cid)
        {
            return DbHelper.Query<ClientRankInfo>("select * from ClientRank where CID = @cid order by 序号, ID", cid);
        }

        public IList<ClientRankInfo> GetClientRankById(string id)
        {
            return DbHelper.Query<ClientRankInfo>("select * from ClientRank where ID = @id", id);
        }

        public void ClientRankAdd(ClientRankInfo model)
        {
            DbHelper.Execute("insert into ClientRank (CID, 客户级别, 序号) values (@CID, @客户级别, @序号)", model);
        }

        public void ClientRankUpdateById(ClientRankInfo model)
        {
            // Only 客户级别 and 序号 change; CID stays as inserted.
            DbHelper.Execute("update ClientRank set 客户级别 = @客户级别, 序号 = @序号 where ID = @ID", model);
        }

        public void ClientRankDeleteById(string id)
        {
            // Deletion is by ID alone, with no CID check.
            DbHelper.Execute("delete from ClientRank where ID = @id", id);
        }
    }
}
