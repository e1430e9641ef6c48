/*
 * Reads Region rows. GetRegionByCity lists the regions of one city ordered by SortOrder, and
 * GetRegionById fetches a single region. Both map rows through Region.Load once
 * SqlManager.MySqlHelper.ExecDatasetSql reports b2cCommon.def.SUCCESS.
 */
using System;
using System.Collections.Generic;
using SiteCommon;
using System.Data;
using System.Data.SqlClient;
using b2cModel;

namespace b2cWebDAL
{
    public class RegionDA
    {
        public RegionDA() { }

        public List<Region> GetRegionByCity(int cityId)
        {
            DataSet ds;
            // The list stays null if the query fails, while a city with no regions gives an empty
            // list.
            List<Region> regionList = null;
            string strSql = "select * from Region where CityId = " + cityId + " order by SortOrder ASC";
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                regionList = new List<Region>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Region region = new Region();
                    region.Load(dr);
                    regionList.Add(region);
                }
            }
            return regionList;
        }

        public Region GetRegionById(int regionId)
        {
            // The result is null both when the query fails and when no row has this RegionId; only
            // the first row is loaded.
            Region region = null;
            string strSql = "select * from Region where RegionId = " + regionId;
            DataSet ds;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(b2cCommon.def.SUCCESS))
            {
                if (ds.Tables[0].Rows.Count>0)
                {
                    region = new Region();
                    DataRow dr = ds.Tables[0].Rows[0];
                    region.Load(dr);
                }
            }
            return region;
        }
    }
}
