namespace DralaRex.Utility
{
    /// <summary>
    /// 数据表接口
    /// </summary>
    public interface IDataTable
    {
        /// <summary>
        /// 表名
        /// </summary>
        string TableName { get; }
        /// <summary>
        /// 秤类型
        /// </summary>
        string ScaleType { get; }
        /// <summary>
        /// 插入数据，返回带有表格提示信息的Display对话显示内容
        /// </summary>
        /// <param name="recvData">数据</param>
        /// <param name="sequenceNumber">流水号</param>
        /// <param name="display">表格提示信息</param>
        /// <returns></returns>
        bool InsertData(IStruct recvData, string sequenceNumber, ref string display);
    }
}
