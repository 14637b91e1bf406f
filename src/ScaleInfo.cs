namespace DralaRex.Utility
{
    /// <summary>
    /// 秤信息
    /// </summary>
    public struct ScaleInfo
    {
        /// <summary>
        /// 秤类型
        /// </summary>
        public string ScaleType { get; set; }
    }
}
