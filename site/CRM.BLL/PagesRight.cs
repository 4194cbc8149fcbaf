/*
 * Reads and writes PagesRight rows grouped by PID rather than by company. Each row has an
 * operation name and a 序号 used for ordering.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class PagesRight
    {
        public IList<PagesRightInfo> GetPagesRightByPid(string pid)
        {
            // Rows for one PID are sorted by 序号, then ID; an unknown PID gives an empty list.
            return DbHelper.Query<PagesRightInfo>("select * from PagesRight where PID = @pid order by 序号, ID", pid);
        }

        public IList<PagesRightInfo> GetPagesRightById(string id)
        {
            return DbHelper.Query<PagesRightInfo>("select * from PagesRight where ID = @id", id);
        }

        public void PagesRightAdd(PagesRightInfo model)
        {
            DbHelper.Execute("insert into PagesRight (PID, 操作名称, 序号) values (@PID, @操作名称, @序号)", model);
        }

        public void PagesRightUpdateById(PagesRightInfo model)
        {
            // PID is not updated, so a row stays in the group it was added to.
            DbHelper.Execute("update PagesRight set 操作名称 = @操作名称, 序号 = @序号 where ID = @ID", model);
        }

        public void PagesRightDeleteById(string id)
        {
            DbHelper.Execute("delete from PagesRight where ID = @id", id);
        }
    }
}
