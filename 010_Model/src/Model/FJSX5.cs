/*
 * Holds one attribute record with string code, name and default fields plus four extra slots, two
 * of which are typed int and decimal. Each property only stores and returns its private field, so
 * the 0/1 values described in the existing comments are not enforced and any string is accepted.
 */
namespace Model
{
   /// <summary>
   /// There is no explicit constructor, so the compiler-supplied one leaves the strings null, BYZD3
   /// at 0 and BYZD4 at 0.
   /// </summary>
   public class FJSX5
    {
       #region Model
       private string _sxdm;
       private string _sxmc;
       private string _xtmr;
       private string _byzd1;
       private string _byzd2;
       private int _byzd3;
       /// <summary>
       /// BYZD4 is decimal, so a ratio such as 0.15 is held exactly.
       /// </summary>
       private decimal _byzd4;
       private string _sx_mc;
       /// <summary>
       /// 属性代码
       /// </summary>
       public string SXDM
       {
           set { _sxdm = value; }
           get { return _sxdm; }
       }
       /// <summary>
       /// 属性名称
       /// </summary>
       public string SXMC
       {
           set { _sxmc = value; }
           get { return _sxmc; }
       }
       /// <summary>
       /// 系统默认
       /// </summary>
       public string XTMR
       {
           set { _xtmr = value; }
           get { return _xtmr; }
       }
       /// <summary>
       /// 是否材料项目0否1是
       /// </summary>
       public string BYZD1
       {
           set { _byzd1 = value; }
           get { return _byzd1; }
       }
       /// <summary>
       /// 是否新增明细 0新增1不新增
       /// </summary>
       public string BYZD2
       {
           set { _byzd2 = value; }
           get { return _byzd2; }
       }
       /// <summary>
       /// 属性组代码
       /// </summary>
       public int BYZD3
       {
           set { _byzd3 = value; }
           get { return _byzd3; }
       }
       /// <summary>
       /// 价加成比例
       /// </summary>
       public decimal BYZD4
       {
           set { _byzd4 = value; }
           get { return _byzd4; }
       }
       public string SX_MC
       {
           set { _sx_mc = value; }
           get { return _sx_mc; }
       }
       #endregion Model
   }
}
