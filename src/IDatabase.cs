using System.Data;

namespace DralaRex.Utility
{
    /// <summary>
    /// Database接口
    /// </summary>
    public interface IDatabase
    {
        /// <summary>
        /// State is read-only here, unlike in IDBConnection, so callers can check it but not change
        /// it.
        /// </summary>
        ConnectionState State { get; }
        /// <summary>
        /// 数据插入
        /// </summary>
        /// <param name="recvData">数据</param>
        /// <param name="sequenceNumber">流水号</param>
        /// <param name="scaleType">秤类型</param>
        /// <returns></returns>
        bool InsertData(IStruct recvData, string sequenceNumber, string scaleType, ref string display);
    }
}
