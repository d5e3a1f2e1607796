namespace ORM
{
    /// <summary>
    /// 数据库，连接字符串和 providerName 取自配置 connectionStrings 的同名项（商城库为 Mall）
    /// </summary>
    public class DBDatabase : PetaPoco.Database
    {
        public DBDatabase(string connectionStringName = "Mall") : base(connectionStringName)
        {
        }
    }
}
