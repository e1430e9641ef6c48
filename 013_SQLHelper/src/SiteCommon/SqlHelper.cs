using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.Caching;

namespace SiteCommon
{
	/// <summary>
	/// SQL Server数据访问接口
	/// </summary>
	public class SqlHelper
	{
		/// <summary>
		/// 数据库连接字段
		/// </summary>
		private SqlConnection _SConn;

		/// <summary>
		/// Every Exec and paging method returns this exact text on success and the exception
		/// message otherwise, so callers must compare against it rather than test for null or
		/// empty.
		/// </summary>
		private string SUCESS = "000000";

		/// <summary>
		/// 类的构造函数
		/// </summary>
		/// <param name="Conn">数据库链接对像</param>
		public SqlHelper(SqlConnection Conn)
		{
			// The connection is used as given, and the Exec methods close it after each call, even
			// when the caller opened it.
			this._SConn = Conn;
		}

		/// <summary>
		/// 类的构造函数
		/// </summary>
		/// <param name="sqlconn">数据库链接字串</param>
		public SqlHelper(string sqlconn)
		{
			// Creates its own connection. The class has no Dispose, so releasing it is left to
			// whoever holds SConn.
			this._SConn = new SqlConnection(sqlconn);
		}

		/// <summary>
		/// 获取或设置数据库链接对像
		/// </summary>
		public SqlConnection SConn
		{
			get
			{
				return this._SConn;
			}
			set
			{
				this._SConn = value;
			}
		}

		/// <summary>
		/// 数打开据库连接
		/// </summary>
		public void Open()
		{
			// Only a Closed connection is opened; calling Open on an open connection would throw.
			if (this._SConn.State == ConnectionState.Closed)
				this._SConn.Open();
		}

		/// <summary>
		/// 关闭数据连接
		/// </summary>
		public void Close()
		{
			// Any state other than Closed is closed here, including Broken.
			if (this._SConn.State != ConnectionState.Closed)
				this._SConn.Close();						
		}

		/// <summary>
		/// 添加传入参数
		/// </summary>
		/// <param name="command">数据操作命令</param>
		/// <param name="commandParameters">参数集合</param>
		private static void AttachParameters(SqlCommand command, SqlParameter[] commandParameters)
		{
			foreach (SqlParameter p in commandParameters)
			{
				// A parameter whose Value is null is not sent at all, so an InputOutput one gets
				// DBNull to pass SQL NULL. Input parameters with null are left as they are.
				if ((p.Direction == ParameterDirection.InputOutput) && (p.Value == null))
				{
					p.Value = DBNull.Value;
				}

				// A SqlParameter belongs to one command at a time, so the same objects cannot be
				// attached to another command until this command's Parameters are cleared.
				command.Parameters.Add(p);
			}
		}

		/// <summary>
		/// 为所提供的SQL语句准备数据库命令，，此方法为内部使用方法，不提供外部调用
		/// </summary>
		/// <param name="command">"引用传值"用于返回数据命令</param>
		/// <param name="connection">数据库链接</param>
		/// <param name="transaction">数据库连接事物</param>
		/// <param name="commandType">命令的类型--TEXT/SP</param>
		/// <param name="commandText">SQL语句</param>
		/// <param name="commandParameters">参数集</param>
		private static void PrepareCommand(SqlCommand command, SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
		{
			// Opens on demand. Each Exec method closes the connection again afterwards, except the
			// reader methods, which leave that to the reader.
			if (connection.State != ConnectionState.Open)
			{
				connection.Open();
			}

			command.Connection = connection;
			command.CommandText = commandText;

			// None of the methods here pass a transaction, so this branch is only reached by a
			// future caller.
			if (transaction != null)
			{
				command.Transaction = transaction;
			}

			command.CommandType = commandType;

			if (commandParameters != null)
			{
				AttachParameters(command, commandParameters);
			}
		}

		#region 执行SQL
		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <param name="rows">受影响的行数</param>
		/// <returns>操作状态描述</returns>
		public string ExecNonSql(string strSql, out int rows)
		{
			return this.ExecNonSql(strSql, null, out rows);
		}
		/// <summary>
		/// 执行SQL语句
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <param name="commandParameters">参数集</param>
		/// <param name="rows">受影响的行数</param>
		/// <returns>操作状态描述</returns>
		public string ExecNonSql(string strSql, SqlParameter[] commandParameters, out int rows)
		{

			try
			{
				SqlCommand cmd = new SqlCommand();
				// The parameters stay attached to cmd here, so pass new SqlParameter objects on
				// each call.
				PrepareCommand(cmd, this._SConn, null, CommandType.Text, strSql, commandParameters);
				// This is the count the server reports; when the batch runs with SET NOCOUNT ON it
				// is -1.
				rows = cmd.ExecuteNonQuery();
				this.Close();
				return SUCESS;
			}
			catch (Exception E)
			{
				// On failure rows is 0, the same as a statement that touched nothing; only the
				// returned text tells them apart.
				rows = 0;
				this.Close();
				return E.Message;
			}
			

		}
		/// <summary>
		/// 执行Scalar查询
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <param name="returnValue">返回值</param>
		/// <returns>操作状态描述</returns>
		public string ExecScalarSql(string strSql, out string returnValue)
		{
			return this.ExecScalarSql(strSql, null, out returnValue);
		}

		/// <summary>
		/// 执行Scalar查询
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <param name="commandParameters">参数集</param>
		/// <param name="returnValue">返回值</param>
		/// <returns>操作状态描述</returns>
		public string ExecScalarSql(string strSql, SqlParameter[] commandParameters, out string returnValue)
		{
			try
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, this._SConn, null, CommandType.Text, strSql, commandParameters);
				object obj = cmd.ExecuteScalar();
				// No row gives null, and a NULL column gives DBNull, whose ToString() is "". Both
				// come back as "" with success.
				if(obj == null)
					returnValue = "";
				else
					returnValue = obj.ToString();
				this.Close();
				return SUCESS;
			}
			catch (Exception E)
			{
				returnValue = "";
				this.Close();
				return E.Message;
			}
		}

