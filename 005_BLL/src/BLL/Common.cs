namespace BLL
{
    /// <summary>
    /// 业务公共方法
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 单据流水号加一(同FUNCTIONS.ADDLSH)
        /// </summary>
        /// <param name="funcCode">功能代码</param>
        public static void ADDLSH(string funcCode)
        {
            new FUNCTIONS().ADDLSH(funcCode);
        }
    }
}
