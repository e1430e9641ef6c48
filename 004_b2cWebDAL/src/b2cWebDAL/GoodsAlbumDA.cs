/*
 * Loads the album pictures of one goods item by mapping each GoodsAlbum row through Load. It
 * returns the query helper's status string, and the out list stays null unless the query succeeds.
 */
using System;
using System.Collections.Generic;
using b2cModel;
using System.Data;
using SiteCommon;
using b2cCommon;

namespace b2cWebDAL
{
    public class GoodsAlbumDA
    {
        public string GetAlbumList(int goodsId, out List<GoodsAlbum> albumList)
        {
            DataSet ds;
            albumList = null;
            string strSql = "select * from GoodsAlbum where GoodsId = " + goodsId;
            string ret = SqlManager.MySqlHelper.ExecDatasetSql(strSql, out ds);
            if (ret.Equals(def.SUCCESS))
            {
                albumList = new List<GoodsAlbum>(ds.Tables[0].Rows.Count);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    GoodsAlbum album = new GoodsAlbum();
                    album.Load(dr);
                    // Function.GetFullPicture turns the stored picture value into a full picture
                    // path before the item is added.
                    album.OriginalPicture = Function.GetFullPicture(album.OriginalPicture);
                    albumList.Add(album);
                }
            }
            return ret;
        }
    }
}
