namespace DralaRex.Utility
{
    /// <summary>
    /// 处理后数据接口
    /// </summary>
    public interface IStruct
    {
    }
}
