/*
 * Turns a flat table of rows linked by ID and parent ID into an indented copy in display order.
 * The public entry starts a recursive walk at a given parent ID. Each step collects that node's
 * children by scanning the whole source, appends each child with a prefix of poles and a branch
 * mark, and recurses into it before moving to the next sibling. The output table is the source
 * schema plus TreeShape and TreeName columns.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace b2cCommon
{
    public class TableTree
    {
        //限定table
        private System.Data.DataTable _dtSource;
        //限定字段
        private string _fieldId;
        //限定父字段
        private string _fieldParentId;
        //限定名称字段
        private string _fieldName;
        //树干
        private string _TreePole = "┃";
        //树干分支（普通分支）
        private string _TreeCommonBranch = "┣";
        //树干分支（最小分支）
        private string _TreeMinBranch = "┗";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dtSource">操作Table</param>
        /// <param name="fieldId">ID的字段</param>
        /// <param name="fieldParentId">父ID的字段</param>
        /// <param name="fieldName">显示的字段</param>
        public TableTree(System.Data.DataTable dtSource, string fieldId, string fieldParentId, string fieldName)
        {
            _dtSource = dtSource;
            _fieldId = fieldId;
            _fieldParentId = fieldParentId;
            _fieldName = fieldName;
        }
        #region 自定义属性
        /// <summary>
        /// 树干
        /// </summary>
        public string TreePole
        {
            get { return this._TreePole; }
            set { this._TreePole = value; }
        }
        /// <summary>
        /// 树干分支（普通分支）
        /// </summary>
        public string TreeCommonBranch
        {
            get { return this._TreeCommonBranch; }
            set { this._TreeCommonBranch = value; }
        }
        /// <summary>
        /// 树干分支（最小分支）
        /// </summary>
        public string TreeMinBranch
        {
            get { return this._TreeMinBranch; }
            set { this._TreeMinBranch = value; }
        }
        #endregion

        /// <summary>
        /// 获得所有第parent－Id个子记录的所有记录
        /// </summary>
        private System.Data.DataTable GetChildTable(int parentId)
        {
            //小克隆
            System.Data.DataTable dtTemp = _dtSource.Clone();
            // Clone copies only the schema, so the result holds just the matching rows in source
            // order; each parent value must convert to an int.
            foreach (System.Data.DataRow dr in _dtSource.Rows)
            {
                if (Convert.ToInt32(dr[_fieldParentId]) == parentId)
                    dtTemp.ImportRow(dr);
            }
            return dtTemp;
        }
        /// <summary>
        /// 取得对应ID的那行的Column
        /// </summary>
        private System.Data.DataRow GetCurrentRow(int id)
        {
            System.Data.DataRow tempRow = null;
            // If several rows share the ID, the last one found is returned; no match gives null.
            foreach (System.Data.DataRow dr in _dtSource.Rows)
            {
                if (Convert.ToInt32(dr[_fieldId]) == id)
                    tempRow = dr;
            }
            return tempRow;
        }
        //得到数节点
        private void CreateTableTree(int level, int parentId, ref System.Data.DataTable tree)
        {
            // Only the outermost call builds the output table, which replaces whatever the caller
            // passed in. If a row's ID equals the starting parent ID, that row is added first as
            // an unindented root.
            if (level == 0)
            {
                tree = _dtSource.Clone();
                tree.Columns.Add("TreeShape", typeof(string));
                tree.Columns.Add("TreeName", typeof(string));
                System.Data.DataRow NoParentRow = GetCurrentRow(parentId);
                if (NoParentRow != null)
                {
                    tree.ImportRow(NoParentRow);
                    tree.Rows[tree.Rows.Count - 1]["TreeShape"] = "";
                    tree.Rows[tree.Rows.Count - 1]["TreeName"] = NoParentRow[_fieldName];
                }
            }
            string tempTreeShape = "";
            // One pole per level marks the depth; level 0 children get no pole.
            for (int i = 0; i < level; i++)
            {
                tempTreeShape = tempTreeShape + TreePole;
            }
            System.Data.DataTable dtChildren = GetChildTable(parentId);
            if (dtChildren.Rows.Count > 0)
            {
                // Children are one level deeper than the node being expanded.
                level++;
                int currentRecord = 0;
                foreach (System.Data.DataRow dr in dtChildren.Rows)
                {
                    currentRecord++;
                    string tempTreeBranch;
                    // The last sibling gets the closing branch mark, the others the ordinary one.
                    if (currentRecord == dtChildren.Rows.Count)
                        tempTreeBranch = TreeMinBranch;
                    else
                        tempTreeBranch = TreeCommonBranch;
                    tree.ImportRow(dr);
                    tree.Rows[tree.Rows.Count - 1]["TreeShape"] = tempTreeShape + tempTreeBranch; ;
                    tree.Rows[tree.Rows.Count - 1]["TreeName"] = tempTreeShape + tempTreeBranch + dr[_fieldName].ToString();
                    // Recursing here puts each child's subtree directly after it. For example,
                    // root children A and B with C under A give names ┣A, ┃┗C, ┗B.
                    CreateTableTree(level, Convert.ToInt32(dr[_fieldId]), ref tree);
                }
            }
        }
        public void CreatTableTree(int parentId, ref System.Data.DataTable tree)
        {
            CreateTableTree(0, parentId, ref tree);

        }
    }
}
