/*
 * Holds one row made of two int keys, a string product code, a string PMX_GG1 and four spare
 * slots. Each property stores and returns its own field unchanged, and unlike ORDERDOC the class
 * is not marked Serializable.
 */
namespace Model
{
    /// <summary>
    /// `ProductsDPMX`实体类
    /// </summary>
    public class ProductsDPMX
    { 
        public   ProductsDPMX()
        { }
        #region Model
        /// <summary>
        /// Both int keys start at 0, so an unassigned key cannot be told apart from a stored 0.
        /// </summary>
        private int _pmx_id;
        private int _pmx_mid;
        /// <summary>
        /// ProductID is a string even though the two keys above are ints, and it reads null until
        /// assigned.
        /// </summary>
        private string _productid;
        private string _pmx_gg1;
        /// <summary>
        /// The spare slots are split by type: BYZD1 and BYZD2 are ints that start at 0, and BYZD3
        /// and BYZD4 are strings that start as null.
        /// </summary>
        private int _byzd1;
        private int _byzd2;
        private string _byzd3;
        private string _byzd4;
        /// <summary>
        /// PMX_ID
        /// </summary>		
        public int PMX_ID
        {
            set { _pmx_id = value; }
            get { return _pmx_id; }
        }
        /// <summary>
        /// PMX_MID
        /// </summary>		
        public int PMX_MID
        {
            set { _pmx_mid = value; }
            get { return _pmx_mid; }
        }
        /// <summary>
        /// ProductID
        /// </summary>		
        public string ProductID
        {
            set { _productid = value; }
            get { return _productid; }
        }
        /// <summary>
        /// PMX_GG1
        /// </summary>		
        public string PMX_GG1
        {
            set { _pmx_gg1 = value; }
            get { return _pmx_gg1; }
        }
        /// <summary>
        /// BYZD1
        /// </summary>		
        public int BYZD1
        {
            set { _byzd1 = value; }
            get { return _byzd1; }
        }
        /// <summary>
        /// BYZD2
        /// </summary>		
        public int BYZD2
        {
            set { _byzd2 = value; }
            get { return _byzd2; }
        }
        /// <summary>
        /// BYZD3
        /// </summary>		
        public string BYZD3
        {
            set { _byzd3 = value; }
            get { return _byzd3; }
        }
        /// <summary>
        /// BYZD4
        /// </summary>		
        public string BYZD4
        {
            set { _byzd4 = value; }
            get { return _byzd4; }
        }
        #endregion Model
    }
}
