using System.Data;
using System.IO;
using System.Web;
using b2cCommon;
using SiteCommon;
using Xunit;

public class LibraryClassTests
{
    [Fact]
    public void TableTreeDrawsTwoLevelsWithBranchMarks()
    {
        var dt = new DataTable();
        dt.Columns.Add("Id", typeof(int));
        dt.Columns.Add("ParentId", typeof(int));
        dt.Columns.Add("Name", typeof(string));
        dt.Rows.Add(1, 0, "服装");
        dt.Rows.Add(2, 1, "男装");
        dt.Rows.Add(3, 1, "女装");
        dt.Rows.Add(4, 0, "数码");

        DataTable tree = null;
        // 0 is the ParentId of top-level rows. The call creates the tree table through the ref
        // argument.
        new TableTree(dt, "Id", "ParentId", "Name").CreatTableTree(0, ref tree);

        // ┣ marks a node with later siblings and ┗ the last one. ┃ carries a non-last parent's
        // branch down beside its children.
        Assert.Equal(new[] { "┣服装", "┃┣男装", "┃┗女装", "┗数码" },
            new[] { tree.Rows[0]["TreeName"], tree.Rows[1]["TreeName"], tree.Rows[2]["TreeName"], tree.Rows[3]["TreeName"] });
    }

    [Fact]
    public void CommonCacheManageInsertsGetsAndRemovesInRequestCache()
    {
        // 宿主外的ASP.NET缓存需要应用路径
        System.AppDomain.CurrentDomain.SetData(".appPath", Directory.GetCurrentDirectory());
        System.AppDomain.CurrentDomain.SetData(".appVPath", "/");
        HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
        CommonCacheManage.Insert("goods", "1001", 60);
        Assert.True(CommonCacheManage.Exists("goods"));
        Assert.Equal("1001", CommonCacheManage.GetCache("goods"));
        CommonCacheManage.Remove("goods");
        Assert.False(CommonCacheManage.Exists("goods"));
    }
}
