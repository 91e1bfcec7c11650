/*
 * Supplies every user-visible text of the program in either Simplified Chinese or English, picked
 * at call time from one shared static flag. start() sets that flag from the system check in Tools.
 * On Chinese systems it also rewrites the default profile names held in S_AdvanceName, so it
 * should run before any text is fetched or a default profile file name is built. Each getter reads
 * the flag on every call and returns one of two literal strings. Nothing is cached, so flipping
 * the flag changes every later result. Two getters splice a caller-supplied name into their
 * message.
 */
using Advance.Data;
using Advance.Tools;

namespace Advance.Strings
{
    /// <summary>
    /// Holds no instance state. Every member shares the single isChinese flag below, so a language
    /// switch affects all getters at once.
    /// </summary>
    public static class S_Strings
    {
        /// <summary>
        /// Starts as true, so any getter called before start() returns the Chinese text whatever
        /// the system language is. It is public and writable: any code may set it, and the very
        /// next getter call follows the new value.
        /// </summary>
        public static bool isChinese = true;
        /// <summary>
        /// Call once at startup, before any text or default profile name is read. There is no else
        /// branch, so start() never restores the English default names; if it ever ran with Chinese
        /// detected, those names stay Chinese even if isChinese is later set to false.
        /// </summary>
        public static void start()
        {
            // Inside this namespace, Tools on its own resolves to the Advance.Tools namespace, so
            // the class has to be reached as Tools.Tools. Its result replaces the true default of
            // the flag.
            isChinese = Tools.Tools.IsChineseSimple();

            if (isChinese)
            {
                // The two names form a pair: the second is the first without its .ini extension.
                // Renaming the Chinese default profile means changing both lines together, or file
                // lookups and displayed names will disagree.
                S_AdvanceName.S_AdvanceDefaultName = "默认配置.ini";
                S_AdvanceName.S_AdvanceDefaultNameNOINI = "默认配置";
            }
        }
        /// <summary>
        /// In this getter and every one below, both branches assign the result, so the initializer
        /// never reaches the caller and only the literal in the chosen branch is returned. Editing
        /// just the initializer changes nothing visible.
        /// </summary>
        public static string getMacro()
        {
            var mapping = "Macro";
            if (isChinese)
                mapping = "宏";
            else
                mapping = "Macro";
            return mapping;

        }
        /// <summary>
        /// Pairs with getRightStick; both return the plain stick names, unlike getLStick and
        /// getRStick further down, which add a side letter.
        /// </summary>
        public static string getLeftStick()
        {
            var mapping = "Left Stick";
            if (isChinese)
                mapping = "左摇杆";
            else
                mapping = "Left Stick";
            return mapping;
        }

        public static string getRightStick()
        {
            var mapping = "Right Stick";
            if (isChinese)
                mapping = "右摇杆";
            else
                mapping = "Right Stick";
            return mapping;
        }


        /// <summary>
        /// Pairs with getInActiveArea as the labels for the two zones of a stick or trigger range.
        /// Keep the two wordings parallel when translating.
        /// </summary>
        public static string getActiveArea()
        {
            var mapping = "Active area";
            if (isChinese)
                mapping = "有效范围";
            else
                mapping = "Active area";
            return mapping;
        }

        public static string getInActiveArea()
        {
            var mapping = "Inactive area";
            if (isChinese)
                mapping = "无效范围";
            else
                mapping = "Inactive area";
            return mapping;
        }

        /// <summary>
        /// The English and Chinese texts differ in strength: the Chinese adds an "only". So the two
        /// languages do not carry quite the same meaning.
        /// </summary>
        public static string getInXinputActiveArea()
        {
            var mapping = "Applicable on X-input";
            if (isChinese)
                mapping = "仅在 X-input 模式有效";
            else
                mapping = "Applicable on X-input";
            return mapping;
        }

        /// <summary>
        /// Pairs with getInvertY; the two differ only in the axis letter in both languages.
        /// </summary>
        public static string getInvertX()
        {
            var mapping = "Invert X";
            if (isChinese)
                mapping = "反转 X 轴";
            else
                mapping = "Invert X";
            return mapping;
        }

        public static string getInvertY()
        {
            var mapping = "Invert Y";
            if (isChinese)
                mapping = "反转 Y 轴";
            else
                mapping = "Invert Y";
            return mapping;
        }
        /// <summary>
        /// Unlike getSwapDpad and getSwapRS_Trigger, the English here names no second control. The
        /// Chinese spells out both sticks.
        /// </summary>
        public static string getSwapSticks()
        {
            var mapping = "Swap Sticks";
            if (isChinese)
                mapping = "左摇杆与右摇杆交换";
            else
                mapping = "Swap Sticks";
            return mapping;
        }

        /// <summary>
        /// The English branch returns "And" with a capital A, not the initializer's "and". Since
        /// the initializer is always replaced, callers see "Swap D-pad And Left Stick".
        /// </summary>
        public static string getSwapDpad()
        {

            var mapping = "Swap D-pad and Left Stick";
            if (isChinese)
                mapping = "方向键与左摇杆交换";
            else
                mapping = "Swap D-pad And Left Stick";
            return mapping;
        }

