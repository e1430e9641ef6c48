/*
 * Serializable record of eight values, an int LXID, TYPENAME and REMARK strings, an int ISDEL, and
 * four BYZD members, two int and two string, each stored as given by its setter.
 */
using System;

namespace Model
{
   [Serializable]
   public class TYLX
   {
       private int _lxid;
       private string _typename;
       private string _remark;
       /// <summary>
       /// ISDEL, BYZD1 and BYZD2 are ints with no range limit and read 0 until set, while TYPENAME,
       /// REMARK, BYZD3 and BYZD4 start null.
       /// </summary>
       private int _isdel;
       private int _byzd1;
       private int _byzd2;
       private string _byzd3;
       private string _byzd4;
       public TYLX()
       { }
       public int LXID
       {
           set { _lxid = value; }
           get { return _lxid; }
       }
       public string TYPENAME
       {
           set { _typename = value; }
           get { return _typename; }
       }
       public string REMARK
       {
           set { _remark = value; }
           get { return _remark; }
       }
       public int ISDEL
       {
           set { _isdel = value; }
           get { return _isdel; }
       }
       public int BYZD1
       {
           set { _byzd1 = value; }
           get { return _byzd1; }
       }
       public int BYZD2
       {
           set { _byzd2 = value; }
           get { return _byzd2; }
       }
       public string BYZD3
       {
           set { _byzd3 = value; }
           get { return _byzd3; }
       }
       public string BYZD4
       {
           set { _byzd4 = value; }
           get { return _byzd4; }
       }
   }
}
