 

/*
 * Returns every user-visible label and message in one of two languages, Simplified Chinese or
 * English, chosen by one shared static flag. start calls Tools.IsChineseSimple once and stores the
 * result in isChinese. When that result is Chinese, start also renames the default profile in
 * S_AdvanceName. Each getter then reads the flag at the moment it is called and returns the
 * matching literal. Because isChinese starts as true, any getter called before start returns
 * Chinese text, so start has to run first at launch. getSyncToController also reads the current
 * HID product id, and getMapped and getL2R2Mapped build their result around text the caller passes
 * in.
 */
namespace Advance.Strings
{
    public static class S_Strings
    {
        /// <summary>
        /// Shared language switch read by every getter on each call. It is public and writable, so
        /// setting it later only changes strings fetched after that point; text already placed in
        /// the UI keeps its old language. It is true until start overwrites it.
        /// </summary>
        public static bool isChinese = true;

        /// <summary>
        /// Runs the language check once and records it. When the check is not Chinese, the default
        /// profile names in S_AdvanceName are left as they are, so their English values come from
        /// wherever those fields are initialised. Getters called before this method see the default
        /// true and return Chinese.
        /// </summary>
        public static void start() {
            isChinese = Advance.Tools.Tools.IsChineseSimple();
            if (isChinese)
            {
                // Both names are set together and share the same base text, one with the .ini
                // extension and one without. If you change one, change the other the same way so
                // that the two forms still match.
                Advance.Data.S_AdvanceName.S_AdvanceDefaultName = "默认配置.ini";
                Advance.Data.S_AdvanceName.S_AdvanceDefaultNameNOINI = "默认配置";
            }
        }
        /// <summary>
        /// Every getter in this class follows the same pattern. The initializer is always
        /// overwritten because both branches assign, so the result comes from the if branch when
        /// isChinese is true and from the else branch otherwise. To change the English text, edit
        /// the else literal; the initializer has no effect on the result.
        /// </summary>
        public static string getLeftStick() {
            var s = "Left Stick";
            if (isChinese)
            {
                s = "左摇杆";
            }
            else { s= "Left Stick"; }
            return s;
        }
        public static string getRightStick() {
            var s = "Right Stick";
            if (isChinese)
            {
                s = "右摇杆";
            }
            else { s= "Right Stick"; }
            return s;
        }
        public static string getActiveArea() {
            var s = "Active area";
            if (isChinese)
            {
                s = "有效范围";
            }
            else { s= "Active area"; }
            return s;
        }
        public static string getInActiveArea() {
            var s = "Inactive area";
            if (isChinese)
            {
                s = "无效范围";
            }
            else { s= "Inactive area"; }
            return s;
        }
        /// <summary>
        /// Returns a note that the setting applies only in X-input mode. It depends only on the
        /// flag; it does not check which mode the device is in.
        /// </summary>
        public static string getInXinputActiveArea() {
            var s = "Applicable on X-input";
            if (isChinese)
            {
                s = "仅在 X-input 模式有效";
            }
            else { s= "Applicable on X-input"; }
            return s;
        }
        public static string getInvertX() {
            var s = "Invert X";
            if (isChinese)
            {
                s = "反转 X 轴";
            }
            else { s= "Invert X"; }
            return s;
        }
        public static string getInvertY() {
            var s = "Invert Y";
            if (isChinese)
            {
                s = "反转 Y 轴";
            }
            else { s= "Invert Y"; }
            return s;
        }
        public static string getSwapSticks() {
            var s = "Swap Sticks";
            if (isChinese)
            {
                s = "交换摇杆";
            }
            else { s= "Swap Sticks"; }
            return s;
        }
        public static string getSwapDpad() {
            var s = "Swap D-pad and Left Stick";
            if (isChinese)
            {
                s = "D-pad 与左摇杆交换";
            }
            else { s= "Swap D-pad and Left Stick"; }
            return s;
        }
        /// <summary>
        /// Returns only a prefix with no device name. Whatever is shown after it has to be joined
        /// on by the caller.
        /// </summary>
        public static string getConnectionToGamepad() {
            var s = "Connected to";
            if (isChinese)
            {
                s = "当前连接";
            }
            else { s="Connected to"; }
            return s;
        }
        public static string getLeftTrigger() {
            var s = "Left Trigger";
            if (isChinese)
            {
                s = "左扳机键";
            }
            else { s = "Left Trigger"; }
            return s;
        }

