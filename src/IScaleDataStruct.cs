namespace DralaRex.Utility
{
    /// <summary>
    /// 秤数据结构接口
    /// </summary>
    public interface IScaleDataStruct : IStruct
    {
    }
}
