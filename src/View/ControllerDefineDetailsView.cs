/*
 * Screen for listing, adding and editing macros. The constructor registers S_DefineDelegate in
 * S_Define.ListsDelegate, so any change S_Define reports rebuilds the rows, switching to the UI
 * thread when needed. Load builds the add button, the hidden editor panel and the rows, in that
 * order. The editor works on editData, a copy or a new macro, and records where the original stood
 * in originalData and originalIndex. Create or Cancel puts one macro back into
 * S_Define.DefineDatas, closes the editor and asks S_Define to refresh. A macro is stored as a
 * flat defineMapKeys list: each step's keys followed by End, an optional Timer after that End, and
 * one entry in timer for each Timer, in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Strings;
using Advance.Tools;

namespace Advance.View
{
    /// <summary>
    /// The macro list and its editor. The list holds one S_DefineShowView per macro in
    /// S_Define.DefineDatas, as direct children, below the add button; it is rebuilt whenever
    /// S_Define refreshes. The editor picks the hot key (keys other macros use are left out),
    /// builds the steps (the keys pressed together, closed by Enter, each optionally followed by
    /// a delay) and on Create stores the macro in S_Define. At most 4 macros, 2 on the arcade
    /// stick, of at most 18 steps each, as the device records hold them.
    /// </summary>
    public class ControllerDefineDetailsView : UserControl
    {
        private Button addButton;
        /// <summary>
        /// Rows are tracked apart from Controls, so refreshList removes exactly these and leaves
        /// the add button and the editor panel in place.
        /// </summary>
        private List<S_DefineShowView> showViews = new List<S_DefineShowView>();

        private Panel editPanel;
        private Label hotKeyLabel;
        private S_SettingsDefineMappingPanel hotKeyPanel;
        private List<Button> stepButtons = new List<Button>();
        private Button enterButton;
        private Button deleteButton;
        private Button timerButton;
        private NumericUpDown timerValue;
        private FlowLayoutPanel stepsView;
        private Button saveButton;
        private Button cancelButton;

        /// <summary>
        /// The macro being edited, the one it replaces (null for a new one) and where that one
        /// stood in the list.
        /// </summary>
        private S_DefineData editData;
        /// <summary>
        /// A null originalData marks a new macro; originalIndex is read only when originalData is
        /// set.
        /// </summary>
        private S_DefineData originalData;
        private int originalIndex;
        /// <summary>
        /// Keys chosen for the step not yet closed by Enter.
        /// </summary>
        private List<S_DefineData.S_DefineMapKey> currentStep = new List<S_DefineData.S_DefineMapKey>();

        /// <summary>
        /// The limit counts closed steps, meaning End markers, not single keys or delays.
        /// </summary>
        private int maxStep = 18;
        private int leftMargin = 40;
        private int color = 10;
        private int colorA = S_Const.marginLinecolorA;

        public ControllerDefineDetailsView()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = S_Const.b_ControllerButtonCustomizeDetailesBackground;
            this.AutoScroll = true;
            this.Load += ControllerDefineDetailsView_Load;
            this.Paint += ControllerDefineDetailsView_Paint;
            S_Define.ListsDelegate.Add(S_DefineDelegate);
        }

        private void ControllerDefineDetailsView_Load(object sender, EventArgs e)
        {
            // The order matters: refreshList does nothing while addButton is null and places the
            // rows below it, and openEditor needs editPanel to exist.
            initAddButton();
            initEditPanel();
            refreshList();
        }

        private int maxDefine()
        {
            return VIDPID.PID_Current == VIDPID.PID_ArcadeStick ? 2 : 4;
        }

        private Button imageButton(string name, Image image, Point location, Size size)
        {
            Button button = new Button();
            button.Name = name;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Image = image;
            button.Location = location;
            button.Size = size;
            button.Cursor = Cursors.Hand;
            return button;
        }

        private void initAddButton()
        {
            // The button starts at x 46 and is Width − 92 wide, which leaves a 46 px margin on
            // each side.
            addButton = imageButton("addButton", S_Image.getImageWithName("MacrosList_Normal_Add", Tools.Tools.IsChineseSimple()), new Point(46, 20), new Size(Width - 92, 40));
            addButton.Text = S_Strings.getMacro();
            addButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            addButton.Click += AddButton_Click;
            Controls.Add(addButton);
        }

        private void initEditPanel()
        {
            editPanel = new Panel();
            editPanel.Name = "editPanel";
            editPanel.Location = new Point(1, 0);
            // The panel starts at x 1, so the 1 px left border drawn by the Paint handler stays
            // visible while the editor is open.
            editPanel.Size = new Size(Width - 1, Height);
            editPanel.BackColor = BackColor;
            editPanel.Visible = false;

            Label title = new Label();
            title.Text = S_Strings.getMacro();
            title.Font = Tools.Tools.getEnglishFont(15f);
            title.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            title.Location = new Point(leftMargin, 15);
            title.AutoSize = true;
            editPanel.Controls.Add(title);

            hotKeyLabel = new Label();
            hotKeyLabel.Name = "hotKeyLabel";
            hotKeyLabel.Font = Tools.Tools.getEnglishFont(13f);
            hotKeyLabel.ForeColor = S_Const.b_SettingTitleColor_Highlight;
            hotKeyLabel.Location = new Point(leftMargin + 100, 18);
            hotKeyLabel.Size = new Size(200, 24);
            editPanel.Controls.Add(hotKeyLabel);

            hotKeyPanel = new S_SettingsDefineMappingPanel();
            hotKeyPanel.Name = "hotKeyPanel";
            hotKeyPanel.Location = new Point(leftMargin, 50);
            hotKeyPanel.Size = new Size(editPanel.Width - leftMargin * 2, 95);
            hotKeyPanel.m_frameLeft = 1;
            hotKeyPanel.m_frameRight = 1;
            hotKeyPanel.m_frameTop = 1;
            hotKeyPanel.m_frameBottom = 1;
            // A click on a key in the panel calls HotKeyPanel_Click with that key's mapping.
            hotKeyPanel.s_SettingDefineMappingPanelClickDelegae = HotKeyPanel_Click;
            editPanel.Controls.Add(hotKeyPanel);

            // The 18 step keys (S_DefineMapKey 0 Left_Up to 17 R3), six a row.
            for (int i = 0; i < 18; i++)
            {
                // Six per row, 55 px apart across and 47 px down. For example, i = 8 goes to
                // column 2 and row 1, at x 150 and y 202.
                Button step = imageButton("step" + i, S_Image.getDefineSettingImageWith(i), new Point(leftMargin + i % 6 * 55, 155 + i / 6 * 47), new Size(48, 40));
                // The index in Tag is cast back to S_DefineMapKey, so the button order has to
                // match the enum values 0 to 17.
                step.Tag = i;
                step.Click += StepButton_Click;
                stepButtons.Add(step);
                editPanel.Controls.Add(step);
            }

            int y = 300;
            enterButton = imageButton("enterButton", S_Image.getImageWithName("MacrosList_Normal_Enter"), new Point(leftMargin, y), new Size(48, 40));
            enterButton.Click += EnterButton_Click;
            deleteButton = imageButton("deleteButton", S_Image.getImageWithName("MacrosList_Normal_Delete"), new Point(leftMargin + 55, y), new Size(48, 40));
            deleteButton.Click += DeleteButton_Click;
            timerButton = imageButton("timerButton", S_Image.getImageWithName("Macros_Timer_Normal"), new Point(leftMargin + 110, y), new Size(48, 40));
            timerButton.Click += TimerButton_Click;
            // The delay is shown in ms and stored in 10 ms units; the default is the device's
            // default interval, time_index * 10 + 1.
            timerValue = new NumericUpDown();
            timerValue.Name = "timerValue";
            timerValue.Minimum = 10;
            timerValue.Maximum = 2540;
            timerValue.Increment = 10;
            // For example, a time_index of 2 gives (20 + 1) × 10 = 210 ms, which is stored as 21.
            // Setting Value outside the 10 to 2540 range throws, so this needs time_index between
            // 0 and 25.
            timerValue.Value = (S_Define.time_index * 10 + 1) * 10;
            timerValue.Location = new Point(leftMargin + 165, y + 8);
            timerValue.Size = new Size(80, 24);
            Label ms = new Label();
            ms.Text = "ms";
            ms.Location = new Point(leftMargin + 250, y + 10);
            ms.AutoSize = true;
            editPanel.Controls.Add(enterButton);
            editPanel.Controls.Add(deleteButton);
            editPanel.Controls.Add(timerButton);
            editPanel.Controls.Add(timerValue);
            editPanel.Controls.Add(ms);

            stepsView = new FlowLayoutPanel();
            stepsView.Name = "stepsView";
            stepsView.Location = new Point(leftMargin, y + 55);
            // The list gets the height left below the controls, with a floor of 60 px. A height of
            // 600 gives 170 px, while 450 would give 20 and is raised to 60.
            stepsView.Size = new Size(editPanel.Width - leftMargin * 2, Math.Max(Height - y - 130, 60));
            stepsView.AutoScroll = true;
            stepsView.BackColor = S_Const.b_ControllerButtonCustomizeBackground;
            editPanel.Controls.Add(stepsView);

            saveButton = new Button();
            saveButton.Name = "saveButton";
            saveButton.Text = S_Strings.getCreate();
            saveButton.Location = new Point(leftMargin, stepsView.Bottom + 15);
            saveButton.Size = new Size(100, 32);
            saveButton.Click += SaveButton_Click;
            cancelButton = new Button();
            cancelButton.Name = "cancelButton";
            cancelButton.Text = S_Strings.getCancel();
            cancelButton.Location = new Point(leftMargin + 120, stepsView.Bottom + 15);
            cancelButton.Size = new Size(100, 32);
            cancelButton.Click += CancelButton_Click;
            editPanel.Controls.Add(saveButton);
            editPanel.Controls.Add(cancelButton);

            // The panel is added before the rows, so openEditor brings it to the front to cover
            // rows added later.
            Controls.Add(editPanel);
        }

        private void S_DefineDelegate()
        {
            // Invoke needs a window handle. Before the handle exists, the call goes straight on,
            // and refreshList returns early until Load has built the add button.
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new MethodInvoker(S_DefineDelegate));
                return;
            }
            refreshList();
        }

        /// <summary>
        /// Rebuilds the rows from S_Define.DefineDatas, each 10 px below the one before.
        /// </summary>
        private void refreshList()
        {
            if (addButton == null)
            {
                return;
            }
            for (int i = 0; i < showViews.Count; i++)
            {
                Controls.Remove(showViews[i]);
            }
            showViews.Clear();

            // The scroll position is reset first, because child Locations are set in scrolled
            // coordinates; otherwise rows would be placed at an offset.
            AutoScrollPosition = new Point(0, 0);
            int y = addButton.Bottom + 20;
            for (int i = 0; i < S_Define.DefineDatas.Count; i++)
            {
                S_DefineData data = S_Define.DefineDatas[i];
                S_DefineShowView showView = new S_DefineShowView();
                showView.m_S_DefineData = data;
                showView.Location = new Point(0, y);
                showView.Width = Width - 20;
                showView.initUI();
                // data is declared inside the loop, so each row's handler lights its own macro on
                // the controller picture when the mouse enters it.
                showView.MouseEnter += (s, e) => { S_Define.Instance.RefreshDefineMappingsDelegateUI(data); };
                Controls.Add(showView);
                showViews.Add(showView);
                y = showView.Bottom + 10;
            }
            addButtonEnabled();
        }

        public void addButtonEnabled()
        {
            if (addButton != null)
            {
                // AddButton_Click checks the same limit again, so a stale Enabled state cannot add
                // a macro past the maximum.
                addButton.Enabled = S_Define.DefineDatas.Count < maxDefine();
            }
        }

        /// <summary>
        /// Called after a profile is loaded: any edit is dropped and the list is read again.
        /// </summary>
        public void ResetUI()
        {
            closeEditor();
            refreshList();
        }

        /// <summary>
        /// Opens the editor on a copy of data. S_DefineShowView takes data out of the list right
        /// after this; Create puts the edited macro back at its place and Cancel the original.
        /// </summary>
        public void editCurrentDefine(S_DefineData data)
        {
            S_DefineData copy = new S_DefineData();
            copy.defineKey = data.defineKey;
            copy.defineName = data.defineName;
            // New lists are made so that editing the copy leaves the original untouched until
            // Create; the entries are enums and timer values, so they are copied by value.
            copy.defineMapKeys = new List<S_DefineData.S_DefineMapKey>(data.defineMapKeys);
            copy.timer = new List<int>(data.timer);
            originalData = data;
            // The index is read while data is still in the list. If data is not found, IndexOf
            // gives −1 and putBack appends.
            originalIndex = S_Define.DefineDatas.IndexOf(data);
            openEditor(copy);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (S_Define.DefineDatas.Count >= maxDefine())
            {
                return;
            }
            S_DefineData data = new S_DefineData();
            // N means no hot key has been chosen yet; SaveButton_Click refuses to store the macro
            // until one is picked.
            data.defineKey = S_Const.S_ButtonKeyType.N;
            originalData = null;
            openEditor(data);
        }

        private void openEditor(S_DefineData data)
        {
            if (editPanel == null)
            {
                return;
            }
            editData = data;
            currentStep.Clear();
            // Each hot key can carry one macro, so the keys of the other macros are left out.
            List<S_KeyMapping> used = new List<S_KeyMapping>();
            for (int i = 0; i < S_Define.DefineDatas.Count; i++)
            {
                // This runs before S_DefineShowView takes the macro out of the list, so the macro
                // being edited has to be skipped here to keep its own hot key selectable.
                if (S_Define.DefineDatas[i] == originalData)
                {
                    continue;
                }
                S_KeyMapping mapping = new S_KeyMapping();
                mapping.Type = S_Define.DefineDatas[i].defineKey;
                used.Add(mapping);
            }
            hotKeyPanel.update(used);
            refreshEditor();
            // The view is scrolled to the top so that the editor panel, placed at y 0, shows from
            // its first line.
            AutoScrollPosition = new Point(0, 0);
            editPanel.Visible = true;
            editPanel.BringToFront();
        }

        private void closeEditor()
        {
            editData = null;
            originalData = null;
            currentStep.Clear();
            if (editPanel != null)
            {
                editPanel.Visible = false;
            }
        }

        private void HotKeyPanel_Click(S_KeyMapping keymapping)
        {
            if (editData == null)
            {
                return;
            }
            editData.defineKey = keymapping.Type;
            refreshEditor();
        }

        private void StepButton_Click(object sender, EventArgs e)
        {
            // Tag holds the button index as an int, which is unboxed and then cast to the enum.
            S_DefineData.S_DefineMapKey key = (S_DefineData.S_DefineMapKey)(int)((Control)sender).Tag;
            // A second click on a key takes it back out of the open step.
            if (currentStep.Contains(key))
            {
                currentStep.Remove(key);
            }
            else
            {
                currentStep.Add(key);
            }
            refreshEditor();
        }

        private int stepCount()
        {
            int count = 0;
            // Keys of the open step sit in currentStep, not in defineMapKeys, so they are not
            // counted. For example, [A, B, End, Timer, C, End] counts as 2 steps.
            foreach (S_DefineData.S_DefineMapKey key in editData.defineMapKeys)
            {
                if (key == S_DefineData.S_DefineMapKey.End)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Closes the step: its keys followed by End.
        /// </summary>
        private void EnterButton_Click(object sender, EventArgs e)
        {
            // Enter does nothing for an empty step or once 18 steps are closed.
            if (editData == null || currentStep.Count == 0 || stepCount() >= maxStep)
            {
                return;
            }
            editData.defineMapKeys.AddRange(currentStep);
            editData.defineMapKeys.Add(S_DefineData.S_DefineMapKey.End);
            currentStep.Clear();
            refreshEditor();
        }

        /// <summary>
        /// Takes back the last delay, or else the last step.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (editData == null || editData.defineMapKeys.Count == 0)
            {
                return;
            }
            List<S_DefineData.S_DefineMapKey> keys = editData.defineMapKeys;
            // A trailing Timer is removed together with its value; for example, [A, B, End, Timer]
            // becomes [A, B, End].
            if (keys[keys.Count - 1] == S_DefineData.S_DefineMapKey.Timer)
            {
                keys.RemoveAt(keys.Count - 1);
                if (editData.timer.Count > 0)
                {
                    editData.timer.RemoveAt(editData.timer.Count - 1);
                }
            }
            else
            {
                keys.RemoveAt(keys.Count - 1);
                // The last End is removed, then keys back to the previous End or Timer; for
                // example, [A, B, End, C, End] becomes [A, B, End].
                while (keys.Count > 0 && keys[keys.Count - 1] != S_DefineData.S_DefineMapKey.End && keys[keys.Count - 1] != S_DefineData.S_DefineMapKey.Timer)
                {
                    keys.RemoveAt(keys.Count - 1);
                }
            }
            refreshEditor();
        }

        /// <summary>
        /// Sets the delay after the last step: a Timer after its End, with the value in timer, as
        /// BasicAdvanceUIData reads them when it writes the record. One delay per step.
        /// </summary>
        private void TimerButton_Click(object sender, EventArgs e)
        {
            if (editData == null || editData.defineMapKeys.Count == 0)
            {
                return;
            }
            // A step that already has a delay ends in Timer, not End, so this check allows only
            // one delay per step.
            if (editData.defineMapKeys[editData.defineMapKeys.Count - 1] != S_DefineData.S_DefineMapKey.End)
            {
                return;
            }
            editData.defineMapKeys.Add(S_DefineData.S_DefineMapKey.Timer);
            // The value is cast to int and then divided, so 250 ms is stored as 25.
            editData.timer.Add((int)timerValue.Value / 10);
            refreshEditor();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Create requires a hot key and at least one closed step; keys still open in
            // currentStep are not saved.
            if (editData == null || editData.defineKey == S_Const.S_ButtonKeyType.N || stepCount() == 0)
            {
                return;
            }
            S_DefineData data = editData;
            // putBack has to run before closeEditor, because it reads originalData and closeEditor
            // clears it.
            putBack(data);
            closeEditor();
            S_Define.Instance.RefreshUI();
            S_Define.Instance.RefreshDefineMappingsDelegateUI(data);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (originalData != null)
            {
                // Cancelling an edit puts the untouched original back in its place; a new macro is
                // simply dropped.
                putBack(originalData);
            }
            closeEditor();
            S_Define.Instance.RefreshUI();
        }

        private void putBack(S_DefineData data)
        {
            // An index equal to Count is valid for Insert and puts the macro at the end; a new
            // macro or an index outside the range is appended instead.
            if (originalData != null && originalIndex >= 0 && originalIndex <= S_Define.DefineDatas.Count)
            {
                S_Define.DefineDatas.Insert(originalIndex, data);
            }
            else
            {
                S_Define.DefineDatas.Add(data);
            }
        }

        /// <summary>
        /// Shows the hot key, marks the keys of the open step and lists the steps, one step (or
        /// delay) a line, and lights the macro's keys on the controller picture.
        /// </summary>
        private void refreshEditor()
        {
            // While no hot key is chosen, the label is left empty.
            hotKeyLabel.Text = editData.defineKey == S_Const.S_ButtonKeyType.N ? "" : S_Define.hotKeyNameWith(editData.defineKey);
            for (int i = 0; i < stepButtons.Count; i++)
            {
                bool selected = currentStep.Contains((S_DefineData.S_DefineMapKey)i);
                stepButtons[i].Image = selected ? S_Image.getDefineSettingImageWith_h(i) : S_Image.getDefineSettingImageWith(i);
                stepButtons[i].BackColor = selected ? S_Const.b_SettingTitleColor_Highlight : Color.Transparent;
            }

            // The step list is rebuilt from scratch on every change.
            stepsView.Controls.Clear();
            int timerIndex = 0;
            S_DefineCurrentPicture last = null;
            foreach (S_DefineData.S_DefineMapKey key in editData.defineMapKeys)
            {
                if (key == S_DefineData.S_DefineMapKey.End)
                {
                    // End is not drawn. It sets a line break after the last key of the step, so
                    // each step starts on a new line.
                    if (last != null)
                    {
                        stepsView.SetFlowBreak(last, true);
                    }
                    continue;
                }
                S_DefineCurrentPicture picture = new S_DefineCurrentPicture();
                picture.makKey = key;
                if (key == S_DefineData.S_DefineMapKey.Timer)
                {
                    picture.Image = S_Image.getImageWithName("MacrosDetails_Timer");
                    // Timer markers take their values from timer in the same order; the bound
                    // check leaves the tip unset if there are fewer values than markers.
                    if (timerIndex < editData.timer.Count)
                    {
                        picture.setTip(editData.timer[timerIndex]);
                        timerIndex++;
                    }
                }
                else
                {
                    picture.Image = S_Image.getDefineEditImageWith((int)key);
                }
                picture.Size = new Size(40, 36);
                stepsView.Controls.Add(picture);
                if (key == S_DefineData.S_DefineMapKey.Timer)
                {
                    // The break after a delay keeps it alone on its line below its step.
                    stepsView.SetFlowBreak(picture, true);
                }
                last = picture;
            }
            S_Define.Instance.RefreshDefineMappingsDelegateUI(editData);
        }

        private void ControllerDefineDetailsView_Paint(object sender, PaintEventArgs e)
        {
            // Only the left edge is drawn, as on the other detail views.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // The groups are for the left, top, right and bottom edges, in that order; only the
            // left one has width 1.
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid);
        }
    }
}