        public static string getRightTrigger()
        {
            var s = "Right Trigger";
            if (isChinese)
            {
                s = "右扳机键";
            }
            else { s = "Right Trigger"; }
            return s;
        }

        public static string getSwapTriggers()
        {
            var s = "Swap Triggers";
            if (isChinese)
            {
                s = "交换扳机键";
            }
            else { s = "Swap Triggers"; }
            return s;

        }

        /// <summary>
        /// Appends a fixed suffix to mapping. For example, mapping "L2" gives "L2 has mapped to a
        /// digital button" in English. A null mapping joins as empty, so the result then starts
        /// with a space. The Chinese suffix is the same as in getL2R2Mapped, so only the English
        /// text separates singular from plural.
        /// </summary>
        public static string getMapped(string mapping) {
            string s = mapping + " has mapped to a digital button";
            
            if (isChinese)
            {
                s = mapping + " 映射非模拟量";
            }
            else { s= mapping + " has mapped to a digital button"; }
            return s;
        }

        /// <summary>
        /// Plural form of getMapped. For example, "L2 R2" gives "L2 R2 have mapped to digital
        /// buttons." in English, with a full stop that getMapped does not add. A null argument
        /// behaves the same as in getMapped.
        /// </summary>
        public static string getL2R2Mapped(string mapping) {
            string s = mapping + " have mapped to digital buttons.";
            if (isChinese)
            {
                s = mapping + " 映射非模拟量";
            }
            else { s = mapping + " have mapped to digital buttons."; }
            return s;
        }

        /// <summary>
        /// The English results carry a trailing space ("Left ", "Right ") while the Chinese ones do
        /// not. Any text joined right after them therefore gets a separating space only in English.
        /// </summary>
        public static string getShakeLeft() {
            string s = "Left";
            if (isChinese)
            {
                s = "左马达";
            }
            else { s= "Left "; }
            return s;
        }
        public static string getShake() {
            string s = "Left";
            if (isChinese)
            {
                s = "马达";
            }
            else { s="Left "; }
            return s;
        }
        public static string getShakeRight()
        {
            string s = "Right";
            if (isChinese)
            {
                s = "右马达";
            }
            else { s = "Right "; }
            return s;
        }

        public static string getLoadedfiledoesnotmatchusage()
        {
            string s = "Loadedfiledoesnotmatchusage";
            if (isChinese)
            {
                s = "加载的文件不符合使用！";
            }
            else { s = "Loadedfiledoesnotmatchusage"; }
            return s;
        }
        /// <summary>
        /// The next four getters return labels for the create and load profile screens. Each is a
        /// fixed literal with no runtime input.
        /// </summary>
        public static string getCreateProfile()
        {
            string s = "Create Profile";
            if (isChinese)
            {
                s = "创建配置";
            }
            else { s = "Create Profile"; }
            return s;
        }
        public static string getLoadProfile()
        {
            string s = "Load Profile";
            if (isChinese)
            {
                s = "加载配置";
            }
            else { s = "Load Profile"; }
            return s;
        }

        public static string getProfileName() {
            string s = "Profile Name";
            if (isChinese)
            {
                s = "配置名称";
            }
            else { s= "Profile Name"; }
            return s;
        }
        public static string getProfileDesc() {
            string s = "Profile Description";
            if (isChinese)
            {
                s = "配置描述";
            }
            else { s= "Profile Description"; }
            return s;
        }
        public static string getCreate() {
            string s = "Create";
            if (isChinese)
            {
                s = "创建";
            }
            else { s = "Create"; }
            return s;
        }
        public static string getCancel() {
            string s = "Cancel";
            if (isChinese)
            {
                s = "取消";
            }
            else { s = "Cancel"; }
            
            return s;
        }

