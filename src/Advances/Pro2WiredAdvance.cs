namespace Advance.Advances
{
    /// <summary>
    /// Singleton for the wired Pro2. Its record has the Pro2 layout, and its CRC is
    /// Pro2Advance.ANSI_CRC_16_Pro2.
    /// </summary>
    public class Pro2WiredAdvance
    {
        #region 单例模式
        private static Pro2WiredAdvance instance = null;
        private static readonly object padlock = new object();

        private Pro2WiredAdvance() { }

        public static Pro2WiredAdvance Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Pro2WiredAdvance();
                    }
                    return instance;
                }
            }
        }
        #endregion

        public Pro2Advance.custom_config_record_t read_info_record_t;//读写数据结构体
        public Pro2Advance.custom_config_record_t read_info_record_t_undo;//读写数据结构体
    }
}
