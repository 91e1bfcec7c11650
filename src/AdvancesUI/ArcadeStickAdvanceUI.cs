/*
 * Bridges the arcade stick's device record and the configuration screens. It copies one platform
 * record of ArcadeStickAdvance.Instance.read_info_record_t into the S_KeyMappings, S_Define and
 * S_AdvanceName singletons for display, and copies the edited values back before a write. The
 * platform byte selects record 0 or 1, and any value above 1 is treated as 0. A marker value in
 * the record and section flags decides whether stored data is loaded or replaced with defaults.
 * Change detection and undo compare the working record with the read_info_record_t_undo snapshot
 * taken by the device read, and undo copies from that snapshot before redisplaying.
 */
using System;
using System.Collections.Generic;
using Advance.Advances;
using Advance.Data;
using Advance.Tools;

namespace Advance.AdvancesUI
{
   public class ArcadeStickAdvanceUI : BasicAdvanceUIData
    { 
        //手柄模式
       public enum ArcadeStick_GAMEPAD_MODE : int
       {
           ArcadeStick_GAMEPAD_MODE_Switch = 0x00,
           USB_GAMEPAD_MODE_WINDOWS = 0x01,
       }

       private static ArcadeStickAdvanceUI instance = null;
       private static readonly object padlock = new object();
       private ArcadeStickAdvanceUI() { }
       public static ArcadeStickAdvanceUI Instance
       {
           get
           {
               // Created lazily under a lock, so every caller shares one instance and one set of
               // UI state.
               lock (padlock)
               {
                   if (instance == null)
                   {
                       instance = new ArcadeStickAdvanceUI();
                   }
                   return instance;
               }
           }
       }

       //界面加载前使用
       public override void PrepareRefreshUI()
       {
           // The marker is set before the comparison below. A record whose flag lacks it has not
           // been stamped by writeFlagEnable, so the platform's defaults are loaded instead, and the
           // undo snapshot is taken from them, so nothing shows as changed.
           NEW_ENABLE_MODIFY_FLAG_USB = 0x20191212;
           // Example: platform 2 selects record 0, the same slot as platform 0.
           byte index = ArcadeStickAdvance.Instance.read_info_record_t.platform;
           //大于1不能识别的平台都按PC——PS处理
           if (index > 1) index = 0;
           //刷新界面需要写入记录参数
           UInt32 flag = ArcadeStickAdvance.Instance.read_info_record_t.record[index].flag;
           if (flag == NEW_ENABLE_MODIFY_FLAG_USB)
           {
               //读取设备中的设置到界面所需数据结构
               readInfo_recordData();
           }
           else
           {
               // clearMapping also refreshes S_KeyMappings, but clearMacro only resets the record,
               // so S_Define and the file name label keep their earlier values on this path.
               clearMapping(index);
               clearMacro(index);
               ArcadeStickAdvance.Instance.read_info_record_t_undo = Tools.Tools.DeepCopyByXml(ArcadeStickAdvance.Instance.read_info_record_t);
           }
       }
       //写入记录参数
       public override void PrepareWriteConfig()
       {
           //配置写入才刷新
           //写入t记录参数
           writeFlagEnable();
           //记录更新的数据
           saveCurrentConfig();
       }

       //保存按钮可以单独进行，保存当前ui界面设置，不进入配置状态
       public override void saveConfig()
       {
           // Stamped as for a write, so PrepareRefreshUI and readInfo_recordData load the filled
           // record rather than resetting it.
           PrepareWriteConfig();
       }

       public override void OverlayINI()
       {
           AdvanceConfigure.setAdvanceConfigureININew();
       }

       public override bool isSync()
       {
           return my_isSync();
       }
       public override bool isUndo(BasicAdvanceUIData.UNDOType type)
       {
           return my_isUndo(type);
       }
       public override void setUndo(BasicAdvanceUIData.UNDOType type)
       {
           my_setUndo(type);
       }

