namespace tool
{
    /// <summary>
    /// 加密类
    /// </summary>
    public class encryption
    {
    }
}
