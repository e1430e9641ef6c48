/*
 * Describes one node of a category tree and stores its parent link, path, level and order as
 * separate values. Each setter writes only its own field, so setting one leaves the others
 * unchanged. Keeping DP_FCODE, DP_Path and DP_Level consistent falls to the code that writes them.
 */
namespace Model
{
    public class DPCategory
    {
        /// <summary>
        /// Empty constructor: ints start at 0 and strings at null, so a new instance has DP_ID 0
        /// and DP_ISDEL 0.
        /// </summary>
        public DPCategory()
        {
            
        }
        
        private int _dp_id;
        /// <summary>
        /// 分类ID
        /// </summary>
        public int DP_ID
        {
            set{ _dp_id=value;}
            get{return _dp_id;}
        }

        private string _dp_name;
        /// <summary>
        /// 分类名称
        /// </summary>
        public string DP_Name
        {
            set{ _dp_name=value;}
            get{return _dp_name;}
        }

        /// <summary>
        /// The parent is held as an int and is 0 on a new object. Nothing checks that a node with
        /// that code exists or that it is not the node itself.
        /// </summary>
        private int _dp_fcode;
        /// <summary>
        /// 分类的上一级Code
        /// </summary>
        public int DP_FCODE
        {
            set{ _dp_fcode=value;}
            get{return _dp_fcode;}
        }

        private string _dp_path;
        /// <summary>
        /// 分类路径
        /// </summary>
        public string DP_Path
        {
            set{ _dp_path=value;}
            get{return _dp_path;}
        }

        /// <summary>
        /// Level and order take any int, negatives included, and nothing ties DP_Level to the depth
        /// that DP_Path implies.
        /// </summary>
        private int _dp_level;
        /// <summary>
        /// 分级级别
        /// </summary>
        public int DP_Level
        {
            set{ _dp_level=value;}
            get{return _dp_level;}
        }

        private int _dp_order;
        /// <summary>
        /// 显示排序
        /// </summary>
        public int DP_Order
        {
            set{ _dp_order=value;}
            get{return _dp_order;}
        }

        /// <summary>
        /// Held as an int, so values other than 0 and 1 are stored as they are.
        /// </summary>
        private int _dp_isdel;
        /// <summary>
        /// 逻辑删除 1是0否
        /// </summary>
        public int DP_ISDEL
        {
            set{ _dp_isdel=value;}
            get{return _dp_isdel;}
        }

        private string _dp_note;
        /// <summary>
        /// 备注
        /// </summary>
        public string DP_Note
        {
            set{ _dp_note=value;}
            get{return _dp_note;}
        }

        /// <summary>
        /// Both BYZD values are free strings that start as null and are used nowhere in this class.
        /// </summary>
        private string _byzd1;
        /// <summary>
        /// 保留字段1
        /// </summary>
        public string BYZD1
        {
            set{ _byzd1=value;}
            get{return _byzd1;}
        }

        private string _byzd2;
        /// <summary>
        /// 保留字段2
        /// </summary>
        public string BYZD2
        {
            set{ _byzd2=value;}
            get{return _byzd2;}
        }
    }
}
