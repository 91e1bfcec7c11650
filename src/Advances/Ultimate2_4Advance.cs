using System;
using System.Runtime.InteropServices;

namespace Advance.Advances
{
    /// <summary>
    /// Singleton holding the three-slot configuration of this device and its undo snapshot.
    /// </summary>
    public class Ultimate2_4Advance
    {
        #region 单例模式
        private static Ultimate2_4Advance instance = null;
        private static readonly object padlock = new object();

        private Ultimate2_4Advance() { }

        public static Ultimate2_4Advance Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Ultimate2_4Advance();
                    }
                    return instance;
                }
            }
        }
        #endregion

        /// <summary>
        /// The 2.4G record has the Pro2 layout.
        /// </summary>
        public Pro2Advance.custom_config_record_t read_info_record_t;//读写数据结构体
        public Pro2Advance.custom_config_record_t read_info_record_t_undo;//读写数据结构体

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        public static extern UInt16 ANSI_CRC_16_Ultimate2_4(Pro2Advance.custom_config_record_t info_record_t);
    }
}
