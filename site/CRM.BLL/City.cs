/*
 * Reads and writes rows of the City table through DbHelper. Lookups return CityInfo lists, and
 * add, update and delete bind each @ parameter to the CityInfo property of the same name.
 */
using System.Collections.Generic;
using CRM.Common;
using CRM.Model;

namespace CRM.BLL
{
    public class City
    {
        public IList<CityInfo> GetCityByProvince(string province)
        {
            // The province argument is a province ID matched against 省份. Rows are sorted by 序号,
            // with ID breaking ties. An unknown province gives an empty list.
            return DbHelper.Query<CityInfo>("select * from City where 省份 = @province order by 序号, ID", province);
        }

        public IList<CityInfo> GetCityById(string id)
        {
            // A lone string is bound by position, because DbHelper never treats a string as a
            // model.
            return DbHelper.Query<CityInfo>("select * from City where ID = @id", id);
        }

        public void CityAdd(CityInfo model)
        {
            DbHelper.Execute("insert into City (省份, 名称, 序号) values (@省份, @名称, @序号)", model);
        }

        public void CityUpdateById(CityInfo model)
        {
            DbHelper.Execute("update City set 省份 = @省份, 名称 = @名称, 序号 = @序号 where ID = @ID", model);
        }

        public void CityDeleteById(string id)
        {
            DbHelper.Execute("delete from City where ID = @id", id);
        }
    }
}
