/*
 * Reads and writes each company's ClientPhase rows. Reads are ordered by 序号 and then ID, so rows
 * with equal 序号 come out in ID order.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class ClientPhase
    {
        public IList<ClientPhaseInfo> GetClientPhaseByCid(string cid)
        {
            return DbHelper.Query<ClientPhaseInfo>("select * from ClientPhase where CID = @cid order by 序号, ID", cid);
        }

        public IList<ClientPhaseInfo> GetClientPhaseById(string id)
        {
            return DbHelper.Query<ClientPhaseInfo>("select * from ClientPhase where ID = @id", id);
        }

        /// <summary>
        /// 序号 is stored as given; nothing here keeps it unique.
        /// </summary>
        public void ClientPhaseAdd(ClientPhaseInfo model)
        {
            DbHelper.Execute("insert into ClientPhase (CID, 客户阶段, 序号) values (@CID, @客户阶段, @序号)", model);
        }

        public void ClientPhaseUpdateById(ClientPhaseInfo model)
        {
            // The update matches on ID alone, so CID keeps its inserted value.
            DbHelper.Execute("update ClientPhase set 客户阶段 = @客户阶段, 序号 = @序号 where ID = @ID", model);
        }

        public void ClientPhaseDeleteById(string id)
        {
            DbHelper.Execute("delete from ClientPhase where ID = @id", id);
        }
    }
}