        /// <summary>
        /// Returns the same English text as its initializer and comment. Only the Chinese branch
        /// supplies different words.
        /// </summary>
        public static string getSwapRS_Trigger()
        {

            var mapping = "Swap Right Stick And Trigger";
            if (isChinese)
                mapping = "右摇杆与扳机键交换";
            else
                mapping = "Swap Right Stick And Trigger";
            return mapping;
        }
        /// <summary>
        /// The English and Chinese labels both describe sensitivity. Neither carries a value, so
        /// any number shown next to it comes from the caller.
        /// </summary>
        public static string getMotion_Enhance()
        {

            var mapping = "Motion Sensitivity";
            if (isChinese)
                mapping = "体感灵敏度";
            else
                mapping = "Motion Sensitivity";

            return mapping;
        }

        /// <summary>
        /// The English branch returns a single letter, while the Chinese returns a one-character
        /// word. Pairs with getNormal, whose Chinese word is two characters, so a fixed-width label
        /// may need room for both.
        /// </summary>
        public static string getHighlight()
        {

            var mapping = "H";
            if (isChinese)
                mapping = "高";
            else
                mapping = "H";

            return mapping;
        }
        /// <summary>
        /// The English returns just "L", paired with "H" from getHighlight. The Chinese is a
        /// two-character word, so the two languages give labels of different widths.
        /// </summary>
        public static string getNormal()
        {

            var mapping = "L";
            if (isChinese)
                mapping = "正常";
            else
                mapping = "L";

            return mapping;
        }

        /// <summary>
        /// Label for the trigger conversion option. getSwapAndroidTisp supplies the note shown with
        /// it.
        /// </summary>
        public static string getSwapAndroid()
        {
            var mapping = "Analog Trigger to Digital Trigger";
            if (isChinese)
                mapping = "扳机键切换为数字键";
            else
                mapping = "Analog Trigger to Digital Trigger";
            return mapping;
        }


        /// <summary>
        /// The Chinese text begins with "* " and the English does not. The two notes therefore
        /// render differently wherever a leading marker is expected.
        /// </summary>
        public static string getSwapAndroidTisp()
        {
            //   * Support other types of Android games (such as Fortnite)
            var mapping = "Support other types of Android games (such as Fortnite)";
            if (isChinese)
                mapping = "* 支持其它类型的 Android 手柄游戏（如《堡垒之夜》）";
            else
                mapping = "Support other types of Android games (such as Fortnite)";
            return mapping;
        }

        /// <summary>
        /// Short prefix with no trailing space or colon in either language. Any separator before
        /// the device name has to be added by the caller.
        /// </summary>
        public static string getConnectionToGamepad()
        {
            var mapping = "Connected to";
            if (isChinese)
                mapping = "当前连接";
            else
                mapping = "Connected to";
            return mapping;
        }
        /// <summary>
        /// Full trigger name. getLTrigger below returns a shorter form with a side letter, so the
        /// two are not interchangeable.
        /// </summary>
        public static string getLeftTrigger()
        {
            //Left Trigger
            var mapping = "Left Trigger";
            if (isChinese)
                mapping = "左扳机键";
            else
                mapping = "Left Trigger";
            return mapping;
        }

        public static string getRightTrigger()
        {
            //Right Trigger
            var mapping = "Right Trigger";
            if (isChinese)
                mapping = "右扳机键";
            else
                mapping = "Right Trigger";
            return mapping;
        }
        /// <summary>
        /// Same English text as getSwapTriggersWindow. Only the Chinese differs, naming the
        /// triggers L2/R2 here and LT/RT there, so pick the getter that matches the button labels
        /// of the layout on screen.
        /// </summary>
        public static string getSwapTriggers()
        {
            //Swap Triggers
            var mapping = "Swap Triggers";
            if (isChinese)
                mapping = "“L2”与“R2”交换";
            else
                mapping = "Swap Triggers";
            return mapping;
        }

        /// <summary>
        /// The Chinese branch quotes LT and RT in full-width quotation marks. Keep those marks if
        /// the text is edited, to match getSwapTriggers.
        /// </summary>
        public static string getSwapTriggersWindow()
        {
            //Swap Triggers
            var mapping = "Swap Triggers";
            if (isChinese)
                mapping = "“LT”与“RT”交换";
            else
                mapping = "Swap Triggers";
            return mapping;
        }


        /// <summary>
        /// Appends a fixed message to the caller's text. For example, getMapped("LT") in English
        /// gives "LT has mapped to a digital button". A null argument is treated as empty by C#
        /// string concatenation, so the result then starts with the space.
        /// </summary>
        public static string getMapped(string mapping)
        {
            var text = mapping + " has mapped to a digital button";
            if (isChinese)
                text = mapping + " 映射非模拟量";
            else
                text = mapping + " has mapped to a digital button";
            return text;
        }

        /// <summary>
        /// The plural counterpart of getMapped: the English uses "have" and ends with a period. The
        /// Chinese text is identical to getMapped's, so only English output differs between the
        /// two.
        /// </summary>
        public static string getL2R2Mapped(string mapping)
        {
            var text = mapping + " have mapped to digital buttons.";
            if (isChinese)
                text = mapping + " 映射非模拟量";
            else
                text = mapping + " have mapped to digital buttons.";
            return text;
        }

