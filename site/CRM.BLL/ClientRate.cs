/*
 * Reads and writes each company's ClientRate rows, where each row holds a name, a description and
 * a sort number. Lists are ordered by 序号 and then ID.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class ClientRate
    {
        public IList<ClientRateInfo> GetClientRateByCid(string cid)
        {
            return DbHelper.Query<ClientRateInfo>("select * from ClientRate where CID = @cid order by 序号, ID", cid);
        }

        public IList<ClientRateInfo> GetClientRateById(string id)
        {
            return DbHelper.Query<ClientRateInfo>("select * from ClientRate where ID = @id", id);
        }

        public void ClientRateAdd(ClientRateInfo model)
        {
            // 进度描述 may be null; DbHelper then stores a database NULL.
            DbHelper.Execute("insert into ClientRate (CID, 进度名称, 进度描述, 序号) values (@CID, @进度名称, @进度描述, @序号)", model);
        }

        public void ClientRateUpdateById(ClientRateInfo model)
        {
            // Name, description and 序号 are overwritten together, while CID keeps its inserted
            // value.
            DbHelper.Execute("update ClientRate set 进度名称 = @进度名称, 进度描述 = @进度描述, 序号 = @序号 where ID = @ID", model);
        }

        public void ClientRateDeleteById(string id)
        {
            DbHelper.Execute("delete from ClientRate where ID = @id", id);
        }
    }
}
