/*
 * Links a system function code to an operation code as two plain strings, both null until set. The
 * class keeps no rule on which pairs are valid.
 */
namespace Model
{
	/// <summary>
	/// FUNCTION_OPERATION:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class FUNCTION_OPERATION
	{
        public FUNCTION_OPERATION()
		{}
		#region Model
		private string _fo_funccode;
		private string _fo_opcode;
		/// <summary>
		/// 系统功能代码
		/// </summary>
		public string FO_FUNCCODE
		{
			set{ _fo_funccode=value;}
			get{return _fo_funccode;}
		}
		/// <summary>
		/// 操作编码
		/// </summary>
		public string FO_OPCODE
		{
			set{ _fo_opcode=value;}
			get{return _fo_opcode;}
		}
		#endregion Model

	}
}
