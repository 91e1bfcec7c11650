/*
 * Groups a state code, an error text and a list of Firmware entries as plain settable properties;
 * list stays null until it is assigned, so readers must allow for that.
 */
using System;
using System.Collections.Generic;

namespace Advance.Data
{
    public class FirmwareMessage
    {

        /// <summary>
        /// 消息状态
        /// </summary>
        public int msgState
        {
            get;

            set;

        }
        /// <summary>
        /// 错误信息
        /// </summary>
        public String error
        {
            get;

            set;

        }
        /// <summary>
        /// 返回的固件信息列表
        /// </summary>
        public List<Firmware> list
        {
            get;

            set;

        }
    }
}
