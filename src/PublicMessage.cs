namespace DORTATEC
{
    /// <summary>
    /// 主程序的公共信息
    /// </summary>
    public class PublicMessage
    {
        /// <summary>
        /// 主窗体的状态：0时视点为100 x 100，否则为100 x 50
        /// </summary>
        public static int g_stiMainFormState = 0;
    }
}
