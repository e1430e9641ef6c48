// Stand-in for Microsoft SQL Server: example client of the stand-in, using the SqlClient of Mono as the
// project does (run by example/run.sh). Not part of the project's own code.
using System;
using System.Data;
using System.Data.SqlClient;

static class Example
{
    static void Main(string[] args)
    {
        string cs = "Data Source=127.0.0.1," + (args.Length > 0 ? args[0] : "1433") + ";Initial Catalog=demo;User ID=sa;Password=sa";
        using (var c = new SqlConnection(cs))
        {
            c.Open();
            Console.WriteLine("open: database " + c.Database + ", server " + c.ServerVersion);

            // stored procedure: OUTPUT parameter (identity) and RETURN value
            foreach (var name in new[] { "连衣裙", "衬衫" })
            {
                var add = new SqlCommand("dbo.[Goods_ADD]", c) { CommandType = CommandType.StoredProcedure };
                add.Parameters.Add("@GoodsId", SqlDbType.Int).Direction = ParameterDirection.Output;
                add.Parameters.Add("@GoodsName", SqlDbType.VarChar, 50).Value = name;
                add.Parameters.Add("@Title", SqlDbType.NVarChar, 100).Value = name + "（新款）";
                add.Parameters.Add("@Price", SqlDbType.Decimal).Value = 99.5m;
                int rows = add.ExecuteNonQuery();
                Console.WriteLine("Goods_ADD " + name + ": rows " + rows + ", @GoodsId " + add.Parameters["@GoodsId"].Value);
            }
            var exists = new SqlCommand("Goods_Exists", c) { CommandType = CommandType.StoredProcedure };
            exists.Parameters.Add("@GoodsName", SqlDbType.VarChar, 50).Value = "衬衫";
            exists.Parameters.Add("@rv", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
            exists.ExecuteNonQuery();
            Console.WriteLine("Goods_Exists 衬衫: RETURN " + exists.Parameters["@rv"].Value);

            // parameterised text (sp_executesql) and rows affected
            var up = new SqlCommand("update Goods set Price = Price + @add where Price < @max", c);
            up.Parameters.AddWithValue("@add", 10.25m);
            up.Parameters.AddWithValue("@max", 1000);
            Console.WriteLine("update: rows affected " + up.ExecuteNonQuery());
            Console.WriteLine("scalar: count " + new SqlCommand("select count(*) from Goods", c).ExecuteScalar());

            // several result sets in one batch, filled into a DataSet
            var ds = new DataSet();
            new SqlDataAdapter("select count(GoodsId) from Goods; select top 10 GoodsId, GoodsName, Title, Price, OnSale, AddTime from Goods order by GoodsId desc", c).Fill(ds);
            Console.WriteLine("DataSet: " + ds.Tables.Count + " tables, count " + ds.Tables[0].Rows[0][0]);
            foreach (DataColumn col in ds.Tables[1].Columns) Console.Write(col.ColumnName + ":" + col.DataType.Name + " ");
            Console.WriteLine();
            foreach (DataRow r in ds.Tables[1].Rows)
                Console.WriteLine("  " + r["GoodsId"] + " " + r["GoodsName"] + " " + r["Title"] + " " + r["Price"] + " " + r["OnSale"] + " " + ((DateTime)r["AddTime"]).Year);

            // client transactions, named as the b2c order code does
            var t = c.BeginTransaction("t1");
            new SqlCommand("insert into Goods (GoodsName, Price) values ('回滚', 1)", c, t).ExecuteNonQuery();
            t.Rollback("t1");
            t = c.BeginTransaction();
            new SqlCommand("insert into Goods (GoodsName, Price) values ('提交', 2)", c, t).ExecuteNonQuery();
            t.Commit();
            Console.WriteLine("transactions: " + new SqlCommand("select count(*) from Goods where GoodsName in ('回滚', '提交')", c).ExecuteScalar() + " row kept of 2");

            // an error comes back as SqlException
            try { new SqlCommand("select * from NoSuchTable", c).ExecuteReader().Close(); }
            catch (SqlException e) { Console.WriteLine("SqlException " + e.Number + ": " + e.Errors[0].Message); }

            new SqlCommand("create table #cart (id int)", c).ExecuteNonQuery();
        }
        // the pooled connection comes back reset: its temp table is gone
        using (var c = new SqlConnection(cs))
        {
            c.Open();
            try { new SqlCommand("select count(*) from #cart", c).ExecuteScalar(); Console.WriteLine("reset: #cart still there"); }
            catch (SqlException e) { Console.WriteLine("reset: " + e.Errors[0].Message); }
        }
    }
}