       //**************************函数处理*************************
       /// <summary>
       /// 根据参数，获取当前界面上显示的数据
       ///  读取设备中的设置到界面所需数据结构
       /// </summary>
       private void readInfo_recordData()
       {
           // Loads the key map, macros and file name of the selected record into the UI
           // singletons; the file name is copied whatever the section markers say.
           byte index = ArcadeStickAdvance.Instance.read_info_record_t.platform;
           //大于1不能识别的平台都按PC——PS处理
           if (index > 1) index = 0;

           // Each section carries its own marker, so a record that passed the check in
           // PrepareRefreshUI can still have its key map or macros reset to defaults here.
           UInt32 flag = ArcadeStickAdvance.Instance.read_info_record_t.record[index].map_key.flag;
           if (flag == NEW_ENABLE_MODIFY_FLAG_USB)
           {
               UInt32[] keys = ArcadeStickAdvance.Instance.read_info_record_t.record[index].map_key.mode.key;
               //配置界面存储模式
               savekeyMappings(keys);
           }
           else
           {
               clearMapping(index);
           }

           flag = ArcadeStickAdvance.Instance.read_info_record_t.record[index].macro_fun.flag;
           if (flag == NEW_ENABLE_MODIFY_FLAG_USB)
           {
               // A count above 4 leaves S_Define.DefineDatas as it was; otherwise the list is
               // rebuilt from the first total_cnt macro records, so a count of 0 gives an empty
               // list.
               if (ArcadeStickAdvance.Instance.read_info_record_t.record[index].macro_fun.total_cnt > 4) { }
               else
               {//保存宏记录
                   List<S_DefineData> list = new List<S_DefineData>();
                   for (int i = 0; i < ArcadeStickAdvance.Instance.read_info_record_t.record[index].macro_fun.total_cnt; i++)
                   {
                       //转为界面所需定义记录
                       S_DefineData defineData = switchdefineData(ArcadeStickAdvance.Instance.read_info_record_t.record[index].macro_fun.record[i]);
                       list.Add(defineData);
                   }
                   S_Define.DefineDatas = list;
               }
           }
           else
           {
               clearMacro(index);
           }
           //label平台名称
           S_AdvanceName.file_name = ArcadeStickAdvance.Instance.read_info_record_t.record[index].file_name.DeepCopyByXml();

       }
       /// <summary>
       /// 写入t记录参数
       /// 界面所需数据结构写入设备各种NEW_ENABLE_MODIFY_FLAG_USB校验标签
       /// </summary>
       public void writeFlagEnable()
       {
           // Both platforms are stamped, not only the current one, so after a write either record
           // loads as stored data. The marker is whatever NEW_ENABLE_MODIFY_FLAG_USB holds, which
           // PrepareRefreshUI sets.
           ArcadeStickAdvance.Instance.read_info_record_t.record[0].flag = NEW_ENABLE_MODIFY_FLAG_USB;
           ArcadeStickAdvance.Instance.read_info_record_t.record[1].flag = NEW_ENABLE_MODIFY_FLAG_USB;

           ArcadeStickAdvance.Instance.read_info_record_t.record[0].map_key.flag = NEW_ENABLE_MODIFY_FLAG_USB;
           ArcadeStickAdvance.Instance.read_info_record_t.record[0].macro_fun.flag = NEW_ENABLE_MODIFY_FLAG_USB;

           ArcadeStickAdvance.Instance.read_info_record_t.record[1].map_key.flag = NEW_ENABLE_MODIFY_FLAG_USB;
           ArcadeStickAdvance.Instance.read_info_record_t.record[1].macro_fun.flag = NEW_ENABLE_MODIFY_FLAG_USB;
       }
       /// <summary>
       /// 保存当前UI配置到当前平台的表
       /// </summary>
       public void saveCurrentConfig()
       {
           // Only the current platform's record receives the UI state; the other record keeps what
           // it had.
           byte index = ArcadeStickAdvance.Instance.read_info_record_t.platform;
           if (index > 1) index = 0;
           //保存map参数
           ArcadeStickAdvance.Instance.read_info_record_t.record[index].map_key.mode.key = readkey_map(S_KeyMappings.Instance.Keymappings).DeepCopyByXml();
           //保存宏参数
           macro_key_record_t[] macroRecords = Handle_Macros();
           ArcadeStickAdvance.Instance.read_info_record_t.record[index].macro_fun.record = macroRecords.DeepCopyByXml();
           // The count is narrowed to a byte, so for example 256 macro definitions would be stored
           // as 0.
           ArcadeStickAdvance.Instance.read_info_record_t.record[index].macro_fun.total_cnt = (byte)S_Define.DefineDatas.Count;
           //修改平台名称
           ArcadeStickAdvance.Instance.read_info_record_t.record[index].file_name = S_AdvanceName.file_name.DeepCopyByXml();
       }