        /// <summary>
        /// The English branch returns "Left " with a trailing space, unlike its initializer. The
        /// Chinese text has none, so spacing after this label differs by language.
        /// </summary>
        public static string getShakeLeft()
        {
            var mapping = "Left";
            if (isChinese)
                mapping = "左马达";
            else
                mapping = "Left ";
            return mapping;
        }
        /// <summary>
        /// The English branch returns the same "Left " as getShakeLeft. Only the Chinese text
        /// differs between the two getters.
        /// </summary>
        public static string getShake()
        {
            var mapping = "Left";
            if (isChinese)
                mapping = "马达";
            else
                mapping = "Left ";
            return mapping;
        }
        /// <summary>
        /// Like getShakeLeft, the English result carries a trailing space and the Chinese does not.
        /// </summary>
        public static string getShakeRight()
        {
            var mapping = "Right";
            if (isChinese)
                mapping = "右马达";
            else
                mapping = "Right ";
            return mapping;
        }

        /// <summary>
        /// The English branch returns a shorter sentence than the initializer and comment above; it
        /// omits "rotor" twice. The Chinese text starts with a space before its asterisk.
        /// </summary>
        public static string getShakeTisp()
        {
            //    * It is normal to have different sensation on both sides during the test since the left vibrator rotor is larger and the right vibrator rotor is smaller.
            var mapping = "* It is normal to have different sensation on both sides during the test since the left vibrator rotor is larger and the right vibrator rotor is smaller.";

            if (isChinese)
                mapping = " *非对称马达，左、右振动强度会有所区别。";
            else
                mapping = "* It is normal to have different sensation on both sides during the test since the left vibrator is larger and the right vibrator is smaller.";

            return mapping;
        }

        /// <summary>
        /// The English wording is generic; the Chinese equally just marks the file as invalid.
        /// Neither says why the file was rejected.
        /// </summary>
        public static string getLoadedfiledoesnotmatchusage()
        {
            //Invalid file
            var mapping = "Invalid file";
            if (isChinese)
                mapping = "无效文件";
            else
                mapping = "Invalid file";
            return mapping;
        }
        /// <summary>
        /// Title text for profile creation. getCreate below is the button label, and is shorter in
        /// both languages.
        /// </summary>
        public static string getCreateProfile()
        {
            var mapping = "Create Profile";
            if (isChinese)
                mapping = "创建配置";
            else
                mapping = "Create Profile";
            return mapping;
        }
        public static string getLoadProfile()
        {
            var mapping = "Load Profile";
            if (isChinese)
                mapping = "加载配置";
            else
                mapping = "Load Profile";
            return mapping;
        }

        /// <summary>
        /// Pairs with getProfileDesc as the two field labels of the profile form.
        /// </summary>
        public static string getProfileName()
        {
            var mapping = "Profile Name";
            if (isChinese)
                mapping = "配置名称";
            else
                mapping = "Profile Name";
            return mapping;
        }

        public static string getProfileDesc()
        {
            var mapping = "Profile Description";
            if (isChinese)
                mapping = "配置描述";
            else
                mapping = "Profile Description";
            return mapping;
        }
        /// <summary>
        /// Pairs with getCancel as the two buttons of the creation dialog.
        /// </summary>
        public static string getCreate()
        {
            var mapping = "Create";
            if (isChinese)
                mapping = "创建";
            else
                mapping = "Create";
            return mapping;
        }
        public static string getCancel()
        {
            var mapping = "Cancel";
            if (isChinese)
                mapping = "取消";
            else
                mapping = "Cancel";
            return mapping;
        }
        /// <summary>
        /// A complete sentence, unlike getExists, which is a fragment meant to follow a name. The
        /// Chinese ends with a full-width exclamation mark, while the English has no final
        /// punctuation.
        /// </summary>
        public static string getProfileNameExist()
        {
            var mapping = "The profile name already exists";
            if (isChinese)
                mapping = "名称已存在！";
            else
                mapping = "The profile name already exists";
            return mapping;
        }

        /// <summary>
        /// The English keeps runs of several spaces inside the sentence, and the Chinese ends with
        /// two trailing spaces. Both are returned exactly as written, so trimming or reflowing them
        /// is left to the caller.
        /// </summary>
        public static string getDeadZoreTip()
        {
            //Please note that disable the      central dead zone may cause     the analog drift.
            var mapping = "Please note that disable the      central dead zone may cause     the analog drift.";
            if (isChinese)
                mapping = "关闭摇杆中心死区可能会导致漂移，请谨慎操作。  ";
            else
                mapping = "Please note that disable the      central dead zone may cause     the analog drift.";
            return mapping;
        }


        /// <summary>
        /// Message for the case where an action needs a profile and none is chosen. It has the same
        /// meaning in both languages.
        /// </summary>
        public static string getPleaseselectaProfile()
        {
            //Please select a Profile
            var mapping = "Please select a Profile";
            if (isChinese)
                mapping = "请选中配置文件";
            else
                mapping = "Please select a Profile";
            return mapping;
        }

        /// <summary>
        /// Label reused by callers that name a file. Pair it with getExists for a duplicate-file
        /// message.
        /// </summary>
        public static string getConfigurationFile()
        {
            //Configuration file
            var mapping = "Configuration file";
            if (isChinese)
                mapping = "配置文件";
            else
                mapping = "Configuration file";
            return mapping;
        }


