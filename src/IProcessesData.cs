namespace DralaRex.Utility
{
    /// <summary>
    /// 处理数据接口
    /// </summary>
    public interface IProcessesData
    {
        /// <summary>
        /// Passing scaleInfo by ref lets processing update the caller's value. Both outputs are set
        /// even when false is returned.
        /// </summary>
        bool ProcessesData(byte[] data, ref ScaleInfo scaleInfo, out IStruct dataStruct, out byte[] outdata);
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="dataStruct">处理后数据类</param>
        /// <param name="dataLength">需要发送数据的长度</param>
        /// <param name="outdata">发送数据</param>
        /// <returns></returns>
        bool SendData(IStruct dataStruct, int dataLength, out byte[] outdata);
    }
}