       /// <summary>
       /// 重置操作
       /// </summary>
       public void clearAllConfig()
       {
           // Resets both platform records; because clearMapping(1) runs last, S_KeyMappings ends
           // up showing record 1's defaults, and S_Define is not changed.
           clearMapping(0);
           clearMapping(1);
           clearMacro(0);
           clearMacro(1);
           ArcadeStickAdvance.Instance.read_info_record_t.record[0].file_name = S_AdvanceName.file_name_Empty.DeepCopyByXml();
           ArcadeStickAdvance.Instance.read_info_record_t.record[1].file_name = S_AdvanceName.file_name_Empty.DeepCopyByXml();
       }
       /// <summary>
       /// 清除按键映射表
       /// </summary>
       private  void clearMapping(byte platform_index)
       {
           // The record is copied out, edited, and assigned back at the end so the array slot
           // holds the new key list.
           ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick user_Custom_Info_Record_T = ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index];
           // The PC and PS4 defaults are the same 18 entries, with KEY_NULL_MAP in the ninth and
           // tenth slots. An index that matches neither keeps its current keys, which are still
           // pushed to the UI.
           if (platform_index == (byte)ArcadeStickAdvance.ArcadeStick_PLATFORM.PC)
           {
               user_Custom_Info_Record_T.map_key.mode.key = new UInt32[] {
               KEY_A_MAP,
               KEY_B_MAP,
               KEY_X_MAP,
               KEY_Y_MAP,
               KEY_L1_MAP,
               KEY_R1_MAP,
               KEY_L2_MAP,
               KEY_R2_MAP,
               KEY_NULL_MAP,
               KEY_NULL_MAP,
               KEY_SELECT_MAP,
               KEY_START_MAP,
               KEY_MENU_MAP,
               KEY_HOME_MAP,
               DIR_UP_MAP,
               DIR_DOWN_MAP,
               DIR_LEFT_MAP,
               DIR_RIGHT_MAP};
           }
           if (platform_index == (byte)ArcadeStickAdvance.ArcadeStick_PLATFORM.PS4)
           {
               user_Custom_Info_Record_T.map_key.mode.key = new UInt32[] {
               KEY_A_MAP,
               KEY_B_MAP,
               KEY_X_MAP,
               KEY_Y_MAP,
               KEY_L1_MAP,
               KEY_R1_MAP,
               KEY_L2_MAP,
               KEY_R2_MAP,
               KEY_NULL_MAP,
               KEY_NULL_MAP,
               KEY_SELECT_MAP,
               KEY_START_MAP,
               KEY_MENU_MAP,
               KEY_HOME_MAP,
               DIR_UP_MAP,
               DIR_DOWN_MAP,
               DIR_LEFT_MAP,
               DIR_RIGHT_MAP};
           }
           ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index] = user_Custom_Info_Record_T;

