namespace LorviRo
{
    /// <summary>
    /// 公共对象：删除服务器时承载事务的数据库代理
    /// </summary>
    public static class Pub
    {
        public static ObvarelCommonSupport.IDBAgent _DBAgent = ObvarelCommonSupport.ClsDBAccess.CreateDBAgent();
    }

    /// <summary>
    /// 诊断日志
    /// </summary>
    public static class AddUser
    {
        public static void AddLogInfo(string line)
        {
            System.Console.WriteLine(line);
        }
    }
}
