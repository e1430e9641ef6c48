namespace b2cCommon
{
    /// <summary>
    /// 系统常量(与Defaults同值：SUCCESS、ABNORMAL、FileDomain)
    /// </summary>
    public class def : Defaults
    {
    }
}
