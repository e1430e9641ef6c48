/*
 * Holds seven values behind plain get/set properties. It has no [Serializable] attribute, unlike
 * the entities beside it, so BinaryFormatter rejects it.
 */
using System;

namespace Model
{
	/// <summary>
	/// BalanceCyc:实体类
	/// </summary>
	public class BalanceCyc
	{
		#region Model
		private string _bc_id;
		private DateTime _bc_adddate;
		private string _bc_creator;
		/// <summary>
		/// The BYZD fields differ in type: BYZD1 is a DateTime starting at DateTime.MinValue, BYZD2
		/// a string and BYZD3 and BYZD4 ints starting at 0, so each needs its own conversion when
		/// mapped.
		/// </summary>
		private DateTime _byzd1;
		private string _byzd2;
		private int _byzd3;
		private int _byzd4;

		public string BC_ID
		{
			set{ _bc_id=value;}
			get{return _bc_id;}
		}

		public DateTime BC_AddDate
		{
			set{ _bc_adddate=value;}
			get{return _bc_adddate;}
		}

		public string BC_Creator
		{
			set{ _bc_creator=value;}
			get{return _bc_creator;}
		}

		public DateTime BYZD1
		{
			set{ _byzd1=value;}
			get{return _byzd1;}
		}

		public string BYZD2
		{
			set{ _byzd2=value;}
			get{return _byzd2;}
		}

		public int BYZD3
		{
			set{ _byzd3=value;}
			get{return _byzd3;}
		}

		public int BYZD4
		{
			set{ _byzd4=value;}
			get{return _byzd4;}
		}
		#endregion Model

	}
}
