/*
 * Holds one topology auto-discovery task log record as plain string properties. Each property is
 * backed by its own field with no checks, so even the new, updated and deleted device counts are
 * stored and returned as text.
 */
namespace LorviRo.TopoCollectTask
{
	/// <summary>
	/// 拓扑自动发现任务记录数据的处理
	/// </summary>
	public class TopoCollectorTaskLogInfo
	{
		private string strSquence;
		private string strTaskName;
		private string strOperater;
		private string strStartTime;
		private string strEndTime;
		/// <summary>
		/// The three device counts are kept as strings; nothing here parses or validates them.
		/// </summary>
		private string newDeviceAcount;
		private string updataDeviceAcount;
		private string delDeviceAcount;
		/// <summary>
		/// Each property reads and writes its field directly, so null and empty values pass through
		/// unchanged.
		/// </summary>
		public string Sequence
		{
			get
			{
				return strSquence;
			}
			set
			{
				strSquence = value;
			}
		}
		public string TaskName
		{
			get
			{
				return strTaskName;
			}
			set
			{
				strTaskName = value;
			}
		}
		public string Operator
		{
			get
			{
				return strOperater;
			}
			set
			{
				strOperater = value;
			}
		}
		public string StartTime
		{
			get
			{
				return strStartTime;
			}
			set
			{
				strStartTime = value;
			}
		}
		public string EndTime
		{
			get
			{
				return strEndTime;
			}
			set
			{
				strEndTime = value;
			}
		}
		public string NewAcount
		{
			get
			{
				return newDeviceAcount;
			}
			set
			{
				newDeviceAcount = value;
			}
		}
		public string UpdataAcount
		{
			get
			{
				return updataDeviceAcount;
			}
			set
			{
				updataDeviceAcount = value;
			}
		}
		public string DelAcount
		{
			get
			{
				return delDeviceAcount;
			}
			set
			{
				delDeviceAcount = value;
			}
		}
	}
}
