/*
 * Builds, for each supported layout, a new list of S_ButtonLine records that pairs a button type
 * and the key it maps to with up to five coordinates and a side (left, right, top or bottom). Each
 * public get method starts an empty list, appends one line per button through addLine in a fixed
 * order, and returns it, so list order is call order. Some layouts read shared state while they
 * build: SN30PlusAdvanceUI.Instance.platform, UltmateAdvanceUI.Instance, VIDPID.isProWired, and
 * the gamepad_mode of Pro2WiredAdvance or Ultimate_PC_Advance. That state can drop a line or
 * switch a mapping to N, so the result reflects it as it stands when the method runs. Nothing is
 * cached, and each call rebuilds its list from the literals below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Advance.Data;
using Advance.AdvancesUI;
using Advance.Advances;
using Advance.Hid;

namespace Advance.Tools
{
    /// <summary>
    /// Stateless holder of layout builders. Every method is static, and the class keeps no fields,
    /// so calls are independent and the only shared inputs are the singletons some builders query.
    /// </summary>
    public static class CustomizePosition
    {
        /// <summary>
        /// Returns 17 lines, or 18 when the Home line is kept. Rows on the left column end at x=122
        /// and rows on the right column end at x=706, each 46 px below the last (133, 179, 225, ...
        /// 409).
        /// </summary>
        public static List<S_ButtonLine> getSN30Plus()
        {
            // A new list per call, so a caller may add, remove or edit entries without affecting
            // later calls.
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // Argument order for every call is: Point1 to Point5, then KeyButtonPoint, Type,
            // Mapping and side. Unused point slots are (0,0), and KeyButtonPoint always repeats
            // the last non-zero point, here (122,133).
            addLine(l, new Point(318, 209), new Point(252, 133), new Point(122, 133), new Point(0, 0), new Point(0, 0), new Point(122, 133), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(265, 214), new Point(233, 179), new Point(122, 179), new Point(0, 0), new Point(0, 0), new Point(122, 179), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(286, 254), new Point(260, 225), new Point(122, 225), new Point(0, 0), new Point(0, 0), new Point(122, 225), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(256, 284), new Point(244, 271), new Point(122, 271), new Point(0, 0), new Point(0, 0), new Point(122, 271), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // Right needs four points: (304,283) to (288,284) to (256,317) to (122,317). Only
            // Point5 is left at (0,0), and the key point again equals the final point.
            addLine(l, new Point(304, 283), new Point(288, 284), new Point(256, 317), new Point(122, 317), new Point(0, 0), new Point(122, 317), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(286, 313), new Point(241, 363), new Point(122, 363), new Point(0, 0), new Point(0, 0), new Point(122, 363), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // Type and Mapping differ here: a Share line maps to screenshot. Editing the Mapping
            // argument changes what the line is bound to without moving it.
            addLine(l, new Point(282, 370), new Point(246, 409), new Point(122, 409), new Point(0, 0), new Point(0, 0), new Point(122, 409), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // The right column mirrors the left. Start points sit right of x=500, and each path
            // ends at x=706 on the same 46 px row spacing as the left side.
            addLine(l, new Point(509, 209), new Point(575, 133), new Point(706, 133), new Point(0, 0), new Point(0, 0), new Point(706, 133), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(565, 214), new Point(593, 179), new Point(706, 179), new Point(0, 0), new Point(0, 0), new Point(706, 179), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(559, 252), new Point(583, 225), new Point(706, 225), new Point(0, 0), new Point(0, 0), new Point(706, 225), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(599, 283), new Point(611, 271), new Point(706, 271), new Point(0, 0), new Point(0, 0), new Point(706, 271), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // Y takes a four-point path like Right on the left side, with a short horizontal step
            // (518 to 544) before it bends down to row 317.
            addLine(l, new Point(518, 283), new Point(544, 283), new Point(576, 317), new Point(706, 317), new Point(0, 0), new Point(706, 317), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(551, 330), new Point(582, 363), new Point(706, 363), new Point(0, 0), new Point(0, 0), new Point(706, 363), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);

            // The Home line is skipped when platform equals GAMEPAD_J_M, and the list then has 17
            // entries. The value is read at call time, so a list built before a platform change
            // keeps the old shape.
            if (SN30PlusAdvanceUI.Instance.platform != GAMEPAD_MODE.GAMEPAD_J_M)
            {
                // When present, Home maps to switchHome and fills the last right-column row at
                // y=409.
                addLine(l, new Point(548, 368), new Point(586, 409), new Point(706, 409), new Point(0, 0), new Point(0, 0), new Point(706, 409), S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.switchHome, S_ButtonLine.S_ButtonLineButtonDirection.right);
            }

            // Bottom lines are vertical: x stays at 349 while y drops from 348 to 411. That is why
            // only two points are used.
            addLine(l, new Point(349, 348), new Point(349, 411), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(349, 411), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(480, 348), new Point(480, 411), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(480, 411), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);

            // Top lines run upward (y 274 to 195). SELECT and START sit at x=384 and x=425,
            // between the two stick lines below.
            addLine(l, new Point(384, 274), new Point(384, 195), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(384, 195), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(425, 274), new Point(425, 195), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(425, 195), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);
            // The caller receives the list with the conditional Home line already resolved. No
            // later step adds it back.
            return l;
        }
        /// <summary>
        /// Always 18 lines, with no conditions. The left and right columns end at y=128, 174, 220,
        /// 266, 312 and 358, which is 46 px apart.
        /// </summary>
        public static List<S_ButtonLine> getPS4()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // The start point (288,187) is nearer the centre, and the path steps out to (237,128)
            // before the horizontal run to x=122.
            addLine(l, new Point(288, 187), new Point(237, 128), new Point(122, 128), new Point(0, 0), new Point(0, 0), new Point(122, 128), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(250, 189), new Point(238, 174), new Point(122, 174), new Point(0, 0), new Point(0, 0), new Point(122, 174), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(266, 235), new Point(252, 220), new Point(122, 220), new Point(0, 0), new Point(0, 0), new Point(122, 220), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // Left runs straight across at y=266, so Point2 is already the end point (122,266) and
            // three slots stay (0,0).
            addLine(l, new Point(238, 266), new Point(122, 266), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(122, 266), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // Right starts just inside Left's row (283 then 264 at y=266), then drops to row 312.
            // The two share a start row but end on different rows.
            addLine(l, new Point(283, 266), new Point(264, 266), new Point(223, 312), new Point(122, 312), new Point(0, 0), new Point(122, 312), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(265, 298), new Point(213, 358), new Point(122, 358), new Point(0, 0), new Point(0, 0), new Point(122, 358), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(540, 187), new Point(591, 128), new Point(706, 128), new Point(0, 0), new Point(0, 0), new Point(706, 128), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(578, 189), new Point(591, 174), new Point(706, 174), new Point(0, 0), new Point(0, 0), new Point(706, 174), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(568, 228), new Point(575, 220), new Point(706, 220), new Point(0, 0), new Point(0, 0), new Point(706, 220), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // A is a single horizontal segment at y=266, the mirror of Left. Point2 is the end
            // point (706,266).
            addLine(l, new Point(612, 266), new Point(706, 266), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(706, 266), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(543, 266), new Point(565, 266), new Point(606, 312), new Point(706, 312), new Point(0, 0), new Point(706, 312), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(562, 309), new Point(605, 358), new Point(706, 358), new Point(0, 0), new Point(0, 0), new Point(706, 358), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);


            // In this layout Home sits at the bottom centre (x=414) and maps to switchHome, unlike
            // SN30Plus, where Home is a right-column row.
            addLine(l, new Point(414, 342), new Point(414, 398), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(414, 398), S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.switchHome, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(339, 331), new Point(339, 398), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(339, 398), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(489, 331), new Point(489, 398), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(489, 398), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);

            // Share goes on top here, at x=415, and maps to screenshot. SELECT and START sit on
            // either side of it at x=321 and x=513.
            addLine(l, new Point(415, 205), new Point(415, 182), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 182), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(321, 214), new Point(321, 177), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(321, 177), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(513, 217), new Point(513, 177), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(513, 177), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);
            // The list has no branches, so its size and order are the same on every call.
            return l;
        }
        /// <summary>
        /// Returns 17 lines, or 18 when the UltmateAdvanceUI check below is true. Row ends on both
        /// sides fall at y=130, 176, 222, 268, 314, 360 and 406.
        /// </summary>
        public static List<S_ButtonLine> geXbox()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // L2 starts at (320,180) and reaches the left edge column at (122,130), following the
            // same three-point pattern as the other layouts.
            addLine(l, new Point(320, 180), new Point(278, 130), new Point(122, 130), new Point(0, 0), new Point(0, 0), new Point(122, 130), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(277, 194), new Point(262, 176), new Point(122, 176), new Point(0, 0), new Point(0, 0), new Point(122, 176), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // The d-pad rows start lower here (y=268 to 406). Row 222 on the left is taken by L3
            // further down.
            addLine(l, new Point(353, 316), new Point(314, 268), new Point(122, 268), new Point(0, 0), new Point(0, 0), new Point(122, 268), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(328, 339), new Point(305, 314), new Point(122, 314), new Point(0, 0), new Point(0, 0), new Point(122, 314), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(376, 339), new Point(354, 339), new Point(334, 360), new Point(122, 360), new Point(0, 0), new Point(122, 360), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(356, 365), new Point(318, 406), new Point(122, 406), new Point(0, 0), new Point(0, 0), new Point(122, 406), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(509, 180), new Point(551, 130), new Point(706, 130), new Point(0, 0), new Point(0, 0), new Point(706, 130), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(552, 194), new Point(568, 176), new Point(706, 176), new Point(0, 0), new Point(0, 0), new Point(706, 176), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(515, 268), new Point(531, 268), new Point(572, 314), new Point(706, 314), new Point(0, 0), new Point(706, 314), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(533, 318), new Point(575, 360), new Point(706, 360), new Point(0, 0), new Point(0, 0), new Point(706, 360), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(546, 237), new Point(559, 222), new Point(706, 222), new Point(0, 0), new Point(0, 0), new Point(706, 222), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(577, 268), new Point(706, 268), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(706, 268), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // Home is a top line at x=415 and maps to switchHome. It is added before L3 and R3, so
            // it comes earlier in this list than in other builders.
            addLine(l, new Point(415, 207), new Point(415, 153), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 153), S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.switchHome, S_ButtonLine.S_ButtonLineButtonDirection.top);
            // In this layout L3 and R3 are side-column lines, not bottom lines. L3 fills left row
            // 222 and R3 fills right row 406.
            addLine(l, new Point(277, 241), new Point(261, 222), new Point(122, 222), new Point(0, 0), new Point(0, 0), new Point(122, 222), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(500, 356), new Point(544, 406), new Point(706, 406), new Point(0, 0), new Point(0, 0), new Point(706, 406), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.right);

            // SELECT and START are top lines at x=383 and x=447, ending at y=173.
            addLine(l, new Point(383, 262), new Point(383, 173), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(383, 173), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(447, 262), new Point(447, 173), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(447, 173), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);
            // The Share line is added only when isUltmateAndCurrentGamepad returns true for
            // GAMEPAD_XBOX_series_CONTROLLER. It goes at the bottom centre (415,308 to 415,420)
            // and maps to screenshot.
            if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER))
                addLine(l, new Point(415, 308), new Point(415, 420), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 420), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.bottom);

            // The conditional Share line is always last when present, so index-based access to
            // earlier entries is unaffected.
            return l;
        }

        /// <summary>
        /// Always 18 lines, with no state read. The left and right columns end on rows 130 to 406
        /// at 46 px steps, as in geXbox.
        /// </summary>
        public static List<S_ButtonLine> getSwitchPro()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // L2 and L for this layout are at the same row ends (130, 176) as geXbox, with
            // slightly different start points.
            addLine(l, new Point(306, 175), new Point(268, 130), new Point(122, 130), new Point(0, 0), new Point(0, 0), new Point(122, 130), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(260, 188), new Point(250, 176), new Point(122, 176), new Point(0, 0), new Point(0, 0), new Point(122, 176), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(343, 308), new Point(309, 268), new Point(122, 268), new Point(0, 0), new Point(0, 0), new Point(122, 268), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(320, 329), new Point(307, 314), new Point(122, 314), new Point(0, 0), new Point(0, 0), new Point(122, 314), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(361, 331), new Point(344, 331), new Point(318, 360), new Point(122, 360), new Point(0, 0), new Point(122, 360), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(345, 358), new Point(303, 406), new Point(122, 406), new Point(0, 0), new Point(0, 0), new Point(122, 406), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(521, 175), new Point(560, 130), new Point(706, 130), new Point(0, 0), new Point(0, 0), new Point(706, 130), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(568, 188), new Point(578, 176), new Point(706, 176), new Point(0, 0), new Point(0, 0), new Point(706, 176), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(554, 237), new Point(567, 222), new Point(706, 222), new Point(0, 0), new Point(0, 0), new Point(706, 222), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // A is a straight horizontal run at y=268 from x=589 to 706, so it uses two points.
            addLine(l, new Point(589, 268), new Point(706, 268), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(706, 268), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(517, 268), new Point(538, 268), new Point(579, 314), new Point(706, 314), new Point(0, 0), new Point(706, 314), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(538, 317), new Point(576, 360), new Point(706, 360), new Point(0, 0), new Point(0, 0), new Point(706, 360), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // L3 takes left row 222 and R3 takes right row 406, which is the same arrangement as
            // geXbox.
            addLine(l, new Point(274, 241), new Point(258, 222), new Point(122, 222), new Point(0, 0), new Point(0, 0), new Point(122, 222), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(500, 350), new Point(550, 406), new Point(706, 406), new Point(0, 0), new Point(0, 0), new Point(706, 406), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // Home (x=448) and Share (x=384) are both bottom lines that end at y=426. They map to
            // switchHome and screenshot.
            addLine(l, new Point(448, 284), new Point(448, 426), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(448, 426), S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.switchHome, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            // The Share line is unconditional here, unlike geXbox, where it depends on
            // UltmateAdvanceUI.
            addLine(l, new Point(384, 284), new Point(384, 426), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(384, 426), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            // SELECT and START are top lines at x=358 and x=470, ending at y=166.
            addLine(l, new Point(358, 222), new Point(358, 166), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(358, 166), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(470, 222), new Point(470, 166), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(470, 166), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);
            return l;
        }

        /// <summary>
        /// Always 16 lines. It adds no Share or Home line, so a caller looking for those types
        /// finds none in this list.
        /// </summary>
        public static List<S_ButtonLine> getXcloud()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // The coordinates closely follow getSN30Plus (row ends 133 to 363 at 46 px), with
            // start points shifted by a few pixels.
            addLine(l, new Point(317, 208), new Point(252, 133), new Point(122, 133), new Point(0, 0), new Point(0, 0), new Point(122, 133), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(262, 212), new Point(233, 179), new Point(122, 179), new Point(0, 0), new Point(0, 0), new Point(122, 179), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // Up has a small vertical change between its last two points (226 to 225), so the
            // final segment is not exactly level.
            addLine(l, new Point(281, 254), new Point(254, 226), new Point(122, 225), new Point(0, 0), new Point(0, 0), new Point(122, 225), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(251, 284), new Point(239, 271), new Point(122, 271), new Point(0, 0), new Point(0, 0), new Point(122, 271), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(300, 287), new Point(283, 287), new Point(255, 317), new Point(122, 317), new Point(0, 0), new Point(122, 317), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(281, 319), new Point(241, 363), new Point(122, 363), new Point(0, 0), new Point(0, 0), new Point(122, 363), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(509, 208), new Point(575, 133), new Point(706, 133), new Point(0, 0), new Point(0, 0), new Point(706, 133), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(564, 212), new Point(593, 179), new Point(706, 179), new Point(0, 0), new Point(0, 0), new Point(706, 179), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // The right-column order differs from getSN30Plus. Rows 225, 271, 317 and 363 hold Y,
            // B, X and A here, but X, A, Y and B there. Each face button still maps to itself.
            addLine(l, new Point(562, 252), new Point(586, 225), new Point(706, 225), new Point(0, 0), new Point(0, 0), new Point(706, 225), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(602, 286), new Point(614, 271), new Point(706, 271), new Point(0, 0), new Point(0, 0), new Point(706, 271), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(522, 286), new Point(547, 286), new Point(575, 317), new Point(706, 317), new Point(0, 0), new Point(706, 317), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(556, 334), new Point(582, 363), new Point(706, 363), new Point(0, 0), new Point(0, 0), new Point(706, 363), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // L3 and R3 are bottom lines at x=350 and x=477 that end at y=411.
            addLine(l, new Point(350, 345), new Point(350, 411), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(350, 411), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(477, 345), new Point(477, 411), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(477, 411), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);

            // SELECT and START are top lines at x=381 and x=445, running from y=279 up to 193.
            addLine(l, new Point(381, 279), new Point(381, 193), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(381, 193), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(445, 279), new Point(445, 193), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(445, 193), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);
            return l;
        }

        /// <summary>
        /// Always 13 lines. Most are vertical top or bottom lines. The only side lines are L3 and
        /// R3 on the right (ending at x=672) and SELECT and START on the left (ending at x=156).
        /// </summary>
        public static List<S_ButtonLine> getArcadeStick()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // Share comes first in this list, as a top line at x=307 that maps to screenshot.
            addLine(l, new Point(307, 208), new Point(307, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(307, 152), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.top);
            // L3 and R3 both map to N, not to themselves. They are the only right-direction lines
            // in this layout, and their edge column is x=672, not 706.
            addLine(l, new Point(543, 229), new Point(543, 259), new Point(672, 259), new Point(0, 0), new Point(0, 0), new Point(672, 259), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(596, 229), new Point(620, 205), new Point(672, 205), new Point(0, 0), new Point(0, 0), new Point(672, 205), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // The top row holds four buttons at x=415, 466, 520 and 575, all ending at y=152, in
            // the order X, Y, R, L.
            addLine(l, new Point(415, 321), new Point(415, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 152), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(466, 299), new Point(466, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(466, 152), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(520, 299), new Point(520, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(520, 152), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(575, 299), new Point(575, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(575, 152), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.top);
            // The bottom row mirrors the top at x=405, 456, 510 and 564, ending at y=515, in the
            // order A, B, R2, L2.
            addLine(l, new Point(405, 379), new Point(405, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(405, 515), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(456, 359), new Point(456, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(456, 515), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(510, 359), new Point(510, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(510, 515), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(564, 359), new Point(564, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(564, 515), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.bottom);

            // SELECT and START are short left lines that end at x=156 on rows 229 and 259, which
            // is 30 px apart and not the 46 px used by the pads.
            addLine(l, new Point(309, 244), new Point(309, 229), new Point(156, 229), new Point(0, 0), new Point(0, 0), new Point(156, 229), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(337, 244), new Point(337, 259), new Point(156, 259), new Point(0, 0), new Point(0, 0), new Point(156, 259), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.left);
            return l;
        }
        /// <summary>
        /// The coordinates and order match getArcadeStick exactly, except that the types at two top
        /// positions and two bottom positions are exchanged (see below). It also returns 13 lines.
        /// </summary>
        public static List<S_ButtonLine> getArcadeStick_define_switch()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            addLine(l, new Point(307, 208), new Point(307, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(307, 152), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(543, 229), new Point(543, 259), new Point(672, 259), new Point(0, 0), new Point(0, 0), new Point(672, 259), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(596, 229), new Point(620, 205), new Point(672, 205), new Point(0, 0), new Point(0, 0), new Point(672, 205), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // The top positions x=415 and x=466 carry Y then X here, but X then Y in
            // getArcadeStick. Each still maps to its own type.
            addLine(l, new Point(415, 321), new Point(415, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 152), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(466, 299), new Point(466, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(466, 152), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(520, 299), new Point(520, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(520, 152), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(575, 299), new Point(575, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(575, 152), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.top);
            // The bottom positions x=405 and x=456 carry B then A here, but A then B in
            // getArcadeStick.
            addLine(l, new Point(405, 379), new Point(405, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(405, 515), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(456, 359), new Point(456, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(456, 515), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(510, 359), new Point(510, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(510, 515), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(564, 359), new Point(564, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(564, 515), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.bottom);

            addLine(l, new Point(309, 244), new Point(309, 229), new Point(156, 229), new Point(0, 0), new Point(0, 0), new Point(156, 229), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(337, 244), new Point(337, 259), new Point(156, 259), new Point(0, 0), new Point(0, 0), new Point(156, 259), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.left);
            return l;
        }

        /// <summary>
        /// Returns just two lines, the L3 and R3 entries of the arcade layouts, with the same
        /// coordinates and both mapped to N.
        /// </summary>
        public static List<S_ButtonLine> getArcadeStick_DefineView()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // These two calls repeat the matching arcade L3 and R3 calls argument for argument.
            addLine(l, new Point(543, 229), new Point(543, 259), new Point(672, 259), new Point(0, 0), new Point(0, 0), new Point(672, 259), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(596, 229), new Point(620, 205), new Point(672, 205), new Point(0, 0), new Point(0, 0), new Point(672, 205), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.right);
            return l;
        }

        /// <summary>
        /// Always 18 lines, in a layout close to getPS4 with different row ends on both sides (133
        /// to 363 at 46 px steps).
        /// </summary>
        public static List<S_ButtonLine> getPS5()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            addLine(l, new Point(281, 183), new Point(238, 133), new Point(122, 133), new Point(0, 0), new Point(0, 0), new Point(122, 133), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(247, 190), new Point(238, 179), new Point(122, 179), new Point(0, 0), new Point(0, 0), new Point(122, 179), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(265, 240), new Point(252, 225), new Point(122, 225), new Point(0, 0), new Point(0, 0), new Point(122, 225), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // Left is a single horizontal segment at y=271, so its Point2 (122,271) is both the
            // end point and the key point.
            addLine(l, new Point(235, 271), new Point(122, 271), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(122, 271), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(288, 271), new Point(266, 271), new Point(226, 317), new Point(122, 317), new Point(0, 0), new Point(122, 317), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(265, 303), new Point(212, 363), new Point(122, 363), new Point(0, 0), new Point(0, 0), new Point(122, 363), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);


            // R2 and R start right of x=545 and end at x=706 on rows 133 and 179, mirroring L2 and
            // L.
            addLine(l, new Point(548, 188), new Point(590, 133), new Point(706, 133), new Point(0, 0), new Point(0, 0), new Point(706, 133), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(581, 190), new Point(590, 179), new Point(706, 179), new Point(0, 0), new Point(0, 0), new Point(706, 179), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // X is also a straight two-point run (575,225 to 706,225), unlike getPS4, where X uses
            // three points.
            addLine(l, new Point(575, 225), new Point(706, 225), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(706, 225), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(612, 271), new Point(706, 271), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(706, 271), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(543, 271), new Point(561, 271), new Point(602, 317), new Point(706, 317), new Point(0, 0), new Point(706, 317), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(562, 315), new Point(605, 363), new Point(706, 363), new Point(0, 0), new Point(0, 0), new Point(706, 363), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);


            // Home, L3 and R3 are bottom lines ending at y=404, with Home at x=415 between the
            // sticks at x=339 and x=490.
            addLine(l, new Point(415, 350), new Point(415, 404), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 404), S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.switchHome, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(339, 337), new Point(339, 404), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(339, 404), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(490, 337), new Point(490, 404), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(490, 404), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);

            // SELECT and START sit far apart at x=303 and x=523, ending at y=165.
            addLine(l, new Point(303, 211), new Point(303, 165), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(303, 165), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(523, 211), new Point(523, 165), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(523, 165), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);

            // Share is added last here, while getPS4 adds it before SELECT and START. The
            // coordinates (415,205 to 415,182) are the same.
            addLine(l, new Point(415, 205), new Point(415, 182), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 182), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.top);
            return l;
        }
        /// <summary>
        /// Returns 19 or 20 lines. Home depends on platform, and the two AS lines always appear but
        /// change their mapping with the wired mode check.
        /// </summary>
        public static List<S_ButtonLine> getPro2()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // Left and right columns use the same 46 px row ends as getSN30Plus (133 to 409 on the
            // left, 133 to 409 on the right when Home is present).
            addLine(l, new Point(318, 208), new Point(252, 133), new Point(122, 133), new Point(0, 0), new Point(0, 0), new Point(122, 133), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(265, 214), new Point(234, 179), new Point(122, 179), new Point(0, 0), new Point(0, 0), new Point(122, 179), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(290, 254), new Point(263, 225), new Point(122, 225), new Point(0, 0), new Point(0, 0), new Point(122, 225), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(261, 283), new Point(249, 271), new Point(122, 271), new Point(0, 0), new Point(0, 0), new Point(122, 271), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(308, 283), new Point(293, 283), new Point(261, 317), new Point(122, 317), new Point(0, 0), new Point(122, 317), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(290, 313), new Point(245, 363), new Point(122, 363), new Point(0, 0), new Point(0, 0), new Point(122, 363), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // As in getSN30Plus, Share is the last left-column row (y=409) and maps to screenshot.
            addLine(l, new Point(286, 363), new Point(246, 409), new Point(122, 409), new Point(0, 0), new Point(0, 0), new Point(122, 409), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(509, 208), new Point(574, 133), new Point(706, 133), new Point(0, 0), new Point(0, 0), new Point(706, 133), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(562, 214), new Point(593, 179), new Point(706, 179), new Point(0, 0), new Point(0, 0), new Point(706, 179), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(554, 252), new Point(578, 225), new Point(706, 225), new Point(0, 0), new Point(0, 0), new Point(706, 225), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(587, 283), new Point(599, 271), new Point(706, 271), new Point(0, 0), new Point(0, 0), new Point(706, 271), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(518, 283), new Point(539, 283), new Point(570, 317), new Point(706, 317), new Point(0, 0), new Point(706, 317), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(547, 325), new Point(583, 363), new Point(706, 363), new Point(0, 0), new Point(0, 0), new Point(706, 363), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);


            // Same test as in getSN30Plus, written as a negated equality: the Home line is dropped
            // only when platform is GAMEPAD_J_M.
            if (!(SN30PlusAdvanceUI.Instance.platform == GAMEPAD_MODE.GAMEPAD_J_M))
                addLine(l, new Point(545, 364), new Point(586, 409), new Point(706, 409), new Point(0, 0), new Point(0, 0), new Point(706, 409), S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.switchHome, S_ButtonLine.S_ButtonLineButtonDirection.right);

            // L3 and R3 are bottom lines at x=352 and x=477. The AS lines below reuse these x
            // values on the top side.
            addLine(l, new Point(352, 346), new Point(352, 411), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(352, 411), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(477, 346), new Point(477, 411), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(477, 411), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.bottom);



            // Both parts must hold for the self-mapped AS lines. Because && short-circuits,
            // Pro2WiredAdvance.Instance is not read when isProWired returns false.
            if (VIDPID.isProWired() && Pro2WiredAdvance.Instance.read_info_record_t.gamepad_mode == 1)
            {
                // In wired mode 1, AS_P2 and AS_P1 map to themselves. The two top lines run from
                // y=213 to 195 at x=352 and x=477.
                addLine(l, new Point(352, 213), new Point(352, 195), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(352, 195), S_Const.S_ButtonKeyType.AS_P2, S_Const.S_ButtonKeyType.AS_P2, S_ButtonLine.S_ButtonLineButtonDirection.top);
                addLine(l, new Point(477, 213), new Point(477, 195), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(477, 195), S_Const.S_ButtonKeyType.AS_P1, S_Const.S_ButtonKeyType.AS_P1, S_ButtonLine.S_ButtonLineButtonDirection.top);
            }
            else
            {
                // In every other case the same two lines are still added at the same coordinates
                // but map to N, so the list length does not depend on this branch.
                addLine(l, new Point(352, 213), new Point(352, 195), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(352, 195), S_Const.S_ButtonKeyType.AS_P2, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.top);
                addLine(l, new Point(477, 213), new Point(477, 195), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(477, 195), S_Const.S_ButtonKeyType.AS_P1, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.top);
            }
            // SELECT and START are top lines at x=394 and x=435, placed between the two AS lines.
            addLine(l, new Point(394, 274), new Point(394, 195), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(394, 195), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(435, 274), new Point(435, 195), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(435, 195), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);
            return l;
        }

        /// <summary>
        /// Always 20 lines. Top and bottom lines here often take a diagonal first step before a
        /// straight run. It is the only builder in this file where face buttons map to a different
        /// letter.
        /// </summary>
        public static List<S_ButtonLine> getUltimate2_4()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // L2 and L end on left rows 133 and 179. The next left row is 266, not 225, so the
            // column has a gap between L and L3.
            addLine(l, new Point(305, 200), new Point(247, 133), new Point(122, 133), new Point(0, 0), new Point(0, 0), new Point(122, 133), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(260, 209), new Point(234, 179), new Point(122, 179), new Point(0, 0), new Point(0, 0), new Point(122, 179), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // L3 is a side line here, in left row 266, and the d-pad follows at 312, 358, 404 and
            // 450, which is 46 px apart.
            addLine(l, new Point(286, 284), new Point(268, 266), new Point(122, 266), new Point(0, 0), new Point(0, 0), new Point(122, 266), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // Up uses four points: it runs left along y=335 from 353 to 265, then diagonally to
            // (242,312), then out to the edge at x=122.
            addLine(l, new Point(353, 335), new Point(265, 335), new Point(242, 312), new Point(122, 312), new Point(0, 0), new Point(122, 312), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(328, 358), new Point(122, 358), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(122, 358), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(378, 358), new Point(353, 358), new Point(307, 404), new Point(122, 404), new Point(0, 0), new Point(122, 404), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(353, 381), new Point(284, 450), new Point(122, 450), new Point(0, 0), new Point(0, 0), new Point(122, 450), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(525, 200), new Point(592, 133), new Point(706, 133), new Point(0, 0), new Point(0, 0), new Point(706, 133), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(568, 209), new Point(598, 179), new Point(706, 179), new Point(0, 0), new Point(0, 0), new Point(706, 179), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // Type Y maps to X. The next three calls also swap: B to A, X to Y and A to B.
            // Changing either argument alone changes only the shown type or only the binding.
            addLine(l, new Point(558, 256), new Point(568, 266), new Point(706, 266), new Point(0, 0), new Point(0, 0), new Point(706, 266), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(587, 295), new Point(604, 312), new Point(706, 312), new Point(0, 0), new Point(0, 0), new Point(706, 312), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // The X line takes a four-point path (527 then 539 along y=285, then down to 612,358)
            // to reach right row 358.
            addLine(l, new Point(527, 285), new Point(539, 285), new Point(612, 358), new Point(706, 358), new Point(0, 0), new Point(706, 358), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(552, 330), new Point(626, 404), new Point(706, 404), new Point(0, 0), new Point(0, 0), new Point(706, 404), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(476, 355), new Point(571, 450), new Point(706, 450), new Point(0, 0), new Point(0, 0), new Point(706, 450), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // Share, Home, SELECT and START are three-point top lines: a short diagonal, then a
            // vertical run ending at y=195. Share and Home map to screenshot and switchHome.
            addLine(l, new Point(406, 281), new Point(394, 269), new Point(394, 195), new Point(0, 0), new Point(0, 0), new Point(394, 195), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(425, 239), new Point(435, 229), new Point(435, 195), new Point(0, 0), new Point(0, 0), new Point(435, 195), S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.switchHome, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(380, 276), new Point(352, 248), new Point(352, 195), new Point(0, 0), new Point(0, 0), new Point(352, 195), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(448, 276), new Point(477, 247), new Point(477, 195), new Point(0, 0), new Point(0, 0), new Point(477, 195), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);
            // AS_P2 and AS_P1 are bottom lines at x=352 and x=477 and always map to N in this
            // layout, with no mode check.
            addLine(l, new Point(352, 400), new Point(352, 430), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(352, 430), S_Const.S_ButtonKeyType.AS_P2, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(477, 400), new Point(477, 430), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(477, 430), S_Const.S_ButtonKeyType.AS_P1, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.bottom);

            return l;
        }

        /// <summary>
        /// Always 20 lines, with the same order and mapping scheme as getUltimate2_4, except that
        /// each face button maps to itself. Left and right rows end at 133, 179, then 272 to 456 in
        /// 46 px steps.
        /// </summary>
        public static List<S_ButtonLine> getUltimateBT()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // L2 starts at (295,185) and reaches the left edge at (122,133), like the other
            // layouts' L2 lines.
            addLine(l, new Point(295, 185), new Point(252, 133), new Point(122, 133), new Point(0, 0), new Point(0, 0), new Point(122, 133), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(255, 197), new Point(237, 179), new Point(122, 179), new Point(0, 0), new Point(0, 0), new Point(122, 179), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // L3 is a single horizontal run at y=272, so Point2 is the key point.
            addLine(l, new Point(286, 272), new Point(122, 272), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(122, 272), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(353, 324), new Point(347, 318), new Point(122, 318), new Point(0, 0), new Point(0, 0), new Point(122, 318), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(328, 346), new Point(310, 364), new Point(122, 364), new Point(0, 0), new Point(0, 0), new Point(122, 364), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(378, 346), new Point(353, 346), new Point(289, 410), new Point(122, 410), new Point(0, 0), new Point(122, 410), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(353, 372), new Point(269, 456), new Point(122, 456), new Point(0, 0), new Point(0, 0), new Point(122, 456), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(535, 185), new Point(587, 133), new Point(706, 133), new Point(0, 0), new Point(0, 0), new Point(706, 133), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(575, 197), new Point(593, 179), new Point(706, 179), new Point(0, 0), new Point(0, 0), new Point(706, 179), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // X goes along y=240 (558 to 578), then diagonally to (610,272), then out to x=706.
            // That uses four points.
            addLine(l, new Point(558, 240), new Point(578, 240), new Point(610, 272), new Point(706, 272), new Point(0, 0), new Point(706, 272), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(587, 283), new Point(622, 318), new Point(706, 318), new Point(0, 0), new Point(0, 0), new Point(706, 318), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(527, 273), new Point(539, 273), new Point(630, 364), new Point(706, 364), new Point(0, 0), new Point(706, 364), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(552, 318), new Point(644, 410), new Point(706, 410), new Point(0, 0), new Point(0, 0), new Point(706, 410), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(476, 343), new Point(589, 456), new Point(706, 456), new Point(0, 0), new Point(0, 0), new Point(706, 456), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // The top lines end at y=180, 15 px above the 195 used in getUltimate2_4, and keep the
            // same diagonal-then-vertical shape.
            addLine(l, new Point(406, 269), new Point(394, 257), new Point(394, 180), new Point(0, 0), new Point(0, 0), new Point(394, 180), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(425, 227), new Point(435, 217), new Point(435, 180), new Point(0, 0), new Point(0, 0), new Point(435, 180), S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.switchHome, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(380, 264), new Point(352, 236), new Point(352, 180), new Point(0, 0), new Point(0, 0), new Point(352, 180), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(448, 264), new Point(477, 235), new Point(477, 180), new Point(0, 0), new Point(0, 0), new Point(477, 180), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);
            // The AS lines are bottom lines mapped to N with no mode check, as in getUltimate2_4.
            // They start at y=390, not 400.
            addLine(l, new Point(352, 390), new Point(352, 430), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(352, 430), S_Const.S_ButtonKeyType.AS_P2, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            addLine(l, new Point(477, 390), new Point(477, 430), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(477, 430), S_Const.S_ButtonKeyType.AS_P1, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            return l;
        }

        /// <summary>
        /// Always 20 lines. The 18 fixed lines are followed by two AS lines whose mapping depends
        /// on Ultimate_PC_Advance's gamepad_mode. The rows end at 120 and 166, then 272 to 472 in
        /// 50 px steps.
        /// </summary>
        public static List<S_ButtonLine> getUltimate_PC()
        {
            List<S_ButtonLine> l = new List<S_ButtonLine>();
            // This layout spreads rows wider: L2 and R2 end at y=120 and the lowest rows at y=472,
            // so it needs more vertical room than the other builders.
            addLine(l, new Point(295, 185), new Point(230, 120), new Point(122, 120), new Point(0, 0), new Point(0, 0), new Point(122, 120), S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L2, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(260, 193), new Point(233, 166), new Point(122, 166), new Point(0, 0), new Point(0, 0), new Point(122, 166), S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.L, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // L3 and Up are both straight horizontal runs (y=272 and y=322), so each fills only
            // Point1 and Point2.
            addLine(l, new Point(285, 272), new Point(122, 272), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(122, 272), S_Const.S_ButtonKeyType.L3, S_Const.S_ButtonKeyType.L3, S_ButtonLine.S_ButtonLineButtonDirection.left);
            // Up lies 50 px below L3, and the d-pad rows continue at 372, 422 and 472 with the
            // same 50 px spacing.
            addLine(l, new Point(352, 322), new Point(122, 322), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(122, 322), S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Up, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(327, 347), new Point(302, 372), new Point(122, 372), new Point(0, 0), new Point(0, 0), new Point(122, 372), S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Left, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(377, 347), new Point(352, 347), new Point(275, 422), new Point(122, 422), new Point(0, 0), new Point(122, 422), S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Right, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(352, 372), new Point(252, 472), new Point(122, 472), new Point(0, 0), new Point(0, 0), new Point(122, 472), S_Const.S_ButtonKeyType.Down, S_Const.S_ButtonKeyType.Down, S_ButtonLine.S_ButtonLineButtonDirection.left);
            addLine(l, new Point(535, 185), new Point(600, 120), new Point(706, 120), new Point(0, 0), new Point(0, 0), new Point(706, 120), S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R2, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(565, 193), new Point(592, 166), new Point(706, 166), new Point(0, 0), new Point(0, 0), new Point(706, 166), S_Const.S_ButtonKeyType.R, S_Const.S_ButtonKeyType.R, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // The right-side order here is Y, B, X, A on rows 272, 322, 372 and 422. Each maps to
            // itself.
            addLine(l, new Point(557, 242), new Point(578, 242), new Point(608, 272), new Point(706, 272), new Point(0, 0), new Point(706, 272), S_Const.S_ButtonKeyType.Y, S_Const.S_ButtonKeyType.Y, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(587, 280), new Point(629, 322), new Point(706, 322), new Point(0, 0), new Point(0, 0), new Point(706, 322), S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(525, 275), new Point(546, 275), new Point(643, 372), new Point(706, 372), new Point(0, 0), new Point(706, 372), S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.X, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(555, 312), new Point(665, 422), new Point(706, 422), new Point(0, 0), new Point(0, 0), new Point(706, 422), S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A, S_ButtonLine.S_ButtonLineButtonDirection.right);
            addLine(l, new Point(478, 347), new Point(603, 472), new Point(706, 472), new Point(0, 0), new Point(0, 0), new Point(706, 472), S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.R3, S_ButtonLine.S_ButtonLineButtonDirection.right);
            // The top lines reach up to y=120, much higher than in the other Ultimate builders,
            // after a short diagonal from their start points.
            addLine(l, new Point(406, 267), new Point(394, 255), new Point(394, 120), new Point(0, 0), new Point(0, 0), new Point(394, 120), S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.screenshot, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(425, 227), new Point(435, 217), new Point(435, 120), new Point(0, 0), new Point(0, 0), new Point(435, 120), S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.switchHome, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(370, 267), new Point(352, 249), new Point(352, 120), new Point(0, 0), new Point(0, 0), new Point(352, 120), S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.SELECT, S_ButtonLine.S_ButtonLineButtonDirection.top);
            addLine(l, new Point(457, 269), new Point(477, 249), new Point(477, 120), new Point(0, 0), new Point(0, 0), new Point(477, 120), S_Const.S_ButtonKeyType.START, S_Const.S_ButtonKeyType.START, S_ButtonLine.S_ButtonLineButtonDirection.top);

            // Only gamepad_mode is checked here. There is no wired check like the one in getPro2,
            // so Ultimate_PC_Advance.Instance is always read.
            if (Ultimate_PC_Advance.Instance.read_info_record_t.gamepad_mode == 1)
            {
                // When gamepad_mode is 1, AS_P2 and AS_P1 map to themselves. They are bottom lines
                // at x=372 and x=457, from y=390 to 460.
                addLine(l, new Point(372, 390), new Point(372, 460), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(372, 460), S_Const.S_ButtonKeyType.AS_P2, S_Const.S_ButtonKeyType.AS_P2, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
                addLine(l, new Point(457, 390), new Point(457, 460), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(457, 460), S_Const.S_ButtonKeyType.AS_P1, S_Const.S_ButtonKeyType.AS_P1, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            }
            else
            {
                // In any other mode the same two lines are added at the same place but map to N,
                // so the count stays at 20 either way.
                addLine(l, new Point(372, 390), new Point(372, 460), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(372, 460), S_Const.S_ButtonKeyType.AS_P2, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
                addLine(l, new Point(457, 390), new Point(457, 460), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(457, 460), S_Const.S_ButtonKeyType.AS_P1, S_Const.S_ButtonKeyType.N, S_ButtonLine.S_ButtonLineButtonDirection.bottom);
            }
            // Both branches append the AS lines last, so they are always the final two entries.
            return l;
        }

        /// <summary>
        /// Creates one S_ButtonLine from the given points, key point, type, mapping and side, and
        /// appends it to the list passed in. Nothing is validated: duplicate types, (0,0) points or
        /// a key point that doesn't match any point are stored as given. A null list throws
        /// NullReferenceException at Add, after the line has been built.
        /// </summary>
        public static void addLine(List<S_ButtonLine> S_BuutonLines, Point point1, Point point2, Point point3, Point point4, Point point5, Point KeyButtonPoint, S_Const.S_ButtonKeyType type,S_Const.S_ButtonKeyType Mapping, S_ButtonLine.S_ButtonLineButtonDirection ButtonDirection1)
        {
            // A new instance for each call, so no two list entries share a line object.
            S_ButtonLine line = new S_ButtonLine();
            // Button_mapping, Button_type and DirectionView are set to null so that each new line
            // starts with none of them attached.
            line.Button_mapping = null;
            line.Button_type = null;
            // The side argument is stored under the field name ButtonDirection1, the same name as
            // the parameter.
            line.ButtonDirection1 = ButtonDirection1;
            line.DirectionView = null;
            // IsActivity and IsHighlight start as false on every line built here.
            line.IsActivity = false;
            line.IsHighlight = false;
            // KeyButtonPoint is stored separately from the five path points, even though every
            // caller in this file passes a copy of the last non-zero point.
            line.KeyButtonPoint = KeyButtonPoint;
            // Mapping holds the bound key, and Type (set below) holds the button the line is drawn
            // for. Most calls pass equal values.
            line.Mapping = Mapping;
            // The five points are copied in order. Slots a caller doesn't use keep the (0,0) it
            // passed, and Point5 is (0,0) in every call in this file.
            line.Point1 = point1;
            line.Point2 = point2;
            line.Point3 = point3;
            line.Point4 = point4;
            line.Point5 = point5;
            // Type is assigned last among the fields, and all fields are set before the line is
            // added to the list.
            line.Type = type;

            // Appending at the end keeps the list in the same order as the addLine calls in each
            // builder.
            S_BuutonLines.Add(line);
        }
    }
}