        /// <summary>
        /// Both branches begin with a space, so the text can follow a name directly. For example, a
        /// caller building "Pro" + getExists() gets "Pro Already exists!" in English. The
        /// misspelled initializer is never returned.
        /// </summary>
        public static string getExists()
        {
            // Already exists!
            var mapping = " Already xists!";
            if (isChinese)
                mapping = " 已经存在了！";
            else
                mapping = " Already exists!";
            return mapping;
        }


        /// <summary>
        /// The limit of 16 appears only in the English text. The Chinese just says the name is too
        /// long, and this class enforces no length itself.
        /// </summary>
        public static string getProFileNameLengthexceeded()
        {
            //The profile name can be up to 16 characters.
            var mapping = "The profile name can be up to 16 characters.";
            if (isChinese)
                mapping = "配置名称过长！";
            else
                mapping = "The profile name can be up to 16 characters.";
            return mapping;
        }
        /// <summary>
        /// Message for an empty name. Whether whitespace-only names count as empty is decided by
        /// the caller.
        /// </summary>
        public static string getProFileNameisNull()
        {
            //Profile name is required
            var mapping = "Profile name is required";
            if (isChinese)
                mapping = "配置名称不能为空";
            else
                mapping = "Profile name is required";
            return mapping;
        }

        /// <summary>
        /// The English is a single lowercase word, while the Chinese is a full sentence saying the
        /// profile does not fit this use. Expect very different widths.
        /// </summary>
        public static string getINIunavailable()
        {
            var mapping = "unavailable";
            if (isChinese)
                mapping = "该配置不符合使用";
            else
                mapping = "unavailable";
            return mapping;
        }
        /// <summary>
        /// The English keeps a trailing space in both its initializer and its branch. The Chinese
        /// has none.
        /// </summary>
        public static string getDefaultNotEditable()
        {
            //Default setting uneditable
            var mapping = "Default setting uneditable ";
            if (isChinese)
                mapping = "默认配置不可编辑";
            else
                mapping = "Default setting uneditable ";
            return mapping;
        }

        /// <summary>
        /// Shown when no profile is active. getNotUseProfile and getPro2Profile are the two states
        /// of the same display.
        /// </summary>
        public static string getNotUseProfile()
        {
            //No Profile
            var mapping = "No Profile";
            if (isChinese)
                mapping = "未使用配置";
            else
                mapping = "No Profile";
            return mapping;
        }

        /// <summary>
        /// Both languages end with a space, so a caller appending a profile number or name gets a
        /// separated result, such as "Profile 2".
        /// </summary>
        public static string getPro2Profile()
        {
            var mapping = "Profile ";
            if (isChinese)
                mapping = "配置 ";
            else
                mapping = "Profile ";
            return mapping;
        }


        /// <summary>
        /// Ends in "v" in both languages. A caller appending a version such as "1.0" gets "Software
        /// v1.0" in English.
        /// </summary>
        public static string getSoftware()
        {
            //Software v
            var mapping = "Software v";
            if (isChinese)
                mapping = "精英软件版本 v";
            else
                mapping = "Software v";
            return mapping;
        }

        /// <summary>
        /// Ends in "v" in both languages, like getSoftware, so a firmware version can be appended
        /// directly.
        /// </summary>
        public static string getFirmware()
        {
            //Controller Firmware v
            var mapping = "Controller Firmware v";
            if (isChinese)
                mapping = "设备固件版本 v";
            else
                mapping = "Controller Firmware v";
            return mapping;
        }


        /// <summary>
        /// Title of the calibration action. The later calibration getters supply its warning,
        /// failure and completion texts.
        /// </summary>
        public static string getcalibration()
        {
            //Calibrate the device
            var mapping = "Calibrate the device";
            if (isChinese)
                mapping = "设备校准";
            else
                mapping = "Calibrate the device";
            return mapping;
        }

        /// <summary>
        /// The English starts lowercase and the Chinese says calibration failed to start. Both ask
        /// the user to retry.
        /// </summary>
        public static string getcalibrationtisp()
        {
            //calibration failed, please try again!
            var mapping = "calibration failed, please try again!";
            if (isChinese)
                mapping = "开始校准失败，请重试";
            else
                mapping = "calibration failed, please try again!";
            return mapping;
        }




