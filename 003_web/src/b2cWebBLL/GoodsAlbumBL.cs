using System.Collections.Generic;
using b2cModel;

namespace b2cWebBLL
{
    /// <summary>
    /// 商品相册BLL
    /// </summary>
    public class GoodsAlbumBL
    {
        private b2cWebDAL.GoodsAlbumDA mAlbumDA = new b2cWebDAL.GoodsAlbumDA();

        /// <summary>
        /// 根据商品编号获取相册
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="albumList"></param>
        /// <returns></returns>
        public string GetAlbumList(int goodsId, out List<GoodsAlbum> albumList)
        {
            // Returns the data layer's status string. Callers compare it to def.SUCCESS before
            // using albumList.
            return mAlbumDA.GetAlbumList(goodsId, out albumList);
        }
    }
}