           UInt32[] keys = ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index].map_key.mode.key;
           //配置界面存储模式
           savekeyMappings(keys);
       }
        //配置界面存储模式
       private void savekeyMappings(UInt32[] keys)
       {
           ////页面类型储存
           List<S_KeyMapping> list = swtichData(keys);

           // Mappings shown this way always use the single-mode layout.
           S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.OnlyOneMode;
           S_KeyMappings.Instance.Keymappings = list.DeepCopyByXml();
       }
       /// <summary>
       /// 清除宏参数
       /// </summary>
       private void clearMacro(byte platform_index)
       {
           // Resets only the macro section of the working record; the UI list is not touched.
           ArcadeStickAdvance.macro_fun_record_t_ArcadeStick macro_Fun_Record_T = ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index].macro_fun;
           gaBackDefaulMacro_ArcadeStick(ref macro_Fun_Record_T);
           ArcadeStickAdvance.Instance.read_info_record_t.record[platform_index].macro_fun = macro_Fun_Record_T;
       }

        /// <summary>
        /// 对比那种平台的
        /// UI数据和设备中是否不一致
        /// </summary>
        /// <returns></returns>
       private bool my_isSync()
       {
           // Returns true at the first difference between the working record and the snapshot, so
           // true means out of sync.
           byte index = ArcadeStickAdvance.Instance.read_info_record_t.platform;
           //大于1不能识别的平台都按PC——PS处理
           if (index > 1) index = 0;
           ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick user_Custom_Info_Record_A = ArcadeStickAdvance.Instance.read_info_record_t.record[index];
           ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick user_Custom_Info_Record_B = ArcadeStickAdvance.Instance.read_info_record_t_undo.record[index];
           //比较键值
           for (int i = 0; i < 18; i++)
           {
               // Exactly 18 keys are compared, the length of the default key lists.
               if (user_Custom_Info_Record_A.map_key.mode.key[i] != user_Custom_Info_Record_B.map_key.mode.key[i])
               {
                   return true;
               }
           }
           //比较宏
           if (user_Custom_Info_Record_A.macro_fun.total_cnt != user_Custom_Info_Record_B.macro_fun.total_cnt)
           {
               return true;
           }
           // The macro count is compared first. The loop then walks the working record's array
           // length and reads the snapshot at the same positions.
           for (int i = 0; i < user_Custom_Info_Record_A.macro_fun.record.Length; i++)
           {
               macro_key_record_t record1 = user_Custom_Info_Record_A.macro_fun.record[i];
               macro_key_record_t record2 = user_Custom_Info_Record_B.macro_fun.record[i];
               if (record1.max_index != record2.max_index) {
                   return true; 
               }
               if (record1.key_map != record2.key_map) { 
                   return true; 
               }
               if (record1.key_index.Length != record2.key_index.Length)
               { 
                   return true; 
               }
               for (int j = 0; j < record1.key_index.Length; j++)
               {
                   if (record1.key_index[j] != record2.key_index[j]) {
                       return true; 
                   }
                   // An interval is compared only where the snapshot holds a nonzero value; where
                   // the snapshot has 0, any edited interval counts as unchanged.
                   if (record2.interval_time_index[j] != 0)
                   {
                       if (record1.interval_time_index[j] != record2.interval_time_index[j])
                       {
                           return true;
                       }
                   }
               }
           }
           //比较文件名
           for (int i = 0; i < 32; i++){
               // The file name is compared over 32 bytes; my_isUndo leaves it out.
               if (user_Custom_Info_Record_A.file_name[i] != user_Custom_Info_Record_B.file_name[i]){
                   return true;
               }
           }
           return false;
       }

       /// <summary>
       /// UI数据 和设备是否不为DP数据结构值  用于启动配置按钮使用
       /// </summary>
       /// <returns></returns>
       public bool my_isdefine()
       {
           // Returns true when the current record's keys differ from the default list or it holds
           // any macro.
           byte index = ArcadeStickAdvance.Instance.read_info_record_t.platform;
           //大于1不能识别的平台都按PC——PS处理
           if (index > 1) index = 0;
           ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick user_Custom_Info_Record_A = ArcadeStickAdvance.Instance.read_info_record_t.record[index];

           // This list, with KEY_L3_MAP and KEY_R3_MAP, applies only when the index matches
           // neither PC nor PS4; otherwise it is replaced by the same defaults that clearMapping
           // writes.
           UInt32[] keys = new UInt32[]{
               KEY_A_MAP,
               KEY_B_MAP,
               KEY_X_MAP,
               KEY_Y_MAP,
               KEY_L1_MAP,
               KEY_R1_MAP,
               KEY_L2_MAP,
               KEY_R2_MAP,
               KEY_L3_MAP,
               KEY_R3_MAP,
               KEY_SELECT_MAP,
               KEY_START_MAP,
               KEY_MENU_MAP,
               KEY_HOME_MAP,
               DIR_UP_MAP,
               DIR_DOWN_MAP,
               DIR_LEFT_MAP,
               DIR_RIGHT_MAP};
           if (index == (byte)ArcadeStickAdvance.ArcadeStick_PLATFORM.PC)
           {
               keys = new UInt32[] {
               KEY_A_MAP,
               KEY_B_MAP,
               KEY_X_MAP,
               KEY_Y_MAP,
               KEY_L1_MAP,
               KEY_R1_MAP,
               KEY_L2_MAP,
               KEY_R2_MAP,
               KEY_NULL_MAP,
               KEY_NULL_MAP,
               KEY_SELECT_MAP,
               KEY_START_MAP,
               KEY_MENU_MAP,
               KEY_HOME_MAP,
               DIR_UP_MAP,
               DIR_DOWN_MAP,
               DIR_LEFT_MAP,
               DIR_RIGHT_MAP};
           }
           if (index == (byte)ArcadeStickAdvance.ArcadeStick_PLATFORM.PS4)
           {
               keys = new UInt32[] {
               KEY_A_MAP,
               KEY_B_MAP,
               KEY_X_MAP,
               KEY_Y_MAP,
               KEY_L1_MAP,
               KEY_R1_MAP,
               KEY_L2_MAP,
               KEY_R2_MAP,
               KEY_NULL_MAP,
               KEY_NULL_MAP,
               KEY_SELECT_MAP,
               KEY_START_MAP,
               KEY_MENU_MAP,
               KEY_HOME_MAP,
               DIR_UP_MAP,
               DIR_DOWN_MAP,
               DIR_LEFT_MAP,
               DIR_RIGHT_MAP};
           }
           //比较键
           for (int i = 0; i < keys.Length; i++)
           {
               if (user_Custom_Info_Record_A.map_key.mode.key[i] != keys[i]){
                   return true;
               }
           }

           // Macros are judged by count alone; macro contents and the file name are not checked.
           if (user_Custom_Info_Record_A.macro_fun.total_cnt != 0)
           {
               return true;
           }
           return false;
       }


       /// <summary>
       /// return true 为可操作状态
       /// </summary>
       /// <returns></returns>
       public static bool isWindows()
       {
           bool retu = false;
           // Returns true only when the raw platform byte equals the PS4 value; this byte is read
           // without the clamp to 0 or 1.
           if (ArcadeStickAdvance.Instance.read_info_record_t.platform == (int)ArcadeStickAdvance.ArcadeStick_PLATFORM.PS4) 
           {
               return true;
           }
           return retu;
       }

       /// <summary>
       /// 比较UI数据和设备是否不一致（不包含文件名）
       /// </summary>
       public bool my_isUndo(BasicAdvanceUIData.UNDOType type)

       {
           // Unlike my_isSync, only the section chosen by type is compared, and neither the macro
           // count nor the file name is checked; any other type returns false.
           byte index = ArcadeStickAdvance.Instance.read_info_record_t.platform;
           //大于1不能识别的平台都按PC——PS处理
           if (index > 1) index = 0;
           ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick user_Custom_Info_Record_A = ArcadeStickAdvance.Instance.read_info_record_t.record[index];
           ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick user_Custom_Info_Record_B = ArcadeStickAdvance.Instance.read_info_record_t_undo.record[index];

           //比较键值
           if (type == BasicAdvanceUIData.UNDOType.UNDOTypeMappings)
           {
               if (type == BasicAdvanceUIData.UNDOType.UNDOTypeMappings)
               {
                   for (int i = 0; i < 18; i++)
                   {
                       if (user_Custom_Info_Record_A.map_key.mode.key[i] != user_Custom_Info_Record_B.map_key.mode.key[i])
                       {
                           return true;
                       }
                   }
               }
           }
           //比较宏
           if (type == BasicAdvanceUIData.UNDOType.UNDOTypeDefine)
           {
               // Macro records are compared by the same rules as in my_isSync, including skipping
               // intervals where the snapshot holds 0.
               ArcadeStickAdvance.macro_fun_record_t_ArcadeStick macro1 = user_Custom_Info_Record_A.macro_fun;
               ArcadeStickAdvance.macro_fun_record_t_ArcadeStick macro2 = user_Custom_Info_Record_B.macro_fun;

               for (int i = 0; i < macro1.record.Length; i++)
               {
                   macro_key_record_t record1 = macro1.record[i];
                   macro_key_record_t record2 = macro2.record[i];
                   if (record1.max_index != record2.max_index) {
                       return true; 
                   }
                   if (record1.key_map != record2.key_map) { 
                       return true; 
                   }
                   if (record1.key_index.Length != record2.key_index.Length)
                   { 
                       return true;
                   }
                   for (int j = 0; j < record1.key_index.Length; j++)
                   {
                       if (record1.key_index[j] != record2.key_index[j]) {
                           return true; 
                       }
                       if (record2.interval_time_index[j] != 0)
                       {
                           if (record1.interval_time_index[j] != record2.interval_time_index[j])
                           {
                               return true;
                           }
                       }
                   }
               }
           }
           return false;
       }

        /// <summary>
        /// 放弃更改会撤销更改
        /// </summary>
       public void my_setUndo(BasicAdvanceUIData.UNDOType type)
       {
           // Restores one section from the snapshot and leaves the other section and the file name
           // as edited.
           byte index = ArcadeStickAdvance.Instance.read_info_record_t.platform;
           //大于1不能识别的平台都按PC——PS处理
           if (index > 1) index = 0;
           ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick user_Custom_Info_Record_A = ArcadeStickAdvance.Instance.read_info_record_t.record[index];
           ArcadeStickAdvance.user_custom_info_record_t_ArcadeStick user_Custom_Info_Record_B = ArcadeStickAdvance.Instance.read_info_record_t_undo.record[index];
           //恢复键值
           if (type == BasicAdvanceUIData.UNDOType.UNDOTypeMappings)
           {
               // The deep copy keeps the snapshot separate, so later edits cannot change it and
               // undo can run again.
               user_Custom_Info_Record_A.map_key.mode.key = user_Custom_Info_Record_B.map_key.mode.key.DeepCopyByXml();
           }
           //恢复宏
           if (type == BasicAdvanceUIData.UNDOType.UNDOTypeDefine)
           {
               user_Custom_Info_Record_A.macro_fun = user_Custom_Info_Record_B.macro_fun.DeepCopyByXml();
           }

           //撤销后刷新读取界面
           ArcadeStickAdvance.Instance.read_info_record_t.record[index] = user_Custom_Info_Record_A;
           // The restored record is written back first because readInfo_recordData reads from
           // read_info_record_t. That call then rebuilds the UI from the section markers and
           // copies the file name.
           readInfo_recordData();
       }
   }
}