        /// <summary>
        /// The English branch uses an ASCII colon after "Warm tip", while the comment above shows a
        /// full-width one. Callers get the branch text.
        /// </summary>
        public static string getisCalibration()
        {
            //Warm tip ：We recommend that you only calibrate when you encounter the abnormal joystick or trigger experience.
            var mapping = "Warm tip: We recommend that you only calibrate when you encounter the abnormal joystick or trigger experience.";
            if (isChinese)
                mapping = "温馨提示：我们建议您仅在摇杆或扳机体验较差时校准。";
            else
                mapping = "Warm tip: We recommend that you only calibrate when you encounter the abnormal joystick or trigger experience.";
            return mapping;
        }
        /// <summary>
        /// Pairs with getrecalibration. That getter adds the hint to recalibrate, while this one
        /// only states completion.
        /// </summary>
        public static string getcalibrationdone()
        {
            //Calibration complete
            var mapping = "Calibration complete";
            if (isChinese)
                mapping = "设备校准已完成";
            else
                mapping = "Calibration complete";
            return mapping;
        }
        public static string getrecalibration()
        {
            //recalibration
            var mapping = "Calibration complete. To try again, click Recalibrate.";
            if (isChinese)
                mapping = "校准完成，如需重试，请点击重新校准";
            else
                mapping = "Calibration complete. To try again, click Recalibrate.";
            return mapping;
        }
        /// <summary>
        /// Each of these four getters ends in a side letter, L or R, after the control name, in
        /// both languages. They differ from getLeftStick and getLeftTrigger, which have no letter.
        /// </summary>
        public static string getLStick()
        {
            //Left Stick L
            var mapping = "Left joystick L";
            if (isChinese)
                mapping = "左摇杆 L";
            else
                mapping = "Left joystick L";
            return mapping;
        }
        public static string getRStick()
        {
            // Right Stick R
            var mapping = "Right joystick R";
            if (isChinese)
                mapping = "右摇杆 R";
            else
                mapping = "Right joystick R";
            return mapping;
        }
        public static string getLTrigger()
        {
            //Left Trigger L
            var mapping = "Left trigger L";
            if (isChinese)
                mapping = "左扳机 L";
            else
                mapping = "Left trigger L";
            return mapping;
        }
        public static string getRTrigger()
        {
            //Right Trigger R
            var mapping = "Right trigger R";
            if (isChinese)
                mapping = "右扳机 R";
            else
                mapping = "Right trigger R";
            return mapping;
        }


        /// <summary>
        /// Action label. getisFactory is the confirmation question asked before the reset.
        /// </summary>
        public static string getFactory()
        {
            //Controller Reset
            var mapping = "Reset to factory settings";
            if (isChinese)
                mapping = "设备恢复出厂设置";
            else
                mapping = "Reset to factory settings";
            return mapping;
        }

        /// <summary>
        /// The question ends with "?" in English and a full-width question mark in Chinese.
        /// </summary>
        public static string getisFactory()
        {
            //Controller Reset
            var mapping = "Factory reset the device?";
            if (isChinese)
                mapping = "确认恢复出厂设置？";
            else
                mapping = "Factory reset the device?";
            return mapping;
        }


        /// <summary>
        /// Same two-way choice as the other getters, written with braces. The result is the same as
        /// the brace-free form.
        /// </summary>
        public static string getSyncToController()
        {

            var mapping = "Sync to device";
            if (isChinese)
            {
                mapping = "同步到设备";
            }
            else
            {
                mapping = "Sync to device";
            }

            return mapping;
        }

        /// <summary>
        /// The English is padded with a space on each side and the Chinese is not. The Chinese
        /// instead ends with an ellipsis.
        /// </summary>
        public static string getSyncing()
        {
            var mapping = " Syncing ";
            if (isChinese)
                mapping = "正在同步...";
            else
                mapping = " Syncing ";
            return mapping;
        }
        /// <summary>
        /// The English again carries a leading and trailing space; the Chinese has neither.
        /// </summary>
        public static string getSynced()
        {
            var mapping = " Synced ";
            if (isChinese)
                mapping = "同步完成";
            else
                mapping = " Synced ";
            return mapping;
        }
        /// <summary>
        /// A short verb for a button. getFactory covers the full factory reset.
        /// </summary>
        public static string getReset()
        {
            var mapping = "Reset";
            if (isChinese)
                mapping = "复位";
            else
                mapping = "Reset";

            return mapping;
        }





        /// <summary>
        /// Shown when the program detects it is already running. Both texts state only that it is
        /// running.
        /// </summary>
        public static string getDoubleOpenTisp()
        {
            //The program is running
            var mapping = "The program is running";
            if (isChinese)
                mapping = "软件已运行";
            else
                mapping = "The program is running";
            return mapping;
        }

        /// <summary>
        /// Both languages ask whether to restart in order to change language. Getters here reread
        /// isChinese on every call, so the restart matters only for text already shown.
        /// </summary>
        public static string reBoot()
        {
            var mapping = "Restart Ultimate Software to change language?";
            if (isChinese)
                mapping = "更改语言需要重启软件，是否更改？";
            else
                mapping = "Restart Ultimate Software to change language?";
            return mapping;
        }

