/*
 * Describes one firmware entry as a plain set of public get/set properties with no logic or checks
 * of its own; FirmwareMessage carries a list of these objects.
 */
using System;

namespace Advance.Data
{
    public class Firmware
    {
        /// <summary>
        /// 日期
        /// </summary>
        public String date
        {
            get;
            set;
        }
        /// <summary>
        /// 文件名
        /// </summary>
        public String fileName
        {
            get;
            set;
        }

        /// <summary>
        /// 文件大小
        /// </summary>
        public int fileSize
        {
            // An int, so a size above int.MaxValue bytes cannot be held.
            get;
            set;
        }
        /// <summary>
        /// 文件地址
        /// </summary>
        public String fileURL
        {
            get;
            set;
        }
        /// <summary>
        /// 英语
        /// </summary>
        public String readme_en
        {
            get;
            set;
        }

        /// <summary>
        /// 版本id
        /// </summary>
        public int id
        {
            get;
            set;
        }

        /// <summary>
        /// 版本信息
        /// </summary>
        public String readme
        {
            get;
            set;
        }

        /// <summary>
        /// 类型
        /// </summary>
        public int type
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as text; nothing in this class checks its format or compares it with a file.
        /// </summary>
        public String md5
        {
            get;
            set;
        }
        /// <summary>
        /// 版本
        /// </summary>
        public float version
        {
            get;
            set;
        }

        /// <summary>
        /// A string, not a flag; this class gives its value no meaning.
        /// </summary>
        public string beta
        {
            get;
            set;
        }

    }
}
