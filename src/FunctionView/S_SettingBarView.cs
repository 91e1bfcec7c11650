using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Advance.Advances;
using Advance.AdvancesManage;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Strings;
using Advance.Tools;

namespace Advance.FunctionView
{
    /// <summary>
    /// Sync and Reset of the settings screen. Sync writes the settings to the controller and
    /// reads them back (through AdvanceManage, or ConfidentialData on SN30 Pro+ with old
    /// firmware), showing syncing, synced or failed as the callback reports. A watcher checks
    /// twice a second whether the settings differ from the controller (AdvanceConfigure.
    /// ConfigureCompare), which lights the Sync button, and whether the section shown differs
    /// from the last read, which enables Reset; Reset puts that section back.
    /// </summary>
    public class S_SettingBarView : Control
    {
        public delegate void S_SettingSendDataDelegate(AdvanceCallbackDelegateState state);

        /// <summary>
        /// The section Reset acts on, a BasicAdvanceUIData.UNDOType value (1 mappings to 6 light
        /// bar); the main view sets it when it changes tab.
        /// </summary>
        public int undoType = (int)AdvancesUI.BasicAdvanceUIData.UNDOType.UNDOTypeMappings;

        private S_ImageButton syncButton;
        private S_ImageButton resetButton;
        private System.Windows.Forms.Timer detectionTimer;
        private bool isSyncing = false;
        private bool isSynced = false;
        private bool isUnsynced = false;
        private bool isUndo = false;

        public S_SettingBarView()
        {
            this.BackColor = S_Const.b_BarBGColor;
            initResetButton();
            initSyncButton();

            detectionTimer = new System.Windows.Forms.Timer();
            detectionTimer.Interval = 500;
            detectionTimer.Tick += DetectionTimer_Tick;
            detectionTimer.Start();
        }

        private S_ImageButton barButton(string image, int x)
        {
            S_ImageButton button = new S_ImageButton();
            button.leftImageView.Image = S_Image.getImageWithName(image);
            button.leftImageView.Size = button.leftImageView.Image.Size;
            button.leftImageView.SizeMode = PictureBoxSizeMode.CenterImage;
            button.contentText.Font = Tools.Tools.getEnglishFont(13f);
            button.contentText.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            button.contentText.AutoSize = true;
            button.contentText.ForeColor = S_Const.b_Normal_NotClick;
            button.Location = new Point(x, 24);
            button.Size = new Size(190, 40);
            button.Cursor = Cursors.Hand;
            Controls.Add(button);
            return button;
        }

        private void initSyncButton()
        {
            syncButton = barButton("Menu_sync_to_controller", 20);
            syncButton.Name = "syncButton";
            syncButton.contentText.Text = S_Strings.getSyncToController();
            syncButton.autoLayout();
            syncButton.Click += SyncButton_Click;
            syncButton.leftImageView.Click += SyncButton_Click;
            syncButton.contentText.Click += SyncButton_Click;
        }

        private void initResetButton()
        {
            resetButton = barButton("Menu_reset", 220);
            resetButton.Name = "resetButton";
            resetButton.contentText.Text = S_Strings.getReset();
            resetButton.autoLayout();
            resetButton.Click += ResetButton_Click;
            resetButton.leftImageView.Click += ResetButton_Click;
            resetButton.contentText.Click += ResetButton_Click;
        }

        private void SyncButton_Click(object sender, EventArgs e)
        {
            syncIng();
        }

        /// <summary>
        /// Starts a sync on its own thread; a click during a sync does nothing.
        /// </summary>
        public void syncIng()
        {
            if (isSyncing)
            {
                return;
            }
            isSyncing = true;
            setSyncText(S_Strings.getSyncing(), S_Const.b_Highlight_Click);
            Thread thread = new Thread(sendData);
            thread.IsBackground = true;
            thread.Start();
        }

