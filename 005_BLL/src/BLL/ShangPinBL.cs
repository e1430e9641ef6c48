/*
 * Thin business-layer front over ShangPinDA for product lookups by product code, colour and size,
 * including restock checks and restock details. Each method creates a fresh ShangPinDA, forwards
 * its arguments unchanged and returns the DataSet or string it gives back. The class holds no
 * state and does no caching.
 */
using System.Data;
using SQLServerDAL.RentelinDA;

namespace BLL.RenteLin
{
	/// <summary>
	/// Holds no fields, so instances can be created freely and calls do not depend on each other.
	/// </summary>
	public class ShangPinBL
	{
        /// <summary>
        /// 根据商品编码获取商品指定颜色图片
        /// </summary>
        public DataSet GetProductColorImg(string spdm, string color)
        {
            // A new ShangPinDA per call means no connection or state is shared between calls.
            return new ShangPinDA().GetProductColorImg(spdm, color);
        }

        /// <summary>
        /// 根据商品编码，颜色编码获取商品尺寸
        /// </summary>
        public DataSet GetProductColorSize(string spdm, string color)
        {
            return new ShangPinDA().GetProductColorSize(spdm, color);
        }

        /// <summary>
        /// 检查指定的商品、颜色、尺码是否是可补货状态
        /// </summary>
        public string ISReStock(string spdm, string color, string size)
        {
            // Returns the data layer's string as is; this class does not turn it into a bool.
            return new ShangPinDA().ISReStock(spdm, color, size);
        }

        /// <summary>
        /// 根据ProductId获取商品详细信息（商品，色、彩、码）
        /// </summary>
        public DataSet GetProductByProductId(string productId)
        {
            return new ShangPinDA().GetProductByProductId(productId);
        }

        /// <summary>
        /// 获取商品明细信息（用于补货）
        /// </summary>
        public DataSet GetProduct(string productId)
        {
            return new ShangPinDA().GetProduct(productId);
        }

        /// <summary>
        /// 获取商品详细信息（补货）
        /// </summary>
        public DataSet GetSPRestockModal(string productId, string colorCode, string sizeCode)
        {
            // The colour and size codes narrow the lookup that GetSPRestockModalByProductId
            // performs by product id alone.
            return new ShangPinDA().GetSPRestockModal( productId,  colorCode,  sizeCode);
        }

        /// <summary>
        /// 获取商品详细信息（补货）
        /// </summary>
        public DataSet GetSPRestockModalByProductId(string productId)
        {
            return new ShangPinDA().GetSPRestockModalByProductId(productId);
        }
	}
}