        /// <summary>
        /// Returns a fixed sentence that does not include the name that clashed. To show which name
        /// exists, combine getConfigurationFile and getExists instead.
        /// </summary>
        public static string getProfileNameExist() {
            string s = "Profile Name Exist!";
            if (isChinese)
            {
                s = "配置名称已经存在！";
            }
            else { s= "Profile Name Exist!"; }
            return s;
        }
        public static string getPleaseselectaProfile() {
            string s = "Please select a Profile";
            if (isChinese)
            {
                s = "请选中配置文件";
            }
            else { s= "Please select a Profile"; }
            return s;
        }
        public static string getConfigurationFile() {
            string s = "Configuration file";
            if (isChinese)
            {
                s = "配置文件";
            }
            else { s= "Configuration file"; }
            return s;
        }
        /// <summary>
        /// Begins with a space so it can follow a name directly; for example, "Test" plus this
        /// gives "Test Already exists!". The English text returned is the else literal, not the
        /// initializer.
        /// </summary>
        public static string getExists() {
            string s = " Already xists!";
            if (isChinese)
            {
                s = " 已经存在了！";
            }
            else { s= " Already exists!"; }
            return s;
        }
        /// <summary>
        /// This getter and the next return validation messages only. The length limit and the empty
        /// check are not enforced here.
        /// </summary>
        public static string getProFileNameLengthexceeded() {
            string s = "ProFile Name Length exceeded!";
            if (isChinese)
            {
                s = "配置名称超出最大长度！";
            }
            else { s= "ProFile Name Length exceeded!"; }
            return s;
        }

        public static string getProFileNameisNull()
        {
            string s = "ProFile Name is null";
            if (isChinese)
            {
                s = "配置名称不能为空";
            }
            else { s = "ProFile Name is null"; }
            return s;
        }
        public static string getINIunavailable()
        {
            string s ="unavailable";
            if (isChinese)
            {
                s = "该配置不符合使用";
            }
            else { s = "unavailable"; }
            return s;
        }
        /// <summary>
        /// The English literal ends with a space and the Chinese one does not. Keep this in mind if
        /// the text is joined with something else.
        /// </summary>
        public static string getDefaultNotEditable()
        {
            string s = "Default setting uneditable ";
            if (isChinese)
            {
                s = "默认配置不可编辑";
            }
            else { s = "Default setting uneditable "; }
            return s;
        }

        /// <summary>
        /// Ends with "v" and no number, so a version has to be appended. For example, adding "1.2"
        /// gives "Software v1.2". getFirmware works the same way.
        /// </summary>
        public static string getSoftware()
        {
            string s = "Software v";
            if (isChinese)
            {
                s = "精英软件版本 v";
            }
            else { s = "Software v"; }
            return s;
        }
        public static string getFirmware() {
            string s = "Controller Firmware v";
            if (isChinese)
            {
                s = "设备固件版本 v";
            }
            else { s= "Controller Firmware v"; }
            return s;
        }
        /// <summary>
        /// getFactory is the button label and getisFactory is the confirmation question. Only the
        /// Chinese text of getisFactory ends with a question mark.
        /// </summary>
        public static string getFactory() {
            string s = "Set  to Factory Setting";
            if (isChinese)
            {
                s = "恢复出厂设置";
            }
            else { s= "Set  to Factory Setting"; }
            return s;
        }
        public static string getisFactory() {
            string s = "Factory Reset the Controller";
            if (isChinese)
            {
                s = "是否恢复出厂设置？";
            }
            else { s = "Factory Reset the Controller"; }
            return s;
        }

        /// <summary>
        /// Reads Hid.VIDPID.PID_Current on every call, so the label follows whichever device is
        /// current at that moment. When it equals PID_USB_Ultimate, the target becomes the adapter
        /// (the receiver, in the Chinese text) instead of the controller. A caller that caches this
        /// text must fetch it again after the device changes.
        /// </summary>
        public static string getSyncToController()
        {
            string s = "Sync to Controller";
            if (isChinese)
            {
                s = "同步到控制器";
                if (Hid.VIDPID.PID_Current == Hid.VIDPID.PID_USB_Ultimate)
                {
                    s = "同步到接收器";
                }

            }
            else {
                s = "Sync to Controller";
                if (Hid.VIDPID.PID_Current == Hid.VIDPID.PID_USB_Ultimate)
                {
                    s = "Sync to Adapter";
                }
            }
            return s;
        }

        /// <summary>
        /// The English status text is padded with a space on each side, but the Chinese text is
        /// not, and the Chinese form ends with an ellipsis. getSynced is padded the same way.
        /// </summary>
        public static string getSyncing()
        {
            string s = " Syncing ";
            if (isChinese)
            {
                s = "正在同步...";
            }
            else { s = " Syncing "; }
            return s;
        }