        /// <summary>
        /// The Chinese adds that syncing has finished, which the English does not say. The two
        /// messages are not exact translations.
        /// </summary>
        public static string autoSpecialMode()
        {
            //Please close the software to keep using the controller when you finish the settings.
            var mapping = "Please close the software to keep using the controller when you finish the settings.";
            if (isChinese)
                mapping = "同步已完成，请关闭软件后再使用。";
            else
                mapping = "Please close the software to keep using the controller when you finish the settings.";
            return mapping;
        }
        /// <summary>
        /// The English has six lines, each ending in "\n", including the last one. The Chinese has
        /// four lines, with no final newline, and its later lines begin with a space. So line
        /// counts and trailing blank space differ by language.
        /// </summary>
        public static string swapButtonTitp()
        {
            var mapping = "1.Press and hold any two of A/B/X/Y/LB/RB/LT/RT buttons you would like to swap. \n" +
                            "2.Press the star button to swap them. LED blinks to indicate the success of the action.\n" +
                            "3.Profile LED blinks when swapped buttons are pressed.\n" +
                            "4.Press and hold the two buttons which have been swapped and press the star button to cancel it.\n" +
                            "* button mapping goes back to its default mode when controller is turned off.\n" +
                            "* Please visit https://support.vendor.example/ for further information and assistance. \n";
            if (isChinese)
                mapping = "1. 按住 A、B、X、Y 、LB、RB、LT、RT 任意两个按键，并按下 【星号键】 即可快速交换按键功能。\n" +
                            " 2.按住任意切换过的按键，再按下 【星号键】 可恢复默认功能。\n" +
                            " 3.设置过切换的按键，按下时配置指示灯会闪烁。\n" +
                            " *交换按键不会保存，关机重启后恢复默认。";
            else

                mapping = "1.Press and hold any two of A/B/X/Y/LB/RB/LT/RT buttons you would like to swap. \n" +
                            "2.Press the star button to swap them. LED blinks to indicate the success of the action.\n" +
                            "3.Profile LED blinks when swapped buttons are pressed.\n" +
                            "4.Press and hold the two buttons which have been swapped and press the star button to cancel it.\n" +
                            "* button mapping goes back to its default mode when controller is turned off.\n" +
                            "* Please visit https://support.vendor.example/ for further information and assistance. \n";

            return mapping;
        }

        /// <summary>
        /// Identical in structure to swapButtonTitp in both languages. Only the listed button names
        /// differ: L/R/ZL/ZR here and LB/RB/LT/RT there.
        /// </summary>
        public static string swapButtonTitp_Switch()
        {
            var mapping = "1.Press and hold any two of A/B/X/Y/L/R/ZL/ZR buttons you would like to swap. \n" +
                            "2.Press the star button to swap them. LED blinks to indicate the success of the action.\n" +
                            "3.Profile LED blinks when swapped buttons are pressed.\n" +
                            "4.Press and hold the two buttons which have been swapped and press the star button to cancel it.\n" +
                            "* button mapping goes back to its default mode when controller is turned off.\n" +
                            "* Please visit https://support.vendor.example/ for further information and assistance. \n";
            if (isChinese)
                mapping = "1. 按住 A、B、X、Y 、L、R、ZL、ZR 任意两个按键，并按下 【星号键】 即可快速交换按键功能。\n" +
                            " 2.按住任意切换过的按键，再按下 【星号键】 可恢复默认功能。\n" +
                            " 3.设置过切换的按键，按下时配置指示灯会闪烁。\n" +
                            " *交换按键不会保存，关机重启后恢复默认。";
            else

                mapping = "1.Press and hold any two of A/B/X/Y/L/R/ZL/ZR buttons you would like to swap. \n" +
                            "2.Press the star button to swap them. LED blinks to indicate the success of the action.\n" +
                            "3.Profile LED blinks when swapped buttons are pressed.\n" +
                            "4.Press and hold the two buttons which have been swapped and press the star button to cancel it.\n" +
                            "* button mapping goes back to its default mode when controller is turned off.\n" +
                            "* Please visit https://support.vendor.example/ for further information and assistance. \n";

            return mapping;
        }
        /// <summary>
        /// The English and Chinese labels describe the same swap feature explained by the two tip
        /// getters above.
        /// </summary>
        public static string swapButton()
        {
            var mapping = "Button Swap";
            if (isChinese)
                mapping = "快速按键映射";
            else
                mapping = "Button Swap";
            return mapping;
        }
        /// <summary>
        /// Checkbox-style label. Storing the choice is left to the caller.
        /// </summary>
        public static string donAgain()
        {
            var mapping = "Don't remind me again";
            if (isChinese)
                mapping = "不再提示";
            else
                mapping = "Don't remind me again";
            return mapping;
        }

        /// <summary>
        /// The English branch returns "OK" without the trailing space of its initializer.
        /// </summary>
        public static string okAgain()
        {
            var mapping = "OK ";
            if (isChinese)
                mapping = "好";
            else
                mapping = "OK";
            return mapping;
        }
        /// <summary>
        /// Button label. Both texts are a single word.
        /// </summary>
        public static string getHelp()
        {
            //help
            var mapping = "Help";
            if (isChinese)
                mapping = "帮助";
            else
                mapping = "Help";
            return mapping;
        }
        /// <summary>
        /// Returns "Back" in English, like getGoBack. Only the Chinese words differ between the
        /// two.
        /// </summary>
        public static string getExit()
        {
            var mapping = "Back";
            if (isChinese)
                mapping = "返回";
            else
                mapping = "Back";
            return mapping;
        }

        /// <summary>
        /// The English branch returns the short "Delete it?" rather than the longer initializer or
        /// the comment above.
        /// </summary>
        public static string getDeleteDefine()
        {
            //Delete this file.
            var mapping = "Do you want to delete it?";
            if (isChinese)
                mapping = "确认删除？";
            else
                mapping = "Delete it?";
            return mapping;
        }
        /// <summary>
        /// Pairs with getmoreLED and getCurrentColor in the LED settings texts.
        /// </summary>
        public static string getLED()
        {
            var mapping = "LED";
            if (isChinese)
                mapping = "指示灯";
            else
                mapping = "LED";
            return mapping;
        }
        public static string getmoreLED()
        {
            var mapping = "More colors";
            if (isChinese)
                mapping = "更多配色";
            else
                mapping = "More colors";
            return mapping;
        }

