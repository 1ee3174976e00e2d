namespace LorviRo
{
	/// <summary>
	/// 和网元相关联的数据库帮助类
	/// </summary>
	public class DBHelper
	{
		public DBHelper()
		{
		}

		/// <summary>
		/// 使用记录字段的对象值，返回各种不同类型字段的标准类型返回。
		/// </summary>
		/// <param name="objValue"></param>
		/// <returns></returns>
		public static string GetStringOfInt(object objValue)
		{
			if ( objValue == null )
				return "null";
			// 为数据库空值
			if ( objValue as System.DBNull != null )
				return "null";

			// Returns the literal "null", unquoted, so it can be spliced straight into SQL;
			// non-integer input makes Convert.ToInt32 throw rather than being quoted.
			return System.Convert.ToInt32(objValue).ToString();
		}

		/// <summary>
		/// 使用记录字段的对象值，返回各种不同类型字段的标准类型返回。
		/// </summary>
		/// <param name="objValue"></param>
		/// <returns></returns>
		public static string GetStringOfNumber(object objValue)
		{
			// 为空转为数据库对应的Null
            if (objValue == null || objValue as System.DBNull != null)
                return "null";
			// ToString uses the invariant culture, so the decimal separator is always a dot
			// (1.5 gives "1.5") and the SQL value stays whole.
			return System.Convert.ToDouble(objValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 使用记录字段的对象值，返回各种不同类型字段的标准类型返回。
		/// </summary>
		/// <param name="objValue"></param>
		/// <returns></returns>
		public static string GetStringOfDateTime(object objValue)
		{
			//  判断是否为空记录类型
            if (objValue == null || objValue as System.DBNull != null)
                return "null";

            if (ObvarelCommonSupport.ClsDBAccess.DefaultDbType == ObvarelCommonSupport.DBType.ORACLE)
            {
                // Oracle needs an explicit to_date; the .NET format and the Oracle mask must
                // describe the same 24-hour layout.
                return "to_date('" + System.Convert.ToDateTime(objValue).ToString("yyyy-MM-dd HH:mm:ss") + "', 'YYYY-MM-DD hh24:mi:ss')";
            }
            else
            {
                // Other databases take the plain quoted text, e.g. '2020-01-02 13:05:00'.
                return "'" + System.Convert.ToDateTime(objValue).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }
		}

		/// <summary>
		/// 使用记录字段的对象值，返回各种不同类型字段的标准类型返回。
		/// </summary>
		/// <param name="objValue"></param>
		/// <returns></returns>
		public static string GetStringOfBool(object objValue)
		{
			// 如果为空，标记为NULL
			if ( objValue == null )
				return "null";
			if ( objValue as System.DBNull != null )
				return "null";          
			// Booleans become 1 or 0; true gives "1".
			return System.Convert.ToByte(objValue).ToString();
		}
		/// <summary>
		/// 使用记录字段的对象值，返回各种不同类型字段的标准类型返回。
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>

		public static string GetStringOfString(object o)
		{
			//转换前置为空判断
			if( o==null )
				return  "null";
			if( o as System.DBNull !=null )
				return "null";

			//转换为字符串
			string s =o.ToString();

			//替换非法字符,字段的值存在单引号时,在其前面加一个单引号
			s = s.Replace( "'","''" );

			//加入SQL语句的关键字定界符
			s=  "'"+s +"'";
			// Doubling quotes keeps the value inside one literal, e.g. O'Brien becomes 'O''Brien'.
			return s;
		}
	}
}
