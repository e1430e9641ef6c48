/*
 * Fetches numbers from counter records in the data layer, with a retry wrapper that waits for a
 * nonzero number.
 */
namespace b2cWebBLL
{
    /// <summary>
    /// 取得指定位数的记录(取数前请确保在数据表中存在该记录，否则返回值一直为0)
    /// </summary>
    public class SetCounterBL
    {
        /// <summary>
        /// 返回指定位数的ID (返回-1超过数据库中保存的最大位数默认为15位)
        /// </summary>
        /// <returns></returns>
        public int GetLength(int setId)
        {
            b2cWebDAL.SetCounterDA xCounterDA = new b2cWebDAL.SetCounterDA();
            return xCounterDA.GetLength(setId);
        }

        /// <summary>
        /// 等待指定位数的编号
        /// </summary>
        /// <param name="setId"></param>
        /// <returns></returns>
        public int GetLengthRight(int setId)
        {
            int ret = 0;
            // Any nonzero result ends the loop, including -1, which is returned as it is. Each
            // attempt creates a new data-access object.
            while (ret == 0)
            {
                ret = GetLength(setId);
            }
            return ret;
        }
    }
}