        /// <summary>
        /// getR, getG and getB return single-letter channel labels in English and one-character
        /// color names in Chinese, so the labels keep similar widths in both languages.
        /// </summary>
        public static string getR()
        {
            var mapping = "R";
            if (isChinese)
                mapping = "红";
            else
                mapping = "R";
            return mapping;
        }
        public static string getG()
        {
            var mapping = "G";
            if (isChinese)
                mapping = "绿";
            else
                mapping = "G";
            return mapping;
        }
        public static string getB()
        {
            var mapping = "B";
            if (isChinese)
                mapping = "蓝";
            else
                mapping = "B";
            return mapping;
        }


        /// <summary>
        /// The English calls it "Profile LED". The Chinese uses a matching two-word term, so the
        /// getter name is not what is displayed.
        /// </summary>
        public static string getCurrentColor()
        {
            var mapping = "Profile LED";
            if (isChinese)
                mapping = "配置灯";
            else
                mapping = "Profile LED";
            return mapping;
        }
        /// <summary>
        /// Returns the program's display name. The English and Chinese names differ in wording, not
        /// just in script.
        /// </summary>
        public static string getAppName()
        {
            var mapping = "dravaTix Ultimate Software";
            if (isChinese)
                mapping = "示例精英软件";
            else
                mapping = "dravaTix Ultimate Software";
            return mapping;
        }




        /// <summary>
        /// The English branch drops its initializer's trailing space. getPro2_goback asks the same
        /// Chinese question but keeps the trailing space in English.
        /// </summary>
        public static string getUSBUltmate_goback()
        {
            var mapping = "Do you want to choose a different Platform? ";
            if (isChinese)
                mapping = "是否重新选择平台？";
            else
                mapping = "Do you want to choose a different Platform?";
            return mapping;
        }

        /// <summary>
        /// The Chinese adds that the controller connects through the receiver. The English only
        /// asks to choose.
        /// </summary>
        public static string getUSBUltmate_selectGamepad()
        {
            var mapping = "Choose the controller";
            if (isChinese)
                mapping = "请选择与精英接收器连接的手柄";
            else
                mapping = "Choose the controller";
            return mapping;
        }

        /// <summary>
        /// Confirmation before returning to the default profile. The English ends with "?" and the
        /// Chinese has no punctuation.
        /// </summary>
        public static string getUSBUltmate_deleteProfile()
        {
            var mapping = "Do you want to go back the default profile?";
            if (isChinese)
                mapping = "是否恢复默认配置";
            else
                mapping = "Do you want to go back the default profile?";
            return mapping;
        }
        /// <summary>
        /// Both texts begin with "* ". The English describes the same unplug, hold and reinsert
        /// steps as the Chinese.
        /// </summary>
        public static string getUSBUltmate_reinsert()
        {
            var mapping = "* Please unplug the receiver first then press and hold PAIR button to plug it back in.";
            if (isChinese)
                mapping = "* 请拔掉接收器 , 再按住 Pair 按钮插入 PC";
            else
                mapping = "* Please unplug the receiver first then press and hold PAIR button to plug it back in.";
            return mapping;
        }


        /// <summary>
        /// The English gives a noun while the Chinese gives an instruction to select. This holds
        /// for getSelectSystem too.
        /// </summary>
        public static string getSelectController()
        {
            var mapping = "Controller";
            if (isChinese)
                mapping = "选择手柄";
            else
                mapping = "Controller";
            return mapping;
        }

        public static string getPairConnect()
        {
            var mapping = "Connect";
            if (isChinese)
                mapping = "配对连接";
            else
                mapping = "Connect";
            return mapping;
        }


        public static string getSelectSystem()
        {
            var mapping = "Platform";
            if (isChinese)
                mapping = "选择平台";
            else
                mapping = "Platform";
            return mapping;
        }


        /// <summary>
        /// The English says "Success" while the Chinese names binding as complete.
        /// </summary>
        public static string getSuccess()
        {
            var mapping = "Success";
            if (isChinese)
                mapping = "绑定完成";
            else
                mapping = "Success";
            return mapping;
        }




        public static string getGoBack()
        {
            var mapping = "Back";
            if (isChinese)
                mapping = "上一步";
            else
                mapping = "Back";
            return mapping;
        }


        /// <summary>
        /// These platform-specific questions share one Chinese pattern and change only the
        /// controller name at its end.
        /// </summary>
        public static string getDisconnectPS4()
        {
            var mapping = "Disconnect your DualShock 4 controller and pair with another one?";
            if (isChinese)
                mapping = "是否断开当前手柄，重新配对DualShock 4手柄";
            else
                mapping = "Disconnect your DualShock 4 controller and pair with another one?";
            return mapping;
        }

        public static string getDisconnectPS5()
        {
            var mapping = "Disconnect your DualSense controller and pair with another one?";
            if (isChinese)
                mapping = "是否断开当前手柄，重新配对DualSense手柄";
            else
                mapping = "Disconnect your DualSense controller and pair with another one?";
            return mapping;
        }

        public static string getDisconnectSwitch()
        {
            var mapping = "Disconnect your Switch Pro controller and pair with another one?";
            if (isChinese)
                mapping = "是否断开当前手柄，重新配对Switch Pro手柄";
            else
                mapping = "Disconnect your Switch Pro controller and pair with another one?";
            return mapping;
        }