        private void sendData()
        {
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus && HIDManage.isSN30PlusOldHid())
            {
                ConfidentialData.ConfidentialData.open(S_SettingSendDataDelegateCallback);
            }
            else if (!AdvanceManage.Instance.writeReadconfigure(S_SettingSendDataDelegateCallback))
            {
                // No device class is set: nothing was written and nothing reported.
                S_SettingSendDataDelegateCallback(AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Error);
            }
        }

        /// <summary>
        /// Success: written, the read-back follows. Refresh: read back, so the screens are
        /// refreshed from it. Error: the write or the read-back failed.
        /// </summary>
        private void S_SettingSendDataDelegateCallback(AdvanceCallbackDelegateState state)
        {
            if (state == AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Success)
            {
                return;
            }
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { S_SettingSendDataDelegateCallback(state); }));
                return;
            }
            if (!isSyncing)
            {
                return;
            }
            isSyncing = false;
            if (state == AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Refresh)
            {
                refreshAllUI();
                isSynced = true;
                setSyncText(S_Strings.getSynced(), S_Const.b_Normal_NotClick);
            }
            else
            {
                isSynced = false;
                setSyncText(S_Strings.isChinese ? "同步失败" : "Sync failed", S_Const.b_Focus_Click);
            }
        }

        private void setSyncText(string text, Color color)
        {
            syncButton.contentText.Text = text;
            syncButton.contentText.ForeColor = color;
            syncButton.autoLayout();
        }

        /// <summary>
        /// Redraws every settings view from the data; the stick and trigger views redraw only
        /// while these flags are up.
        /// </summary>
        private void refreshAllUI()
        {
            S_STICKS.isRefreshUI = true;
            S_TRIGGER.isRefreshUI = true;
            AdvanceConfigureUI.AdvanceConfigureUIRefresh();
            S_STICKS.isRefreshUI = false;
            S_TRIGGER.isRefreshUI = false;
            S_Palette.Instance.RefresRGBUI();
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            if (isSyncing || !AdvanceConfigure.UNDOCompare(undoType))
            {
                return;
            }
            AdvanceConfigure.SETUNDO(undoType);
            refreshAllUI();
            if (undoType == (int)AdvancesUI.BasicAdvanceUIData.UNDOType.UNDOTypePS4LED)
            {
                S_Palette.Instance.RefreshReadUI();
            }
            DetectionTimer_Tick(null, null);
        }

        /// <summary>
        /// The watcher: runs on the UI thread while the bar is shown and no sync is running.
        /// </summary>
        private void DetectionTimer_Tick(object sender, EventArgs e)
        {
            if (!Visible || isSyncing || ConfidentialData.ConfidentialData.getHidWirteRead())
            {
                return;
            }
            bool unsynced = AdvanceConfigure.ConfigureCompare();
            if (unsynced != isUnsynced || (unsynced && isSynced))
            {
                isUnsynced = unsynced;
                if (unsynced)
                {
                    isSynced = false;
                    setSyncText(S_Strings.getSyncToController(), S_Const.b_Sync_Highlight);
                    syncButton.leftImageView.Image = S_Image.getImageWithName("Menu_sync_to_controller_focus");
                }
                else
                {
                    if (!isSynced)
                    {
                        setSyncText(S_Strings.getSyncToController(), S_Const.b_Normal_NotClick);
                    }
                    syncButton.leftImageView.Image = S_Image.getImageWithName("Menu_sync_to_controller");
                }
            }
            bool undo = AdvanceConfigure.UNDOCompare(undoType);
            if (undo != isUndo)
            {
                isUndo = undo;
                resetButton.contentText.ForeColor = undo ? S_Const.b_reset_Highlight : S_Const.b_Normal_NotClick;
                resetButton.leftImageView.Image = S_Image.getImageWithName(undo ? "Menu_reset_focus" : "Menu_reset");
                resetButton.Cursor = undo ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Stops the watcher; the main window calls it when the settings screen goes.
        /// </summary>
        public void closeDetectionConfigure()
        {
            detectionTimer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                detectionTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
