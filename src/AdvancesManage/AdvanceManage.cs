/*
 * Acts as a single shared entry point that runs gamepad configuration reads and writes through two
 * injected objects: a BasicAdvance that exchanges data with the device and a BasicAdvanceUIData
 * that moves values between the device record and the UI. Both setters must be called before any
 * other method. A read refreshes the UI only after the device read succeeds. A write prepares the
 * record, writes it and then reads it back to resync the UI. The undo and sync queries first save
 * the UI state into the record so that they compare current values.
 */
using Advance.Advances;
using Advance.AdvancesUI;
using System;
using System.Threading;

namespace Advance.AdvancesManage
{
    public class AdvanceManage
    {
        private static AdvanceManage instance = null;
        private static readonly object padlock = new object();

        BasicAdvance advance_gamepad;
        BasicAdvanceUIData advance_data;
        AdvanceManage()
        {
            
        }

        public static AdvanceManage Instance
        {
            get
            {
                // The lock is taken on every access, not only on first creation, so concurrent
                // first calls still create exactly one instance.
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

        public void setBasicAdvance(BasicAdvance advance)
        {
            this.advance_gamepad = advance;
        }

        public void setBasicAdvanceUIData(BasicAdvanceUIData data)
        {
            this.advance_data = data;
        }
       
        /// <summary>
        /// Returns the device read's result. The UI refresh and the extra preparation run only when
        /// that read succeeds and UI data is set.
        /// </summary>
        public bool readReadconfigure(AdvanceCallbackDelegate callbackDelegate)
        {
            if(this.advance_gamepad==null)return false;
            advance_data.AutoR2AndHome();
            bool success = this.advance_gamepad.readAdvance(callbackDelegate);
            Console.WriteLine(success);
            if (success)
            {
                if (this.advance_data != null)
                {
                    this.advance_data.PrepareRefreshUI();
                    this.advance_data.otherPrepare();
                }
            }
            return success;
        }
        /// <summary>
        /// The returned value reports only the write. The read-back runs only when a callback is
        /// given, and its outcome reaches the caller only as a Refresh or Error callback.
        /// </summary>
        public bool writeReadconfigure(AdvanceCallbackDelegate callbackDelegate)
        {
            if(this.advance_gamepad==null)return false;
            if (this.advance_data != null)
            {
                // The UI values must be copied into the record before the device write, or the
                // device receives stale data.
                this.advance_data.PrepareWriteConfig();
            }
            bool success = this.advance_gamepad.writeAdvance(callbackDelegate);
            if (success)
            {
                if (callbackDelegate != null)
                {
                    callbackDelegate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Success);
                    this.advance_data.OverlayINI();
                    // The 1.2 second pause comes between the successful write and the read-back of
                    // the stored configuration.
                    Thread.Sleep(1200);
                    bool readBackOk = readReadconfigure(callbackDelegate);
                    if (readBackOk) callbackDelegate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Refresh);
                    else callbackDelegate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Error);
                }
            }
            else
            {
                if (callbackDelegate != null)
                {
                    callbackDelegate(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Error);
                }
            }
            return success;
        }

        public GAMEPAD_MODE getCurrentPlatform()
        {
            return this.advance_data.platform;
        }
        public bool isSync()
        {
            if (this.advance_data == null) return false;
            // The save comes before the comparison, so edits made in the UI and not yet copied
            // into the record are counted.
            this.advance_data.saveConfig();
            return this.advance_data.isSync();
        }
        public void saveConfig()
        {
            if (this.advance_data == null) return;
            this.advance_data.saveConfig();
        }

        public bool isundo(int compareType)
        {
            if (this.advance_data == null) return false;
            this.advance_data.saveConfig();
            // The integer is cast straight to the UNDOType enum, so the caller must pass one of
            // its defined values.
            return this.advance_data.isUndo((BasicAdvanceUIData.UNDOType)compareType);
        }
        public void setUndo(int compareType)
        {
            if (this.advance_data == null) return;
            this.advance_data.saveConfig();
            this.advance_data.setUndo((BasicAdvanceUIData.UNDOType)compareType);
        }
    }
}