        public static string getDisconnectXbox()
        {
            var mapping = "Disconnect your Xbox One controller and pair with another one?";
            if (isChinese)
                mapping = "是否断开当前手柄，重新配对Xbox One手柄";
            else
                mapping = "Disconnect your Xbox One controller and pair with another one?";
            return mapping;
        }

        /// <summary>
        /// Unlike its neighbors, the English branch returns the generic question also given by
        /// getDisconnect, not the platform-named text of its initializer.
        /// </summary>
        public static string getDisconnectXboxS()
        {
            var mapping = "Disconnect your Xbox Series controller and pair with another one?";
            if (isChinese)
                mapping = "是否断开当前手柄，重新配对Xbox Series手柄";
            else
                mapping = "Do you want to disconnect the current controller for a new one?";
            return mapping;
        }


        /// <summary>
        /// getDownHomeReConnect1 adds a mode-switch step before the same Home press.
        /// </summary>
        public static string getDownHomeReConnect()
        {
            var mapping = "Press Home button to reconnect";
            if (isChinese)
                mapping = "按 Home 键回连";
            else
                mapping = "Press Home button to reconnect";
            return mapping;
        }

        public static string getDownHomeReConnect1()
        {
            var mapping = "Switch the mode switch to 2.4g then press the home button to reconnect.";
            if (isChinese)
                mapping = "手柄背面拨档到2.4G后按 Home 键回连";
            else
                mapping = "Switch the mode switch to 2.4g then press the home button to reconnect.";
            return mapping;
        }

        /// <summary>
        /// Same pattern as getDownPSReConnect, differing only in the named button.
        /// </summary>
        public static string getDownXBOXReConnect()
        {
            var mapping = "Press Xbox button to reconnect";
            if (isChinese)
                mapping = "按 Xbox 键回连";
            else
                mapping = "Press Xbox button to reconnect";
            return mapping;
        }

        public static string getDownPSReConnect()
        {
            var mapping = "Press PS button to reconnect";
            if (isChinese)
                mapping = "按 PS 键回连";
            else
                mapping = "Press PS button to reconnect";
            return mapping;
        }
        /// <summary>
        /// A yes/no question about adding a macro. Acting on the answer is left to the caller.
        /// </summary>
        public static string getAddMacro()
        {
            var mapping = "No macro added, add it?";
            if (isChinese)
                mapping = "未添加宏，是否添加";
            else
                mapping = "No macro added, add it?";
            return mapping;
        }



        /// <summary>
        /// Whole-sentence form of the text split across the next three getters. In English, "Click
        /// " + "here" + " to choose a different controller" gives exactly this string.
        /// </summary>
        public static string getAllRePair()
        {
            var mapping = "Click here to choose a different controller";
            if (isChinese)
                mapping = "如更换手柄，请 重新选择";
            else
                mapping = "Click here to choose a different controller";
            return mapping;
        }

        /// <summary>
        /// First piece of the split sentence, presumably so the middle piece can be shown
        /// differently; keep its trailing space.
        /// </summary>
        public static string getFrontPartRePair()
        {
            var mapping = "Click ";
            if (isChinese)
                mapping = "如更换手柄，请 ";
            else
                mapping = "Click ";
            return mapping;
        }
        /// <summary>
        /// Middle piece. The Chinese form starts with a space, so it joins the trailing space of
        /// the first piece.
        /// </summary>
        public static string getLaterPartRePair()
        {
            var mapping = "here";
            if (isChinese)
                mapping = " 重新选择";
            else
                mapping = "here";
            return mapping;
        }
        /// <summary>
        /// Last piece. In Chinese mode the wording is already carried by the first two pieces.
        /// </summary>
        public static string getHereafter()
        {
            var mapping = " to choose a different controller";
            if (isChinese)
                mapping = "";
            else
                mapping = " to choose a different controller";
            return mapping;
        }

        /// <summary>
        /// Option label. getDeadZoreTip is the warning that goes with it.
        /// </summary>
        public static string getDeadZore()
        {
            //Disable Deadzone
            var mapping = "Disable Deadzone";
            if (isChinese)
                mapping = "关闭摇杆中心死区";
            else
                mapping = "Disable Deadzone";
            return mapping;
        }

        /// <summary>
        /// The English keeps "Out put" as two words in both its initializer and its branch.
        /// </summary>
        public static string getFour()
        {
            //Dpad Four-way Out put Only
            var mapping = "Dpad Four-way Out put Only";
            if (isChinese)
                mapping = "方向键仅四方向输出";
            else
                mapping = "Dpad Four-way Out put Only";
            return mapping;
        }

        /// <summary>
        /// Chinese text is identical to getUSBUltmate_goback. The English wording differs slightly
        /// and keeps a trailing space.
        /// </summary>
        public static string getPro2_goback()
        {
            var mapping = "Do you want to change to a different Platform? ";
            if (isChinese)
                mapping = "是否重新选择平台？";
            else
                mapping = "Do you want to change to a different Platform? ";
            return mapping;
        }
        /// <summary>
        /// Returns the same English text as the English branch of getDisconnectXboxS. The Chinese
        /// first states that a controller is connected.
        /// </summary>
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
    }
}