        public static string getSynced()
        {
            string s = " Synced ";
            if (isChinese)
            {
                s = "同步完成";
            }
            else { s = " Synced "; }
            return s;
        }
        public static string getReset() {
            string s = "Reset";
            if (isChinese)
            {
                s = "复位";
            }
            else { s= "Reset"; }
            return s;
        }
        /// <summary>
        /// Returns only the prompt text; this method shows nothing and restarts nothing. The
        /// getters return fixed literals and the flag is set in start, so labels already displayed
        /// keep their language until the app rebuilds them. That is what this restart prompt
        /// relates to.
        /// </summary>
        public static string reBoot() {
            string s = "Restart the software after changing the language to activate the change?";
            if (isChinese)
            {
                s = "更改语言需要重启精英软件才能生效，是否确定更改？";
            }
            else {
                s = "Restart the software after changing the language to activate the change?";
            }
            return s;
        }

        /// <summary>
        /// Returns one long sentence. The English text ends with a space and has no line breaks, so
        /// any wrapping is left to the control that displays it.
        /// </summary>
        public static string autoSpecialMode()
        {
            string s  = "Reminder: please turn off the software after customization in order for the controller to return to its required mode for playing games on USB connection. ";
            if (isChinese)
            {
                s = "温馨提示：使用精英软件时会自动转换到特殊状态进行配置，请配置完成后关闭精英软件以免影响正常使用。";
            }
            else {
                s  = "Reminder: please turn off the software after customization in order for the controller to return to its required mode for playing games on USB connection. ";
            }
            return s;
        }

        public static string donAgain()
        {
            string s = "Don't remind me again";
            if (isChinese)
            {
                s = "不再提示";
            }
            else { s = "Don't remind me again"; }
            return s;
        }
        /// <summary>
        /// The initializer has a trailing space but the else literal does not, so English callers
        /// get "OK" without it.
        /// </summary>
        public static string okAgain() {
            var s = "OK ";
            if (isChinese)
            {
                s = "了解";
            }
            else { s = "OK"; }
            return s;
        }
        public static string getHelp() {
            var s = "Help";
            if (isChinese)
            {
                s = "帮助";
            }
            else { s = "Help"; }
            return s;

        }
        public static string getExit() {
            var s = "Exit";
            if (isChinese)
            {
                s = "退出";
            }
            else { s = "Exit"; }
            return s;
        }
        public static string getDeleteDefine() {
            var s = "Are you sure you want to delete it?";
            if (isChinese)
            {
                s = "是否要删除？";
            }
            else { s = "Are you sure you want to delete it?"; }
            return s;
        }
        public static string getLED() {
            var s = "LED";
            if (isChinese)
            {
                s = "指示灯";
            }
            else { s = "LED"; }
            return s;
        }
        /// <summary>
        /// English gives a single letter while Chinese gives the full colour word. getG and getB do
        /// the same. A label sized for one English character must still fit the Chinese text.
        /// </summary>
        public static string getR() {
            var s = "R";
            if (isChinese)
            {
                s = "红";
            }
            else { s = "R"; }
            return s;
        }
        public static string getG() {
            var s = "G";
            if (isChinese)
            {
                s = "绿";
            }
            else { s = "G"; }
            return s;
        }
        public static string getB() {
            var s = "B";
            if (isChinese)
            {
                s = "蓝";
            }
            else { s = "B"; }
            return s;
        }
        public static string getCurrentColor() {
            var s = "Current color";
            if (isChinese)
            {
                s = "当前颜色";
            }
            else { s = "Current color"; }
            return s;
        }
        /// <summary>
        /// Application title for the window or header. Both literals are fixed and carry no version
        /// or device part.
        /// </summary>
        public static string getAppName() {
            var s = "dravaTix Ultimate Software";
            if (isChinese)
            {
                s = "八位堂精英软件";
                
            }
            else {
                s = "dravaTix Ultimate Software";
                
            }
            return s;

        }

        /// <summary>
        /// Prompts for the receiver setup flow. The English and Chinese texts are not word-for-word
        /// matches; several Chinese prompts are longer or more specific. Layouts must fit both
        /// languages.
        /// </summary>
        public static string getUSBUltmate_goback()
        {
            var s = "Do you want to change to a different controller/system? ";
            if (isChinese)
            {
                s = "是否重新先择手柄或平台？";
            }
            else
            {
                s = "Do you want to change to a different controller/system? ";
            }
            return s;
        }

