/*
 * Coordinates reading and writing the advanced configuration between one device-side BasicAdvance
 * object and one UI-side BasicAdvanceUIData object, both handed in through setters on a single
 * shared instance. A read asks the device object to fill its data and then has the UI object
 * rebuild its state from it. A write first has the UI object push its state into the device data
 * and writes it; on success it rereads, so the UI shows what the device now holds. The remaining
 * helpers pass sync, save and undo queries on to the UI object.
 */
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.Tools;
using static Advance.Data.S_Const;

namespace Advance.AdvancesManage
{
    public  class AdvanceManage
    {
        #region  基本功能函数

        private static AdvanceManage instance = null;
        private static readonly object padlock = new object();

        private AdvanceManage()
        {

        }
        /// <summary>
        /// Creates the instance on first use; the lock makes the null check and the creation one
        /// step, so callers arriving together all get the same object.
        /// </summary>
        public static AdvanceManage Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new AdvanceManage();
                    }
                    return instance;
                }
            }
        }


        private BasicAdvance advance_gamepad;
        private BasicAdvanceUIData advance_data;
        public void setBasicAdvance(BasicAdvance advance)
        {
            this.advance_gamepad = advance;
        }

        public void setBasicAdvanceUIData(BasicAdvanceUIData data)
        {
            this.advance_data = data;
        }

        /// <summary>
        /// Returns false without doing anything when no device object has been set. The UI refresh
        /// steps run only when readAdvance reports success, and PrepareRefreshUI always runs before
        /// otherPrepare.
        /// </summary>
        public bool readReadconfigure(AdvanceCallbackDelegate callbackDelegate)
        {
            if (this.advance_gamepad == null)
            {
                return false;
            }
            // Runs on the UI object before the device read, even when the read then fails.
            advance_data.AutoR2AndHome();
            bool readSuccess = this.advance_gamepad.readAdvance(callbackDelegate);
            if (readSuccess)
            {
                if (this.advance_data != null)
                {
                    this.advance_data.PrepareRefreshUI();
                    this.advance_data.otherPrepare();
                }
            }
            return readSuccess;
        }
        /// <summary>
        /// Write sequence: the UI state is pushed into the device data, the data is written, and on
        /// success the configuration is read back so the UI shows the stored values.
        /// </summary>
        public bool writeReadconfigure(AdvanceCallbackDelegate callbackDelegate)
        {
            if (this.advance_gamepad == null)
            {
                return false;
            }

            if (this.advance_data != null)
            {
                this.advance_data.PrepareWriteConfig();

            }
            bool writeSuccess = this.advance_gamepad.writeAdvance(callbackDelegate);
            if (writeSuccess)
            {
                // The success and reread path needs a callback: with a null callback a successful
                // write returns true without OverlayINI or a reread.
                if (callbackDelegate != null)
                {
                    callbackDelegate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Success);
                    this.advance_data.OverlayINI();
                    System.Threading.Thread.Sleep(500);
                    // The reread goes through readReadconfigure, so the UI is rebuilt from the
                    // freshly read data before Refresh is reported.
                    if (this.readReadconfigure(callbackDelegate))
                    {
                        callbackDelegate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Refresh);
                        return writeSuccess;
                    }

                }

            }
            else
            {
                callbackDelegate?.Invoke(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Error);
            }
            // Also reached when the reread fails: the write result (true) is still returned, but
            // no Refresh callback is sent.
            return writeSuccess;
        }
        #endregion

        #region 辅助功能函数
        public GAMEPAD_MODE getCurrentPlatform()
        {
            return this.advance_data.platform;
        }

        public bool isSync()
        {
            if (this.advance_data == null)
            {
                return false;
            }

            return this.advance_data.isSync();
        }

        public void saveConfig()
        {

            if (this.advance_data == null)
            {
                return;
            }
            this.advance_data.saveConfig();
        }

        /// <summary>
        /// compareType is cast straight to UNDOType, so the caller's integer must match that enum's
        /// values.
        /// </summary>
        public bool isundo(int compareType)
        {
            if (this.advance_data == null)
            {
                return false;
            }
            return this.advance_data.isUndo((BasicAdvanceUIData.UNDOType)compareType);
        }

        public void setUndo(int compareType)
        {
            if (this.advance_data == null)
            {
                return;
            }
            this.advance_data.setUndo((BasicAdvanceUIData.UNDOType)compareType);
        }
        #endregion
    }
}
