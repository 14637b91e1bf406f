/*
 * Declares the contract for a database connection wrapper. Connection settings and state are
 * properties, the DbConnection is exposed read-only, and opening and closing report success as a
 * boolean. It also supplies per-table data adapters and a check for a repeated field value.
 */
using System.Data;
using System.Data.Common;

namespace DralaRex.Utility
{
    /// <summary>
    /// 数据库连接接口
    /// </summary>
    public interface IDBConnection
    {
        string UserName { get; set; }
        string DataSource { get; set; }
        string Database { get; set; }
        string ProviderName { get; set; }
        string Password { get; set; }
        /// <summary>
        /// Unlike IDatabase.State, this State has a setter, so callers may assign it.
        /// </summary>
        ConnectionState State { get; set; }
        /// <summary>
        /// 获取连接对象
        /// </summary>
        DbConnection Connection { get; }
        /// <summary>
        /// 打开连接
        /// </summary>
        /// <returns>表示成功或失败</returns>
        bool ConnectionOpen();
        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <returns>表示成功或失败</returns>
        bool ConnectionClose();
        DbDataAdapter GetDbDataAdapter(string tableName);
        DbDataAdapter GetDbDataAdapter_Fill(string tableName);
        bool RepeatCheck(string tableName, string fieldName, object fieldValue);
    }
}