        public static string getUSBUltmate_selectGamepad()
        {
            var s = "Choose the controller";
            if (isChinese)
            {
                s = "请选择与精英接收器连接的手柄";
            }
            else
            {
                s = "Choose the controller";
            }
            return s;
        }

        public static string getUSBUltmate_deleteProfile()
        {
            var s = "Do you want to go back the default profile?";
            if (isChinese)
            {
                s = "是否恢复默认配置";
            }
            else
            {
                s = "Do you want to go back the default profile?";
            }
            return s;
        }

        /// <summary>
        /// Both languages start with "* ", which marks the text as a note when it is shown.
        /// </summary>
        public static string getUSBUltmate_reinsert() {
            var s = "* Please unplug the receiver first then press and hold PAIR button to plug it back in.";
            if (isChinese)
            {
                s = "* 请拔掉接收器 , 再按住 Pair 按钮插入 PC";
            }
            else
            {
                s = "* Please unplug the receiver first then press and hold PAIR button to plug it back in.";
            }
            return s;
        }
        /// <summary>
        /// English returns a single noun ("Controller", "System") while Chinese returns a verb
        /// phrase. Step labels using these getters differ in length between the two languages.
        /// </summary>
        public static string getSelectController()
        {
            var s = "Controller";
            if (isChinese)
            {
                s = "选择手柄";
            }
            else
            {
                s = "Controller";
            }
            return s;
        }
        public static string getPairConnect()
        {
            var s = "Connect";
            if (isChinese)
            {
                s = "配对连接";
            }
            else
            {
                s = "Connect";
            }
            return s;
        }
        public static string getSelectSystem()
        {
            var s = "System";
            if (isChinese)
            {
                s = "选择平台";
            }
            else
            {
                s = "System";
            }
            return s;
        }
        public static string getSuccess()
        {
            var s = "Success";
            if (isChinese)
            {
                s = "绑定完成";
            }
            else
            {
                s = "Success";
            }
            return s;
        }
        public static string getGoBack()
        {
            var s = "Back";
            if (isChinese)
            {
                s = "上一步";
            }
            else
            {
                s = "Back";
            }
            return s;
        }
        public static string getDisconnect()
        {
            var s = "Do you want to disconnect the current controller for a new one?";
            if (isChinese)
            {
                s = "你已连接手柄，是否要断开更换手柄连接？";
            }
            else
            {
                s = "Do you want to disconnect the current controller for a new one?";
            }
            return s;
        }
        /// <summary>
        /// Two variants of the reconnect hint that differ only in the button named. The caller
        /// picks which one to show; nothing here checks the connected device.
        /// </summary>
        public static string getDownHomeReConnect()
        {
            var s = "Press HOME to reconnect";
            if (isChinese)
            {
                s = "按 Home 键回连";
            }
            else
            {
                s = "Press HOME to reconnect";
            }
            return s;
        }
        public static string getDownPSReConnect()
        {
            var s = "Press PS to reconnect";
            if (isChinese)
            {
                s = "按 PS 键回连";
            }
            else
            {
                s = "Press PS to reconnect";
            }
            return s;
        }
        /// <summary>
        /// Full reconnect prompt in one string. The Chinese version adds a condition ("if it cannot
        /// reconnect") before the re-pair action, so the two languages differ in meaning as well as
        /// length.
        /// </summary>
        public static string getAllRePair()
        {
            var s = "Click to reconnect";
            if (isChinese)
            {
                s = "如无法回连，请 重新配对";
            }
            else
            {
                s = "Click to reconnect";
            }
            
            return s;
        }
        /// <summary>
        /// getFrontPartRePair and getLaterPartRePair split the getAllRePair message into the text
        /// before and after the reconnect wording, which lets the second part be shown separately.
        /// Each part keeps its own space at the split. For example, English front then later gives
        /// "Click to " followed by " reconnect", which is two spaces at the join.
        /// </summary>
        public static string getFrontPartRePair()
        {
            var s = "Click to ";
            if (isChinese)
            {
                s = "如无法回连，请 ";
            }
            else
            {
                s = "Click to ";
            }
            return s;
        }
        public static string getLaterPartRePair()
        {
            var s = " reconnect";
            if (isChinese)
            {
                s = " 重新配对";
            }
            else
            {
                s = " reconnect";
            }
            return s;
        }

    }
}
