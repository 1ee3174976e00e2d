namespace LorviRo.TopoCollectTask
{
	/// <summary>
	/// 启动最近时间计时器
	/// </summary>
	public interface IGetStartTime
	{
		/// <summary>
		/// 设置启动时间
		/// </summary>
		/// <param name="strValue"></param>
		void SetStartTime(string strValue);

		/// <summary>
		/// 获取启动时间
		/// </summary>
		/// <returns></returns>
		string GetStartTime();
	}
}
