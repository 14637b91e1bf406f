namespace DralaRex.Utility
{
    /// <summary>
    /// 通信类型
    /// </summary>
    public enum CommTypeEnum
    {
        /// <summary>
        /// 内网
        /// </summary>
        LAN = 0,
        /// <summary>
        /// 外网
        /// </summary>
        WAN
    }
}
