/*
 * Reads and writes each company's provinces. City rows refer to a province through their 省份
 * column, which InitData and City query by province ID.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class Province
    {
        public IList<ProvinceInfo> GetProvinceByCid(string cid)
        {
            // Sorted by 序号 with ID breaking ties.
            return DbHelper.Query<ProvinceInfo>("select * from Province where CID = @cid order by 序号, ID", cid);
        }

        public IList<ProvinceInfo> GetProvinceById(string id)
        {
            return DbHelper.Query<ProvinceInfo>("select * from Province where ID = @id", id);
        }

        public void ProvinceAdd(ProvinceInfo model)
        {
            DbHelper.Execute("insert into Province (CID, 名称, 序号) values (@CID, @名称, @序号)", model);
        }

        public void ProvinceUpdateById(ProvinceInfo model)
        {
            // CID is kept as inserted; only 名称 and 序号 change.
            DbHelper.Execute("update Province set 名称 = @名称, 序号 = @序号 where ID = @ID", model);
        }

        public void ProvinceDeleteById(string id)
        {
            // Cities whose 省份 is this ID are not deleted.
            DbHelper.Execute("delete from Province where ID = @id", id);
        }
    }
}