		/// <summary>
		/// 执行SQl获取SqlDataReader
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <param name="dr">SqlDataReader操作对象</param>
		/// <returns>操作状态描述</returns>
		public string ExecReaderSql(string strSql, out SqlDataReader dr)
		{
			return this.ExecReaderSql(strSql, null, out dr);
		}
		/// <summary>
		/// 执行SQl获取SqlDataReader
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <param name="commandParameters">参数集</param>
		/// <param name="dr">SqlDataReader操作对象</param>
		/// <returns>操作状态描述</returns>
		public string ExecReaderSql(string strSql, SqlParameter[] commandParameters, out SqlDataReader dr)
		{
			
			try
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand( cmd, this._SConn, null, CommandType.Text, strSql, commandParameters);
				// CloseConnection closes the connection when the reader closes. The caller must
				// close dr, and the connection stays open until then.
				dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				return SUCESS;
			}
			catch (Exception E)
			{
				dr = null;
				this.Close();
				return E.Message;
			}
			

		}
		/// <summary>
		/// 执行SQl获取DataSet对象
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <param name="ds">DataSet对象</param>
		/// <returns>操作状态描述</returns>
		public string ExecDatasetSql(string strSql, out DataSet ds)
		{
			return this.ExecDatasetSql(strSql, null, out ds);
		}
		/// <summary>
		/// 执行SQl获取DataSet对象
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <param name="commandParameters">参数集</param>
		/// <param name="ds">DataSet对象</param>
		/// <returns>操作状态描述</returns>
		public string ExecDatasetSql(string strSql, SqlParameter[] commandParameters, out DataSet ds)
		{
			
			try
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand( cmd, this._SConn, null, CommandType.Text, strSql, commandParameters);
				SqlDataAdapter sda = new SqlDataAdapter(cmd);
				ds = new DataSet();
				// Fill leaves an already-open connection open, so the Close below is what releases
				// it.
				sda.Fill(ds);
				// Detaches the parameters so the same array can be passed to another call.
				cmd.Parameters.Clear();
				sda.Dispose();
				this.Close();
				return SUCESS;
			}
			catch (Exception E)
			{
				ds = null;
				this.Close();
				return E.Message;
			}
		}
		#endregion

		#region 执行存储过程

		/// <summary>
		/// 执行存储过程
		/// </summary>
		/// <param name="spSql">SQL语句</param>
		/// <param name="rows">受影响的行数</param>
		/// <returns>操作状态描述</returns>
		public string ExecNonSP(string spSql, out int rows)
		{
			return this.ExecNonSP(spSql, null, out rows);
		}
		/// <summary>
		/// 执行存储过程
		/// </summary>
		/// <param name="spSql">SQL语句</param>
		/// <param name="commandParameters">参数集</param>
		/// <param name="rows">受影响的行数</param>
		/// <returns>操作状态描述</returns>
		public string ExecNonSP(string spSql, SqlParameter[] commandParameters, out int rows)
		{
			
			try
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, this._SConn, null, CommandType.StoredProcedure, spSql, commandParameters);
				// Stored procedures that set NOCOUNT ON report -1 here.
				rows = cmd.ExecuteNonQuery();
				cmd.Parameters.Clear();
				this.Close();
				return SUCESS;
			}
			catch (Exception E)
			{
				rows = 0;
				this.Close();
				return E.Message;
			}
		}

		/// <summary>
		/// 执行存储过程，获取Scalar
		/// </summary>
		/// <param name="spSql">存储过程的名称</param>
		/// <param name="returnValue">返回值</param>
		/// <returns>操作状态描述</returns>
		public string ExecScalarSP(string spSql, out string returnValue)
		{
			return this.ExecScalarSP(spSql, null, out returnValue);
		}

		/// <summary>
		/// 执行存储过程，获取Scalar
		/// </summary>
		/// <param name="spSql">存储过程的名称</param>
		/// <param name="commandParameters">参数集</param>
		/// <param name="returnValue">返回值</param>
		/// <returns>操作状态描述</returns>
		public string ExecScalarSP(string spSql, SqlParameter[] commandParameters, out string returnValue)
		{
			
			try
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, this._SConn, null, CommandType.StoredProcedure, spSql, commandParameters);
				object obj = cmd.ExecuteScalar();
				if(obj == null)
					returnValue = "";
				else
					returnValue = obj.ToString();
				cmd.Parameters.Clear();
				this.Close();
				return SUCESS;
			}
			catch (Exception E)
			{
				returnValue = "";
				this.Close();
				return E.Message;
			}

		}
		/// <summary>
		/// 执行存储过程,获取SqlDataReader
		/// </summary>
		/// <param name="spSql">存储过程的名称</param>
		/// <param name="dr">SqlDataReader操作对象</param>
		/// <returns>操作状态描述</returns>
		public string ExecReaderSP(string spSql, out SqlDataReader dr)
		{
			return this.ExecReaderSP(spSql, null, out dr);
		}
		/// <summary>
		/// 执行存储过程,获取SqlDataReader
		/// </summary>
		/// <param name="spSql">存储过程的名称</param>
		/// <param name="commandParameters">参数集</param>
		/// <param name="dr">SqlDataReader操作对象</param>
		/// <returns>操作状态描述</returns>
		public string ExecReaderSP(string spSql, SqlParameter[] commandParameters, out SqlDataReader dr)
		{
			
			try
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, this._SConn, null, CommandType.StoredProcedure, spSql, commandParameters);
				dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				// The parameters are detached, but the reader still holds the connection until the
				// caller closes it.
				cmd.Parameters.Clear();
				return SUCESS;
			}
			catch (Exception E)
			{
				this.Close();
				dr = null;
				return E.Message;
			}

		}
		/// <summary>
		/// 执行存储过程,获取DataSet
		/// </summary>
		/// <param name="spSql">存储过程的名称</param>
		/// <param name="ds">DataSet操作对象</param>
		/// <returns>操作状态描述</returns>
		public string ExecDatasetSP(string spSql, out DataSet ds)
		{
			return this.ExecDatasetSP(spSql, null, out ds);
		}
		/// <summary>
		/// 执行存储过程,获取DataSet
		/// </summary>
		/// <param name="spSql">存储过程的名称</param>
		/// <param name="commandParameters">参数集</param>
		/// <param name="ds">DataSet操作对象</param>
		/// <returns>操作状态描述</returns>
		public string ExecDatasetSP(string spSql, SqlParameter[] commandParameters, out DataSet ds)
		{
			
			try
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, this._SConn, null, CommandType.StoredProcedure, spSql, commandParameters);
				SqlDataAdapter sda = new SqlDataAdapter(cmd);
				ds = new DataSet();
				sda.Fill(ds);
				cmd.Parameters.Clear();
				this.Close();
				return SUCESS;
			}
			catch (Exception E)
			{
				this.Close();
				ds = null;
				return E.Message;
			}
		}
		#endregion


		#region 分页查询方法之一

		/// <summary>
		/// 分页查询方法（“select top ... where .... Not In( select top ..)”）
		/// 不建议使用本方法返回分页数据SQL2000使用GetPagingRecordIndex
		/// </summary>
		/// <param name="operation">0:返回DataSet   1:返回recordCount </param>
		/// <param name="Repeat">处理分组记录，0:不重复，1:重复</param>
		/// <param name="TableName">表名，可以是子查询，注意：不要多计算</param>
		/// <param name="FieldLists">字段列表,注意：不要多计算</param>
		/// <param name="KeyField">查询范围的键值</param>
		/// <param name="Critical">条件</param>
		/// <param name="SortType">排序</param>
		/// <param name="PageSize">每页大小</param>
		/// <param name="ShowPageNo">当前页码</param>
		/// <param name="Group">分组</param>
		/// <param name="ds">返回DataSet</param>
		/// <returns>成功与否</returns>
		private string CutPageBySize(int operation, int Repeat, string TableName, string FieldLists, string KeyField, string Critical, string SortType, int PageSize, int ShowPageNo, string Group, out DataSet ds)
		{
			// Runs stored procedure CutPage. By the parameter notes, operation 1 asks for the
			// count and 0 for the page, and Repeat 1 asks for distinct rows. New parameter objects
			// are built on each call, so the two calls for one page never share attached
			// parameters.
			SqlParameter[] PameterSet = 
			{
				new SqlParameter("@operation",operation),
				new SqlParameter("@Repeat",Repeat),
				new SqlParameter("@TableName",TableName),
				new SqlParameter("@FieldLists",FieldLists),
				new SqlParameter("@KeyField",KeyField),
				new SqlParameter("@Critical",Critical),
				new SqlParameter("@SortType",SortType),
				new SqlParameter("@PageSize",PageSize),
				new SqlParameter("@ShowPageNo",ShowPageNo),
				new SqlParameter("@Group",Group)
			};
			return ExecDatasetSP("CutPage", PameterSet, out ds);
		}

		/// <summary>
		/// 分页返回数据集dataset方法
		/// </summary>
		/// <param name="TableName">表名或表名的子查询</param>
		/// <param name="FieldLists">返回字段的列表，以逗号分隔</param>
		/// <param name="KeyField">范围条件键值:自增长型字段或者唯一的键。</param>
		/// <param name="Critical">查询的条件</param>
		/// <param name="SortType">排序  如：需要逆排序时：id desc，否则直接写排序字段</param>
		/// <param name="PageSize">每页数据大小</param>
		/// <param name="ShowPageNo">要显示的页码</param>
		/// <param name="RecordCount">out返回数据集的记录总数</param>
		/// <param name="ds">out返回要显示的数据集</param>
		/// <returns>成功与否</returns>
		public string CutPageBySize(string TableName, string FieldLists, string KeyField, string Critical, string SortType, int PageSize, int ShowPageNo, out int RecordCount, out DataSet ds)
		{
			RecordCount = 0;
			// ds is replaced by each call, so the one returned comes from the page query.
			ds = new DataSet();
			//先查询出数据集的总记录数
			string Sql = CutPageBySize(1, 0, TableName, FieldLists, KeyField, Critical, SortType, PageSize, ShowPageNo, "", out ds);
			if (Sql != SUCESS)
				return Sql;
			// The count is the first column of the first row. An empty first table leaves
			// RecordCount at 0 and still fetches the page.
			if (ds.Tables[0].Rows.Count > 0)
			{
				RecordCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
			}

			//查询当前的页数数据
			return CutPageBySize(0, 0, TableName, FieldLists, KeyField, Critical, SortType, PageSize, ShowPageNo, "", out ds);
		}

		/// <summary>
		/// 分页返回数据集dataset方法
		/// </summary>
		/// <param name="TableName">表名或表名的子查询</param>
		/// <param name="FieldLists">返回字段的列表，以逗号分隔</param>
		/// <param name="KeyField">范围条件键值:自增长型字段或者唯一的键。</param>
		/// <param name="Critical">查询的条件</param>
		/// <param name="SortType">排序  如：需要逆排序时：id desc，否则直接写排序字段</param>
		/// <param name="PageSize">每页数据大小</param>
		/// <param name="ShowPageNo">要显示的页码</param>
		/// <param name="RecordCount">out返回数据集的记录总数</param>
		/// <param name="ds">out返回要显示的数据集</param>
		/// <returns>成功与否</returns>
		public string CutPageDistinctBySize(string TableName, string FieldLists, string KeyField, string Critical, string SortType, int PageSize, int ShowPageNo, out int RecordCount, out DataSet ds)
		{
			RecordCount = 0;
			ds = new DataSet();
			//先查询出数据集的总记录数
			string Sql = CutPageBySize(1, 1, TableName, FieldLists, KeyField, Critical, SortType, PageSize, ShowPageNo, "", out ds);
			// Repeat 1 is used in both calls, so the count and the page follow the same distinct
			// rule.
			if (Sql != SUCESS)
				return Sql;
			if (ds.Tables[0].Rows.Count > 0)
			{
				RecordCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
			}

			//查询当前的页数数据
			return CutPageBySize(0, 1, TableName, FieldLists, KeyField, Critical, SortType, PageSize, ShowPageNo, "", out ds);
		}

		private string CutPageBySize(int operation, int Repeat, string TableName, string FieldLists, string KeyField, string Critical, string SortType, int PageSize, int ShowPageNo, string Group, out SqlDataReader dr)
		{
			SqlParameter[] PameterSet = 
			{
				new SqlParameter("@operation",operation),
				new SqlParameter("@Repeat",Repeat),
				new SqlParameter("@TableName",TableName),
				new SqlParameter("@FieldLists",FieldLists),
				new SqlParameter("@KeyField",KeyField),
				new SqlParameter("@Critical",Critical),
				new SqlParameter("@SortType",SortType),
				new SqlParameter("@PageSize",PageSize),
				new SqlParameter("@ShowPageNo",ShowPageNo),
				new SqlParameter("@Group",Group)
			};
			return ExecReaderSP("CutPage", PameterSet, out dr);
		}

		/// <summary>
		/// 分页返回数据集dataset方法
		/// </summary>
		/// <param name="TableName">表名或表名的子查询</param>
		/// <param name="FieldLists">返回字段的列表，以逗号分隔</param>
		/// <param name="KeyField">范围条件键值:自增长型字段或者唯一的键。</param>
		/// <param name="Critical">查询的条件</param>
		/// <param name="SortType">排序  如：需要逆排序时：id desc，否则直接写排序字段</param>
		/// <param name="PageSize">每页数据大小</param>
		/// <param name="ShowPageNo">要显示的页码</param>
		/// <param name="RecordCount">out返回数据集的记录总数</param>
		/// <param name="dr">out返回要显示的SqlDataReader</param>
		/// <returns>成功与否</returns>
		public string CutPageBySize(string TableName, string FieldLists, string KeyField, string Critical, string SortType, int PageSize, int ShowPageNo, out int RecordCount, out SqlDataReader dr)
		{
			RecordCount = 0;
			//先查询出数据集的总记录数
			string Sql = CutPageBySize(1, 0, TableName, FieldLists, KeyField, Critical, SortType, PageSize, ShowPageNo, "", out dr);
			if (Sql != SUCESS)
			{
				// On failure dr is null, so it is checked before closing.
				if (dr != null) dr.Close();
				this.Close();				
				return Sql;
			}
			// An empty count result leaves RecordCount at 0.
			if (dr.Read())
			{
				RecordCount = Convert.ToInt32(dr.GetValue(0));
			}

			// The count reader must be closed before the page query, because without MARS one
			// connection allows only one open reader. Closing it also closes the connection, and
			// PrepareCommand reopens it.
			dr.Close();
			this.Close();
			//查询当前的页数数据
			return CutPageBySize(0, 0, TableName, FieldLists, KeyField, Critical, SortType, PageSize, ShowPageNo, "", out dr);
		}

		/// <summary>
		/// 分页返回数据集dataset方法
		/// </summary>
		/// <param name="TableName">表名或表名的子查询</param>
		/// <param name="FieldLists">返回字段的列表，以逗号分隔</param>
		/// <param name="KeyField">范围条件键值:自增长型字段或者唯一的键。</param>
		/// <param name="Critical">查询的条件</param>
		/// <param name="SortType">排序  如：需要逆排序时：id desc，否则直接写排序字段</param>
		/// <param name="PageSize">每页数据大小</param>
		/// <param name="ShowPageNo">要显示的页码</param>
		/// <param name="RecordCount">out返回数据集的记录总数</param>
		/// <param name="dr">out返回要显示的SqlDataReader</param>
		/// <returns>成功与否</returns>
		public string CutPageDistinctBySize(string TableName, string FieldLists, string KeyField, string Critical, string SortType, int PageSize, int ShowPageNo, out int RecordCount, out SqlDataReader dr)
		{
			RecordCount = 0;
			//先查询出数据集的总记录数
			string Sql = CutPageBySize(1, 1, TableName, FieldLists, KeyField, Critical, SortType, PageSize, ShowPageNo, "", out dr);
			if (Sql != SUCESS)
			{
				if (dr != null) dr.Close();
				this.Close();
				return Sql;
			}
			if (dr.Read())
			{
				RecordCount = Convert.ToInt32(dr.GetValue(0));
			}
			
			// Same order as CutPageBySize: close the count reader, then open the page reader.
			dr.Close();
			this.Close();
			//查询当前的页数数据
			return CutPageBySize(0, 1, TableName, FieldLists, KeyField, Critical, SortType, PageSize, ShowPageNo, "", out dr);
		}
		#endregion

		#region 分页查询方法之二
		
		/// <summary>
		/// 分页查询方法（“select top ... where .... Not In( select top ..)”）
		/// 不建议使用本方法返回分页数据SQL2000使用GetPagingRecordIndex
		/// </summary>
		/// <param name="Option">0:返回DataSet   1:返回recordCount </param>
		/// <param name="Repeat">处理分组记录，0:不重复，1:重复</param>
		/// <param name="TableName">表名，不要使用子查询</param>
		/// <param name="FieldList">字段列表,注意：不要多计算</param>
		/// <param name="KeyField">查询范围的键值 unique</param>
		/// <param name="Filter">查询条件</param>
		/// <param name="Sort">排序</param>
		/// <param name="PageSize">每页大小</param>
		/// <param name="PageIndex">当前页码</param>
		/// <param name="ds">返回DataSet</param>
		/// <returns>成功与否</returns>
		private string CutPageByNotIn(int Option, int Repeat, string TableName, string FieldList, string KeyField, string Filter, string Sort, int PageSize, int PageIndex, out DataSet ds)
		{
			// Runs stored procedure CutPage2. Option 1 asks for the count and 0 for the page;
			// unlike CutPage it takes no group.
			SqlParameter[] PameterSet = 
			{
				new SqlParameter("@Option",Option),
				new SqlParameter("@Repeat",Repeat),
				new SqlParameter("@TableName",TableName),
				new SqlParameter("@FieldList",FieldList),
				new SqlParameter("@KeyField",KeyField),
				new SqlParameter("@Filter",Filter),
				new SqlParameter("@Sort",Sort),
				new SqlParameter("@PageSize",PageSize),
				new SqlParameter("@PageIndex",PageIndex)
			};
			return ExecDatasetSP("CutPage2", PameterSet, out ds);
		}

		/// <summary>
		/// 分页返回数据集dataset方法
		/// </summary>
		/// <param name="TableName">表名</param>
		/// <param name="FieldList">返回字段的列表，以逗号分隔</param>
		/// <param name="KeyField">范围条件键值:自增长型字段或者唯一的键。</param>
		/// <param name="Filter">查询的条件</param>
		/// <param name="Sort">排序  如：需要逆排序时：id desc，否则直接写排序字段</param>
		/// <param name="PageSize">每页数据大小</param>
		/// <param name="PageIndex">要显示的页码</param>
		/// <param name="RecordCount">out返回数据集的记录总数</param>
		/// <param name="ds">out返回要显示的数据集</param>
		/// <returns>成功与否</returns>
		public string CutPageByNotIn(string TableName, string FieldList, string KeyField, string Filter, string Sort, int PageSize, int PageIndex, out int RecordCount, out DataSet ds)
		{
			RecordCount = 0;
			ds = new DataSet();
			//先查询出数据集的总记录数
			string Sql = CutPageByNotIn(1, 0, TableName, FieldList, KeyField, Filter, Sort, PageSize, PageIndex, out ds);
			if (Sql != SUCESS)
				return Sql;
			RecordCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);

			//查询当前的页数数据
			return CutPageByNotIn(0, 0, TableName, FieldList, KeyField, Filter, Sort, PageSize, PageIndex, out ds);
		}
		/// <summary>
		/// 分页返回数据集dataset方法
		/// </summary>
		/// <param name="TableName">表名</param>
		/// <param name="FieldList">返回字段的列表，以逗号分隔</param>
		/// <param name="KeyField">范围条件键值:自增长型字段或者唯一的键。</param>
		/// <param name="Filter">查询的条件</param>
		/// <param name="Sort">排序  如：需要逆排序时：id desc，否则直接写排序字段</param>
		/// <param name="PageSize">每页数据大小</param>
		/// <param name="PageIndex">要显示的页码</param>
		/// <param name="RecordCount">out返回数据集的记录总数</param>
		/// <param name="ds">out返回要显示的数据集</param>
		/// <returns>成功与否</returns>
		public string CutPageDistinctByNotIn(string TableName, string FieldList, string KeyField, string Filter, string Sort, int PageSize, int PageIndex, out int RecordCount, out DataSet ds)
		{
			RecordCount = 0;
			ds = new DataSet();
			//先查询出数据集的总记录数
			string Sql = CutPageByNotIn(1, 1, TableName, FieldList, KeyField, Filter, Sort, PageSize, PageIndex, out ds);
			// Repeat 1 is used in both calls, so the count and the page follow the same distinct
			// rule.
			if (Sql != SUCESS)
				return Sql;
			RecordCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);

			//查询当前的页数数据
			return CutPageByNotIn(0, 1, TableName, FieldList, KeyField, Filter, Sort, PageSize, PageIndex, out ds);
		}

		private string CutPageByNotIn(int Option, int Repeat, string TableName, string FieldList, string KeyField, string Filter, string Sort, int PageSize, int PageIndex, out SqlDataReader dr)
		{
			SqlParameter[] PameterSet = 
			{
				new SqlParameter("@Option",Option),
				new SqlParameter("@Repeat",Repeat),
				new SqlParameter("@TableName",TableName),
				new SqlParameter("@FieldList",FieldList),
				new SqlParameter("@KeyField",KeyField),
				new SqlParameter("@Filter",Filter),
				new SqlParameter("@Sort",Sort),
				new SqlParameter("@PageSize",PageSize),
				new SqlParameter("@PageIndex",PageIndex)
			};
			return ExecReaderSP("CutPage2", PameterSet, out dr);
		}
		/// <summary>
		/// 分页返回数据集dataset方法
		/// </summary>
		/// <param name="TableName">表名</param>
		/// <param name="FieldList">返回字段的列表，以逗号分隔</param>
		/// <param name="KeyField">范围条件键值:自增长型字段或者唯一的键。</param>
		/// <param name="Filter">查询的条件</param>
		/// <param name="Sort">排序  如：需要逆排序时：id desc，否则直接写排序字段</param>
		/// <param name="PageSize">每页数据大小</param>
		/// <param name="PageIndex">要显示的页码</param>
		/// <param name="RecordCount">out返回数据集的记录总数</param>
		/// <param name="dr">out返回要显示的SqlDataReader</param>
		/// <returns>成功与否</returns>
		public string CutPageByNotIn(string TableName, string FieldList, string KeyField, string Filter, string Sort, int PageSize, int PageIndex, out int RecordCount, out SqlDataReader dr)
		{
			RecordCount = 0;
			//先查询出数据集的总记录数
			string Sql = CutPageByNotIn(1, 0, TableName, FieldList, KeyField, Filter, Sort, PageSize, PageIndex, out dr);
			if (Sql != SUCESS)
			{
				if (dr != null) dr.Close();
				this.Close();
				return Sql;
			}
			if (dr.Read())
			{
				RecordCount = Convert.ToInt32(dr.GetValue(0));
			}

			// The count reader must be closed before the page query opens a second reader on the
			// same connection.
			dr.Close();
			this.Close();
			//查询当前的页数数据
			return CutPageByNotIn(0, 0, TableName, FieldList, KeyField, Filter, Sort, PageSize, PageIndex, out dr);
		}

		/// <summary>
		/// 分页返回数据集dataset方法
		/// </summary>
		/// <param name="TableName">表名</param>
		/// <param name="FieldList">返回字段的列表，以逗号分隔</param>
		/// <param name="KeyField">范围条件键值:自增长型字段或者唯一的键。</param>
		/// <param name="Filter">查询的条件</param>
		/// <param name="Sort">排序  如：需要逆排序时：id desc，否则直接写排序字段</param>
		/// <param name="PageSize">每页数据大小</param>
		/// <param name="PageIndex">要显示的页码</param>
		/// <param name="RecordCount">out返回数据集的记录总数</param>
		/// <param name="dr">out返回要显示的SqlDataReader</param>
		/// <returns>成功与否</returns>
		public string CutPageDistinctByNotIn(string TableName, string FieldList, string KeyField, string Filter, string Sort, int PageSize, int PageIndex, out int RecordCount, out SqlDataReader dr)
		{
			RecordCount = 0;
			//先查询出数据集的总记录数
			string Sql = CutPageByNotIn(1, 1, TableName, FieldList, KeyField, Filter, Sort, PageSize, PageIndex, out dr);
			if (Sql != SUCESS)
			{
				if (dr != null) dr.Close();
				this.Close();
				return Sql;
			}
			if (dr.Read())
				RecordCount = Convert.ToInt32(dr.GetValue(0));

			dr.Close();
			this.Close();
			//查询当前的页数数据
			return CutPageByNotIn(0, 1, TableName, FieldList, KeyField, Filter, Sort, PageSize, PageIndex, out dr);
		}
		#endregion

		#region 分页方法之三
		/// <summary>
		/// 获取数据表的记录数
		/// </summary>
		/// <param name="tableName">数据表名</param>
		/// <param name="condition">条件</param>
		/// <param name="group">group by 字段名</param>
		/// <param name="having">having 条件表达式</param>
		/// <returns>数据行数</returns>
		public int GetRecordCount(string tableName, string condition, string group, string having)
		{
			string sValue;
			// condition, group and having must not be null; pass "" to leave the clause out.
			if (condition != "")
			{
				// A leading "and " is removed so callers can pass clauses built as " and a=1". For
				// example, " AND a=1" trims to "AND a=1", matches after ToLower, and becomes "
				// where a=1".
				if (condition.ToLower().Trim().IndexOf("and ") == 0)
				{
					condition = condition.Trim().Remove(0, 4);
				}
				condition = " where " + condition;
			}
			if (group != "")
			{
				group = " group by " + group;
			}
			if (having != "")
			{
				having = " having " + having;
			}
			// With group by, the grouped rows are counted through derived table T, giving the
			// number of groups: 10 rows in 3 groups gives 3.
			string sql = group == "" ? "select count(1) as RecordCount from " + tableName + condition + having : "select count(1) as RecordCount from (select 1 as c from " + tableName + condition + group + having + ") T";
			string sResult = this.ExecScalarSql(sql, out sValue);
			if (sResult.Equals(SUCESS))
			{
				if (sValue != null && sValue != "")
				{
					return int.Parse(sValue);
				}
			}
			// A failed query and an empty table both return 0.
			return 0;
		}

		/// <summary>
		/// 分页查询方法（“select top ... where KeyField NOT IN(select top (PageSize*(PageIndex-1)) ...) and KeyField IN(select top (PageSize*PageIndex) ...)”）
		/// </summary>
		/// <param name="pageIndex">当前页码</param>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="tableName">表名</param>
		/// <param name="fields">字段列表</param>
		/// <param name="condition">查询条件</param>
		/// <param name="keyField">唯一描述字段</param>
		/// <param name="sort">排序描述</param>
		/// <param name="group">group by 字段名</param>
		/// <param name="having">having 条件表达式</param>
		/// <param name="recordCount">记录数(out)</param>
		/// <param name="pageCount">页数(out)</param>
		/// <param name="dt">数据表(out)</param>
		/// <param name="sql">语句(out)</param>
		/// <returns>操作是否成功</returns>
		public string GetPagingRecordNoIndex(int pageIndex, int pageSize, string tableName, string fields, string condition, string keyField, string sort, string group, string having, out int recordCount, out int pageCount, out DataTable dt, out string sql)
		{
			recordCount = 0;
			pageCount = 0;
			dt = null;
			sql = "";
			// Leading spaces, because the text is joined straight after "from" and "top n".
			tableName = " " + tableName;
			fields = " " + fields;
			// Pages start at 1; 0 or a negative value becomes page 1.
			if (pageIndex <= 0) pageIndex = 1;
			if (pageSize <= 0) return "每页记录数错误！";
			// Example: pageSize 20 and pageIndex 3 give indexNum 40 and endNum 60, so the page is
			// the keys in the first 60 but not in the first 40. pageSize × pageIndex must fit in
			// an int.
			int indexNum = pageSize * (pageIndex - 1);
			int endNum = indexNum + pageSize;
			if (condition != "")
			{
				if (condition.ToLower().Trim().IndexOf("and ") == 0)
				{
					condition = condition.Trim().Remove(0, 4);
				}
				condition = " where " + condition;
			}
			if (sort != "")
			{
				sort = " order by " + sort;
			}
			if (group != "")
			{
				group = " group by " + group;
			}
			if (having != "")
			{
				having = " having " + having;
			}

			//RecordCount语句
			StringBuilder builder = new StringBuilder(1000);
			// count(keyField) skips NULL keys; keyField must be unique and non-null for the count
			// and the pages to agree.
			builder.Append(group == "" ? "select count(" + keyField + ") from" + tableName + condition + having + ";" : "select count(1) from (select 1 as c from" + tableName + condition + group + having + ") T;");

			//PageData语句
			if (pageIndex == 1)
			{
				// The first page needs no exclusion subquery.
				builder.Append("select top " + pageSize + fields + " from" + tableName + condition + group + having + sort);
			}
			else
			{
				string wherestr;
				// The key filters are joined to an existing where with "and".
				if (condition == "") wherestr = " where "; else wherestr = " and ";
				builder.Append("select top " + pageSize + fields + " from" + tableName + condition);
				builder.Append(wherestr + keyField + " NOT IN ");
				// Both subqueries use the outer sort. With an empty sort the "top" sets have no
				// fixed order, and pages can overlap or skip rows.
				builder.Append("(select top " + indexNum + " " + keyField + " from" + tableName + condition + group + having + sort + ")");
				builder.Append(" and " + keyField + " IN ");
				builder.Append("(select top " + endNum + " " + keyField + " from" + tableName + condition + group + having + sort + ")");
				builder.Append(group + having + sort);
			}

			//执行批量操作并获取数据
			sql = builder.ToString();
			DataSet ds;
			string result = this.ExecDatasetSql(sql, out ds);
			if (result.Equals(SUCESS))
			{
				// The batch returns two result sets: Tables[0] holds the count and Tables[1] the
				// page.
				recordCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
				dt = ds.Tables[1];
				pageCount = this.GetPageCount(pageSize, recordCount);
				return SUCESS;
			}
			else
			{
				return result;
			}
		}

		/// <summary>
		/// 用于获取SQL2000分页数据（不建议使用，请转用GetPagingRecordIndex方法）
		/// 分页查询方法（“select top ... where KeyField NOT IN(select top ...) and KeyField IN(select top ...)”）
		/// </summary>
		/// <param name="pageIndex">当前页码</param>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="tableName">表名</param>
		/// <param name="fields">字段列表</param>
		/// <param name="condition">查询条件</param>
		/// <param name="keyField">唯一描述字段</param>
		/// <param name="sort">排序描述</param>
		/// <param name="recordCount">记录数(out)</param>
		/// <param name="dt">数据表(out)</param>
		/// <returns>操作是否成功</returns>
		public string GetPagingRecordNoIndex(int pageIndex, int pageSize, string tableName, string fields, string condition, string keyField, string sort, out int recordCount, out DataTable dt)
		{
			int pageCount;
			string sql;
			// No group or having; pageCount and sql are discarded.
			return this.GetPagingRecordNoIndex(pageIndex, pageSize, tableName, fields, condition, keyField, sort, "", "", out recordCount, out pageCount, out dt, out sql);
		}
		#endregion

		#region 分页方法之四
		/// <summary>
		/// 分页查询方法（“select top ... where KeyField>max/<min ( select top(*(-1))...”使用聚集索引查询）
		/// 用于获取SQLServer2005的分页数据
		/// </summary>
		/// <param name="pageIndex">当前页码</param>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="tableName">表名</param>
		/// <param name="fields">字段列表</param>
		/// <param name="condition">条件</param>
		/// <param name="keyField">唯一描述字段</param>
		/// <param name="sort">升序/降序描述</param>
		/// <param name="group">group by 字段名</param>
		/// <param name="having">having 条件表达式</param>
		/// <param name="recordCount">记录数(out)</param>
		/// <param name="pageCount">页数(out)</param>
		/// <param name="dt">数据表(out)</param>
		/// <param name="sql">语句(out)</param>
		/// <returns>操作是否成功</returns>
		public string GetPagingRecordIndex(int pageIndex, int pageSize, string tableName, string fields, string condition, string keyField, string sort, string group, string having, out int recordCount, out int pageCount, out DataTable dt, out string sql)
		{
			recordCount = 0;
			pageCount = 0;
			dt = null;
			sql = "";
			tableName = " " + tableName;
			fields = " " + fields;
			if (pageIndex <= 0) pageIndex = 1;
			if (pageSize <= 0) return "每页记录数错误！";
			int indexNum = pageSize * (pageIndex - 1);
			if (condition != "")
			{
				if (condition.ToLower().Trim().IndexOf("and ") == 0)
				{
					condition = condition.Trim().Remove(0, 4);
				}
				condition = " where " + condition;
			}
			// keyField may be qualified, as in "t.id". MAX or MIN reads from derived table V,
			// whose column is just "id", so the prefix is removed.
			string sIndex = keyField;
			int dotindex = keyField.IndexOf(".");
			if (dotindex >= 0)
			{
				sIndex = keyField.Remove(0, dotindex + 1);
			}
			// sort must be "ASC" or "DESC", because it is appended after keyField. Any value other
			// than asc, in any case, takes the descending branch.
			if (sort == "") sort = "ASC";
			string str;
			string funstr;
			// Ascending pages start after the MAX of the keys already shown, and descending pages
			// before their MIN. Example: asc, pageSize 20, pageIndex 3 gives keys > MAX(first 40
			// keys).
			if (sort.ToLower() == "asc")
			{
				str = ">";
				funstr = "MAX";
			}
			else
			{
				str = "<";
				funstr = "MIN";
			}
			// Ordering is always by keyField alone, which is what makes the key bound match the
			// page position.
			sort = " order by " + keyField + " " + sort;
			if (group != "")
			{
				group = " group by " + group;
			}
			if (having != "")
			{
				having = " having " + having;
			}

			//RecordCount语句
			System.Text.StringBuilder recordbuilder = new System.Text.StringBuilder(1000);
			recordbuilder.Append(group == "" ? "select count(" + keyField + ") from " + tableName + condition + having + ";" : "select count(1) from (select 1 as c from " + tableName + condition + group + having + ") T;");

			//PageData语句
			StringBuilder pagebuilder = recordbuilder;
			// pagebuilder is the same object as recordbuilder, so the page query follows the count
			// query in one batch, giving Tables[0] and Tables[1].
			if (pageIndex == 1)
			{
				pagebuilder.Append("select top " + pageSize + " " + fields + " from " + tableName);
				pagebuilder.Append(condition + group + having + sort);

			}
			else
			{
				string wherestr;
				if (condition == "") wherestr = " where "; else wherestr = " and ";
				pagebuilder.Append("select top " + pageSize + " " + fields + " from " + tableName);
				pagebuilder.Append(condition + wherestr + keyField + str);
				pagebuilder.Append("(select " + funstr + "(");
				pagebuilder.Append(sIndex + ") from ");
				pagebuilder.Append("(select top " + indexNum + " " + keyField + " from " + tableName);
				pagebuilder.Append(condition + group + having + sort + ") V)");
				pagebuilder.Append(group + having + sort);
			}

			//执行批量操作并获取数据
			sql = pagebuilder.ToString();
			DataSet ds;
			string result = this.ExecDatasetSql(sql, out ds);
			if (result.Equals(SUCESS))
			{
				recordCount = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
				dt = ds.Tables[1];
				pageCount = this.GetPageCount(pageSize, recordCount);
				return SUCESS;
			}
			else
			{
				return result;
			}

		}

		/// <summary>
		/// 分页查询方法（“select top ... where KeyField>max/<min ( select top(*(-1))...”使用聚集索引查询）
		/// </summary>
		/// <param name="pageIndex">当前页码</param>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="tableName">表名</param>
		/// <param name="fields">字段列表</param>
		/// <param name="condition">查询条件</param>
		/// <param name="keyField">唯一描述字段</param>
		/// <param name="sort">升序/降序描述</param>
		/// <param name="recordCount">记录数(out)</param>
		/// <param name="dt">数据表(out)</param>
		/// <returns>操作是否成功</returns>
		public string GetPagingRecordIndex(int pageIndex, int pageSize, string tableName, string fields, string condition, string keyField, string sort, out int recordCount, out DataTable dt)
		{
			int pageCount;
			string sql;
			// No group or having; pageCount and sql are discarded.
			return this.GetPagingRecordIndex(pageIndex, pageSize, tableName, fields, condition, keyField, sort, "", "", out recordCount, out pageCount, out dt, out sql);
		}
		#endregion

		#region 基于结果缓存的分页方法
		/// <summary>
		/// 执行SQL语句，将查询出的结果数据按设置的秒数缓存，并返回指定页的数据，
		///	对于数据源经常更新的情况，不建议使用
		/// </summary>
		/// <param name="pageIndex">当前页码</param>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="sql">sql语句</param>
		/// <param name="param">参数集</param>
		/// <param name="cacheTime">按照设置缓冲查询</param>
		/// <param name="recordCount">记录数(out)</param>
		/// <param name="pageCount">页数(out)</param>
		/// <param name="dt">数据表(out)</param>
		/// <returns>操作是否成功</returns>
		public string GetPagingRecordBySQL(int pageIndex, int pageSize, string sql, SqlParameter[] param, int cacheTime, out int recordCount, out int pageCount, out DataTable dt)
		{
			recordCount = 0;
			pageCount = 0;
			dt = null;
			if (pageIndex <= 0) pageIndex = 1;
			if (pageSize <= 0) return "每页记录数错误！";


			//静态数据结果缓冲方式
			DataSet ds;
			string result;
			//查询出结果缓存关键字
			string cacheKey = sql;
			// The key is the SQL plus each non-null parameter value in order. Names are not
			// included and nulls are skipped, so calls that differ only in which parameter is null
			// can share one entry.
			if (param != null)
			{
				foreach (SqlParameter para in param)
				{
					if (para.Value != null)
					{
						//参数值加入缓存关键字
						cacheKey = cacheKey + "|" + para.Value.ToString();
					}
				}
			}
			// Lower-cased, so values that differ only by case share one entry. The cache is read
			// through HttpContext.Current, which exists only during an ASP.NET request.
			cacheKey = cacheKey.ToLower();

			//获取缓存缓存对象
			Cache osCache = HttpContext.Current.Cache;
			//获取数据缓存数据，缓存命中返回则Object不为空
			object obj = osCache[cacheKey];
			// A cacheTime of 0 skips storing, but an entry saved earlier by another call is still
			// used.
			if (obj != null)
			{
				//数据缓存命中
				ds = (DataSet)obj;
				result = SUCESS;
			}
			else
			{
				//执行操作
				result = this.ExecDatasetSql(sql, param, out ds);
				//将执行的结果按设置的秒数保存至缓存
				if (result.Equals(SUCESS) && cacheTime > 0)
				{
					// Expires cacheTime seconds after storing, with no sliding window. Add keeps
					// an existing entry rather than replacing it, and later hits share this same
					// DataSet.
					osCache.Add(cacheKey, ds, null, DateTime.Now.AddSeconds(cacheTime), TimeSpan.Zero, CacheItemPriority.Normal, null);
				}

			}
			if (result.Equals(SUCESS))
			{
				recordCount = ds.Tables[0].Rows.Count;
				pageCount = this.GetPageCount(pageSize, recordCount);

				// When all rows fit on one page, the cached table itself is returned, so changes
				// to dt are seen by later cache hits.
				if (ds.Tables[0].Rows.Count <= pageSize)
				{
					dt = ds.Tables[0];
				}
				else
				{

					//分页，取出需要页码的表格正确的数据
					int startIndex = (pageIndex - 1) * pageSize;
					// Example: 45 rows, pageSize 20, pageIndex 3 gives rows 40 to 59; end is
					// clamped to 44, leaving 5 rows.
					int endIndex = startIndex + pageSize - 1;
					// A page past the end falls back to the last page: pageIndex 5 gives start 80,
					// which becomes (3 − 1) × 20 = 40.
					if (startIndex >= recordCount - 1)
					{
						startIndex = (pageCount - 1) * pageSize;
					}
					else if (startIndex < 0)
					{
						startIndex = 0;
					}
					if (endIndex > recordCount - 1)
					{
						endIndex = recordCount - 1;
					}

					//克隆表初始格式
					dt = ds.Tables[0].Clone();
					// Rows are copied by value into a clone of the schema, because a DataRow
					// cannot belong to two tables.
					for (int k = startIndex; k <= endIndex; k++)
					{
						DataRow newRow = dt.NewRow();
						object[] arryobj = ds.Tables[0].Rows[k].ItemArray;
						for (int j = 0; j < arryobj.Length; j++)
						{
							newRow[j] = arryobj[j];
						}
						dt.Rows.Add(newRow);
					}
				}

				return SUCESS;
			}
			else
			{
				return result;
			}
		}
		#endregion

		#region 获取记录总页数
		/// <summary>
		/// 获取记录总页数
		/// </summary>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="recordCount">记录总数</param>
		/// <returns>记录总页数int</returns>
		private int GetPageCount(int pageSize, int recordCount)
		{
			int pageCount = 0;
			if (pageSize <= 0) return pageCount;
			// Ceiling division: 45 records at 20 per page is 2 remainder 5, so 3 pages; 0 records
			// gives 0 pages.
			pageCount = recordCount / pageSize;
			if (recordCount % pageSize != 0)
			{
				pageCount++;
			}
			return pageCount;
		}
		#endregion
	}
}
