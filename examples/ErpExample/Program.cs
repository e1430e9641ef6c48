using System;
using System.Collections.Generic;

namespace ErpExample
{
    /// <summary>
    /// ERP 业务层示例：创建业务对象，传入数据，调用其方法并打印返回的结果
    /// </summary>
    class Program
    {
        static void Main()
        {
            #region 品牌(代码为主键)
            BLL.PINPAI pinpai = new BLL.PINPAI();
            Model.PINPAI brand = new Model.PINPAI();
            brand.PPDM = "LX01";
            brand.PPMC = "兰蕾";
            brand.XTMR = "0";
            Console.WriteLine("增加品牌: " + pinpai.Add(brand));
            Console.WriteLine("品牌 LX01 存在: " + pinpai.Exists("LX01"));
            brand.PPMC = "兰蕾服饰";
            Console.WriteLine("修改品牌: " + pinpai.Update(brand));
            Console.WriteLine("读回品牌: " + pinpai.GetModel("LX01").PPMC);
            int pageCount, count;
            IList<Model.PINPAI> page = pinpai.GetList(10, 1, "PPDM", true, " and PPMC like '兰蕾%'", out pageCount, out count);
            Console.WriteLine("分页: 第1页 " + page.Count + " 条, 共 " + count + " 条 " + pageCount + " 页");
            #endregion

            #region 淘宝店铺(自增编号)
            BLL.TaoBao.TB_SHANGDIAN shop = new BLL.TaoBao.TB_SHANGDIAN();
            Model.TaoBao.TB_SHANGDIAN tb = new Model.TaoBao.TB_SHANGDIAN();
            tb.TBZH = "lanlenex";
            tb.TBNC = "兰蕾旗舰店";
            tb.DDLY = "TB";
            int mid = shop.Add(tb);
            Console.WriteLine("增加店铺, 编号: " + mid);
            Console.WriteLine("读回店铺: " + shop.GetModel(mid).TBNC);
            Console.WriteLine("店铺数: " + shop.GetAllList().Count);
            #endregion

            Console.WriteLine("删除店铺: " + shop.Delete(mid));
            Console.WriteLine("删除品牌: " + pinpai.Delete("LX01"));
        }
    }
}
