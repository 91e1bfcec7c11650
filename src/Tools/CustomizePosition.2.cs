/*
 * Builds fixed button layouts for several controllers. Each public get method creates a new list,
 * appends one S_ButtonLine per button through addLine, and returns it. Every entry carries up to
 * five path points, a KeyButtonPoint, the button it shows, the key it maps to and a side (left,
 * right, top or bottom). In the pad layouts, left-side paths end on one shared x column and
 * right-side paths on another, with end rows 46 px apart. The only outside state read is
 * SN30PlusAdvanceUI.Instance.platform, which decides whether the SN30 Plus layout includes Home.
 */
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Properties;

using System.Collections.Generic;
using System.Drawing;

using static Advance.Advances;
using static Advance.Data.S_Const;
using static Advance.Data.S_ButtonLine;

namespace Advance.Tools
{
    /// <summary>
    /// Holds only static builders and the shared addLine helper. It has no fields, so each call
    /// works from literal coordinates and returns a list that nothing else in this class keeps.
    /// </summary>
    public static class CustomizePosition
    {
        /// <summary>
        /// Builds the SN30 Plus layout. It adds 13 entries for the triggers, bumpers, D-pad, face
        /// buttons and Share, then Home only when the platform check passes, then L3 and R3. The
        /// result has 16 entries, or 15 without Home. Left-side entries end at x=131 on rows 153,
        /// 199, 245, 291, 337, 383 and 429, each 46 px below the last; right-side entries end at
        /// x=696 on the same rows.
        /// </summary>
        public static List<S_ButtonLine> getSN30Plus()
        {
            // A new list and new entries are made on every call, so changes a caller makes to a
            // returned layout do not carry into the next call.
            List<S_ButtonLine> S_BuutonLines = new List<S_ButtonLine>();
            // Each call passes five path points, with unused ones as (0,0), then KeyButtonPoint.
            // In every call here, KeyButtonPoint repeats the last non-zero point. This path runs
            // from (322,228) to (235,153) and across to (131,153), the top row of the left column.
            addLine(S_BuutonLines, new Point(322, 228), new Point(235, 153), new Point(131, 153), new Point(0, 0), new Point(0, 0), new Point(131, 153), S_ButtonKeyType.L2, S_ButtonKeyType.L2, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(272, 232), new Point(235, 199), new Point(131, 199), new Point(0, 0), new Point(0, 0), new Point(131, 199), S_ButtonKeyType.L, S_ButtonKeyType.L, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(296, 272), new Point(261, 245), new Point(131, 245), new Point(0, 0), new Point(0, 0), new Point(131, 245), S_ButtonKeyType.Up, S_ButtonKeyType.Up, S_ButtonLineButtonDirection.left);
            // Left needs a fourth point: (265,301) runs flat to (235,301), bends to (220,291),
            // then runs flat to (131,291). Only point5 is left as (0,0).
            addLine(S_BuutonLines, new Point(265, 301), new Point(235, 301), new Point(220, 291), new Point(131, 291), new Point(0, 0), new Point(131, 291), S_ButtonKeyType.Left, S_ButtonKeyType.Left, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(319, 301), new Point(291, 301), new Point(254, 337), new Point(131, 337), new Point(0, 0), new Point(131, 337), S_ButtonKeyType.Right, S_ButtonKeyType.Right, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(296, 337), new Point(254, 383), new Point(131, 383), new Point(0, 0), new Point(0, 0), new Point(131, 383), S_ButtonKeyType.Down, S_ButtonKeyType.Down, S_ButtonLineButtonDirection.left);
            // Type and Mapping differ here: the entry shows Share but maps to screenshot. Home
            // entries likewise map to switchHome, and every other entry in this file passes the
            // same key for both.
            addLine(S_BuutonLines, new Point(286, 388), new Point(250, 429), new Point(131, 429), new Point(0, 0), new Point(0, 0), new Point(131, 429), S_ButtonKeyType.Share, S_ButtonKeyType.screenshot, S_ButtonLineButtonDirection.left);
            // Right-side entries use the same rows as the left ones, but their paths run outward
            // to x=696 instead of x=131.
            addLine(S_BuutonLines, new Point(519, 228), new Point(606, 153), new Point(696, 153), new Point(0, 0), new Point(0, 0), new Point(696, 153), S_ButtonKeyType.R2, S_ButtonKeyType.R2, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(569, 232), new Point(606, 199), new Point(696, 199), new Point(0, 0), new Point(0, 0), new Point(696, 199), S_ButtonKeyType.R, S_ButtonKeyType.R, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(571, 272), new Point(606, 245), new Point(696, 245), new Point(0, 0), new Point(0, 0), new Point(696, 245), S_ButtonKeyType.X, S_ButtonKeyType.X, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(606, 304), new Point(621, 291), new Point(696, 291), new Point(0, 0), new Point(0, 0), new Point(696, 291), S_ButtonKeyType.A, S_ButtonKeyType.A, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(529, 304), new Point(557, 304), new Point(585, 337), new Point(696, 337), new Point(0, 0), new Point(696, 337), S_ButtonKeyType.Y, S_ButtonKeyType.Y, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(562, 348), new Point(591, 383), new Point(696, 383), new Point(0, 0), new Point(0, 0), new Point(696, 383), S_ButtonKeyType.B, S_ButtonKeyType.B, S_ButtonLineButtonDirection.right);
            // Reads the platform from the shared SN30PlusAdvanceUI instance at call time. The list
            // has no Home entry when that platform is GAMEPAD_J_M, and a list built earlier is not
            // updated if the platform changes later.
            if (SN30PlusAdvanceUI.Instance.platform != GAMEPAD_MODE.GAMEPAD_J_M)
            {
                addLine(S_BuutonLines, new Point(555, 388), new Point(591, 429), new Point(696, 429), new Point(0, 0), new Point(0, 0), new Point(696, 429), S_ButtonKeyType.Home, S_ButtonKeyType.switchHome, S_ButtonLineButtonDirection.right);
            }
            // L3 and R3 are bottom entries: two points on one x, going straight down from y=367 to
            // y=429 instead of ending in a side column.
            addLine(S_BuutonLines, new Point(356, 367), new Point(356, 429), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(356, 429), S_ButtonKeyType.L3, S_ButtonKeyType.L3, S_ButtonLineButtonDirection.bottom);
            addLine(S_BuutonLines, new Point(488, 367), new Point(488, 429), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(488, 429), S_ButtonKeyType.R3, S_ButtonKeyType.R3, S_ButtonLineButtonDirection.bottom);
            // Entries come back in call order: left, right, the optional Home, then L3 and R3.
            // Code that reads this list by position must allow for L3 and R3 moving up one slot
            // when Home is absent.
            return S_BuutonLines;
        }
        /// <summary>
        /// Builds the PS4 layout of 16 entries, with no platform check, so the count is fixed. Left
        /// ends sit at x=130 and right ends at x=710, on rows 108 to 338 in 46 px steps. Home, L3
        /// and R3 drop to y=398 as bottom entries, and Share rises to y=182 as a top entry.
        /// </summary>
        public static List<S_ButtonLine> getPS4()
        {
            List<S_ButtonLine> S_BuutonLines = new List<S_ButtonLine>();
            addLine(S_BuutonLines, new Point(283, 187), new Point(224, 107), new Point(130, 108), new Point(0, 0), new Point(0, 0), new Point(130, 108), S_ButtonKeyType.L2, S_ButtonKeyType.L2, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(253, 190), new Point(224, 154), new Point(130, 154), new Point(0, 0), new Point(0, 0), new Point(130, 154), S_ButtonKeyType.L, S_ButtonKeyType.L, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(260, 236), new Point(230, 200), new Point(130, 200), new Point(0, 0), new Point(0, 0), new Point(130, 200), S_ButtonKeyType.Up, S_ButtonKeyType.Up, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(235, 263), new Point(221, 246), new Point(130, 246), new Point(0, 0), new Point(0, 0), new Point(130, 246), S_ButtonKeyType.Left, S_ButtonKeyType.Left, S_ButtonLineButtonDirection.left);
            // Right is the only four-point path in the left column here: (281,268) to (263,268),
            // then (244,292), then (130,292).
            addLine(S_BuutonLines, new Point(281, 268), new Point(263, 268), new Point(244, 292), new Point(130, 292), new Point(0, 0), new Point(130, 292), S_ButtonKeyType.Right, S_ButtonKeyType.Right, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(266, 300), new Point(235, 338), new Point(130, 338), new Point(0, 0), new Point(0, 0), new Point(130, 338), S_ButtonKeyType.Down, S_ButtonKeyType.Down, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(547, 187), new Point(616, 108), new Point(710, 108), new Point(0, 0), new Point(0, 0), new Point(710, 108), S_ButtonKeyType.R2, S_ButtonKeyType.R2, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(578, 190), new Point(606, 154), new Point(710, 154), new Point(0, 0), new Point(0, 0), new Point(710, 154), S_ButtonKeyType.R, S_ButtonKeyType.R, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(573, 230), new Point(596, 200), new Point(710, 200), new Point(0, 0), new Point(0, 0), new Point(710, 200), S_ButtonKeyType.X, S_ButtonKeyType.X, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(608, 262), new Point(621, 246), new Point(710, 246), new Point(0, 0), new Point(0, 0), new Point(710, 246), S_ButtonKeyType.A, S_ButtonKeyType.A, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(538, 268), new Point(570, 268), new Point(588, 292), new Point(710, 292), new Point(0, 0), new Point(710, 292), S_ButtonKeyType.Y, S_ButtonKeyType.Y, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(572, 313), new Point(591, 338), new Point(710, 338), new Point(0, 0), new Point(0, 0), new Point(710, 338), S_ButtonKeyType.B, S_ButtonKeyType.B, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(415, 343), new Point(415, 398), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 398), S_ButtonKeyType.Home, S_ButtonKeyType.switchHome, S_ButtonLineButtonDirection.bottom);
            addLine(S_BuutonLines, new Point(340, 335), new Point(340, 398), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(340, 398), S_ButtonKeyType.L3, S_ButtonKeyType.L3, S_ButtonLineButtonDirection.bottom);
            addLine(S_BuutonLines, new Point(489, 334), new Point(489, 398), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(489, 398), S_ButtonKeyType.R3, S_ButtonKeyType.R3, S_ButtonLineButtonDirection.bottom);
            // A top entry: the path goes from y=205 up to y=182 on x=415, the same x as the Home
            // bottom entry.
            addLine(S_BuutonLines, new Point(415, 205), new Point(415, 182), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 182), S_ButtonKeyType.Share, S_ButtonKeyType.screenshot, S_ButtonLineButtonDirection.top);
            return S_BuutonLines;
        }

        /// <summary>
        /// Builds the geXbox layout of 15 entries, with no Share entry. Unlike the SN30 Plus and
        /// PS4 layouts, L3 joins the left column at row 208 and R3 joins the right column at row
        /// 392. Home is a top entry ending at (415,181).
        /// </summary>
        public static List<S_ButtonLine> geXbox()
        {
            List<S_ButtonLine> S_BuutonLines = new List<S_ButtonLine>();
            addLine(S_BuutonLines, new Point(320, 190), new Point(262, 116), new Point(130, 116), new Point(0, 0), new Point(0, 0), new Point(130, 116), S_ButtonKeyType.L2, S_ButtonKeyType.L2, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(289, 201), new Point(255, 162), new Point(130, 162), new Point(0, 0), new Point(0, 0), new Point(130, 162), S_ButtonKeyType.L, S_ButtonKeyType.L, S_ButtonLineButtonDirection.left);
            // Up and Left both take four points. They start at x=356 and x=337 and end on rows 254
            // and 300 of the left column at x=130.
            addLine(S_BuutonLines, new Point(356, 314), new Point(292, 314), new Point(239, 254), new Point(130, 254), new Point(0, 0), new Point(130, 254), S_ButtonKeyType.Up, S_ButtonKeyType.Up, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(337, 336), new Point(275, 336), new Point(244, 300), new Point(130, 300), new Point(0, 0), new Point(130, 300), S_ButtonKeyType.Left, S_ButtonKeyType.Left, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(376, 336), new Point(361, 336), new Point(351, 346), new Point(130, 346), new Point(0, 0), new Point(130, 346), S_ButtonKeyType.Right, S_ButtonKeyType.Right, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(359, 360), new Point(326, 392), new Point(130, 392), new Point(0, 0), new Point(0, 0), new Point(130, 392), S_ButtonKeyType.Down, S_ButtonKeyType.Down, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(511, 190), new Point(567, 116), new Point(710, 116), new Point(0, 0), new Point(0, 0), new Point(710, 116), S_ButtonKeyType.R2, S_ButtonKeyType.R2, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(541, 201), new Point(575, 162), new Point(710, 162), new Point(0, 0), new Point(0, 0), new Point(710, 162), S_ButtonKeyType.R, S_ButtonKeyType.R, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(502, 272), new Point(526, 272), new Point(557, 300), new Point(710, 300), new Point(0, 0), new Point(710, 300), S_ButtonKeyType.X, S_ButtonKeyType.X, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(530, 300), new Point(581, 346), new Point(710, 346), new Point(0, 0), new Point(0, 0), new Point(710, 346), S_ButtonKeyType.A, S_ButtonKeyType.A, S_ButtonLineButtonDirection.right);
            // Entries are not added in row order: Y ends on row 208 and B on row 254, although
            // they come after X (300) and A (346). List order follows the calls, not the rows.
            addLine(S_BuutonLines, new Point(531, 244), new Point(563, 208), new Point(710, 208), new Point(0, 0), new Point(0, 0), new Point(710, 208), S_ButtonKeyType.Y, S_ButtonKeyType.Y, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(560, 274), new Point(582, 254), new Point(710, 254), new Point(0, 0), new Point(0, 0), new Point(710, 254), S_ButtonKeyType.B, S_ButtonKeyType.B, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(415, 213), new Point(415, 181), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 181), S_ButtonKeyType.Home, S_ButtonKeyType.switchHome, S_ButtonLineButtonDirection.top);
            addLine(S_BuutonLines, new Point(308, 265), new Point(260, 208), new Point(130, 208), new Point(0, 0), new Point(0, 0), new Point(130, 208), S_ButtonKeyType.L3, S_ButtonKeyType.L3, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(473, 333), new Point(517, 333), new Point(582, 392), new Point(710, 392), new Point(0, 0), new Point(710, 392), S_ButtonKeyType.R3, S_ButtonKeyType.R3, S_ButtonLineButtonDirection.right);
            return S_BuutonLines;
        }
        /// <summary>
        /// Builds the Switch Pro layout of 16 entries. It keeps the geXbox columns (x=130 and
        /// x=710, rows 116 to 392) and puts L3 and R3 in the side columns in the same way. Home and
        /// Share are bottom entries that drop from y=275 to y=422, on x=448 and x=384.
        /// </summary>
        public static List<S_ButtonLine> getSwitchPro()
        {
            List<S_ButtonLine> S_BuutonLines = new List<S_ButtonLine>();
            addLine(S_BuutonLines, new Point(310, 176), new Point(264, 116), new Point(130, 116), new Point(0, 0), new Point(0, 0), new Point(130, 116), S_ButtonKeyType.L2, S_ButtonKeyType.L2, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(273, 184), new Point(255, 162), new Point(130, 162), new Point(0, 0), new Point(0, 0), new Point(130, 162), S_ButtonKeyType.L, S_ButtonKeyType.L, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(341, 310), new Point(280, 310), new Point(228, 254), new Point(130, 254), new Point(0, 0), new Point(130, 254), S_ButtonKeyType.Up, S_ButtonKeyType.Up, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(318, 332), new Point(256, 332), new Point(228, 300), new Point(130, 300), new Point(0, 0), new Point(130, 300), S_ButtonKeyType.Left, S_ButtonKeyType.Left, S_ButtonLineButtonDirection.left);
            // Right's path steps from (359,332) to (343,332) to (332,346), then out to (130,346).
            // Its end row is 46 px below Left's row of 300.
            addLine(S_BuutonLines, new Point(359, 332), new Point(343, 332), new Point(332, 346), new Point(130, 346), new Point(0, 0), new Point(130, 346), S_ButtonKeyType.Right, S_ButtonKeyType.Right, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(346, 360), new Point(313, 392), new Point(130, 392), new Point(0, 0), new Point(0, 0), new Point(130, 392), S_ButtonKeyType.Down, S_ButtonKeyType.Down, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(521, 176), new Point(567, 116), new Point(710, 116), new Point(0, 0), new Point(0, 0), new Point(710, 116), S_ButtonKeyType.R2, S_ButtonKeyType.R2, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(556, 184), new Point(574, 162), new Point(710, 162), new Point(0, 0), new Point(0, 0), new Point(710, 162), S_ButtonKeyType.R, S_ButtonKeyType.R, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(542, 230), new Point(564, 208), new Point(710, 208), new Point(0, 0), new Point(0, 0), new Point(710, 208), S_ButtonKeyType.X, S_ButtonKeyType.X, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(582, 273), new Point(602, 254), new Point(710, 254), new Point(0, 0), new Point(0, 0), new Point(710, 254), S_ButtonKeyType.A, S_ButtonKeyType.A, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(508, 271), new Point(536, 271), new Point(569, 300), new Point(710, 300), new Point(0, 0), new Point(710, 300), S_ButtonKeyType.Y, S_ButtonKeyType.Y, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(542, 310), new Point(582, 346), new Point(710, 346), new Point(0, 0), new Point(0, 0), new Point(710, 346), S_ButtonKeyType.B, S_ButtonKeyType.B, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(287, 264), new Point(239, 208), new Point(130, 208), new Point(0, 0), new Point(0, 0), new Point(130, 208), S_ButtonKeyType.L3, S_ButtonKeyType.L3, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(478, 332), new Point(518, 332), new Point(582, 392), new Point(710, 392), new Point(0, 0), new Point(710, 392), S_ButtonKeyType.R3, S_ButtonKeyType.R3, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(448, 275), new Point(448, 422), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(448, 422), S_ButtonKeyType.Home, S_ButtonKeyType.switchHome, S_ButtonLineButtonDirection.bottom);
            addLine(S_BuutonLines, new Point(384, 275), new Point(384, 422), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(384, 422), S_ButtonKeyType.Share, S_ButtonKeyType.screenshot, S_ButtonLineButtonDirection.bottom);
            return S_BuutonLines;
        }
        /// <summary>
        /// Builds the Xcloud layout of 14 entries, with no Home or Share entry. Side columns end at
        /// x=118 and x=711; the right one is one pixel beyond the 710 used by the PS4, geXbox and
        /// Switch Pro layouts. End rows run from 152 to 382, and L3 and R3 are bottom entries
        /// dropping from y=379 to y=475.
        /// </summary>
        public static List<S_ButtonLine> getXcloud()
        {
            List<S_ButtonLine> S_BuutonLines = new List<S_ButtonLine>();
            addLine(S_BuutonLines, new Point(305, 232), new Point(246, 152), new Point(118, 152), new Point(0, 0), new Point(0, 0), new Point(118, 152), S_ButtonKeyType.L2, S_ButtonKeyType.L2, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(266, 233), new Point(239, 198), new Point(118, 198), new Point(0, 0), new Point(0, 0), new Point(118, 198), S_ButtonKeyType.L, S_ButtonKeyType.L, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(278, 287), new Point(242, 244), new Point(118, 244), new Point(0, 0), new Point(0, 0), new Point(118, 244), S_ButtonKeyType.Up, S_ButtonKeyType.Up, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(252, 314), new Point(233, 290), new Point(118, 290), new Point(0, 0), new Point(0, 0), new Point(118, 290), S_ButtonKeyType.Left, S_ButtonKeyType.Left, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(300, 314), new Point(278, 314), new Point(258, 336), new Point(118, 336), new Point(0, 0), new Point(118, 336), S_ButtonKeyType.Right, S_ButtonKeyType.Right, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(276, 338), new Point(240, 382), new Point(118, 382), new Point(0, 0), new Point(0, 0), new Point(118, 382), S_ButtonKeyType.Down, S_ButtonKeyType.Down, S_ButtonLineButtonDirection.left);
            addLine(S_BuutonLines, new Point(524, 232), new Point(585, 152), new Point(711, 152), new Point(0, 0), new Point(0, 0), new Point(711, 152), S_ButtonKeyType.R2, S_ButtonKeyType.R2, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(564, 233), new Point(592, 198), new Point(711, 198), new Point(0, 0), new Point(0, 0), new Point(711, 198), S_ButtonKeyType.R, S_ButtonKeyType.R, S_ButtonLineButtonDirection.right);
            // X is the only four-point path in the right column here: (515,314) to (560,314), then
            // (578,336), then (711,336).
            addLine(S_BuutonLines, new Point(515, 314), new Point(560, 314), new Point(578, 336), new Point(711, 336), new Point(0, 0), new Point(711, 336), S_ButtonKeyType.X, S_ButtonKeyType.X, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(560, 357), new Point(580, 382), new Point(711, 382), new Point(0, 0), new Point(0, 0), new Point(711, 382), S_ButtonKeyType.A, S_ButtonKeyType.A, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(559, 279), new Point(587, 244), new Point(711, 244), new Point(0, 0), new Point(0, 0), new Point(711, 244), S_ButtonKeyType.Y, S_ButtonKeyType.Y, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(605, 313), new Point(622, 290), new Point(711, 290), new Point(0, 0), new Point(0, 0), new Point(711, 290), S_ButtonKeyType.B, S_ButtonKeyType.B, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(347, 379), new Point(347, 475), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(347, 475), S_ButtonKeyType.L3, S_ButtonKeyType.L3, S_ButtonLineButtonDirection.bottom);
            addLine(S_BuutonLines, new Point(483, 379), new Point(483, 475), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(483, 475), S_ButtonKeyType.R3, S_ButtonKeyType.R3, S_ButtonLineButtonDirection.bottom);
            return S_BuutonLines;
        }

        /// <summary>
        /// Builds the arcade stick layout with a single top Share entry, from (307,208) straight up
        /// to (307,152). The returned list always has exactly one element.
        /// </summary>
        public static List<S_ButtonLine> getArcadeStick()
        {
            List<S_ButtonLine> S_BuutonLines = new List<S_ButtonLine>();
            addLine(S_BuutonLines, new Point(307, 208), new Point(307, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(307, 152), S_ButtonKeyType.Share, S_ButtonKeyType.screenshot, S_ButtonLineButtonDirection.top);
            return S_BuutonLines;
        }
        /// <summary>
        /// Builds a larger arcade stick layout of 11 entries. It starts with the same Share entry
        /// as getArcadeStick, then four top entries (Y, X, R, L) ending at y=152 on x 415, 466, 520
        /// and 575. Next come four bottom entries (B, A, R2, L2) ending at y=515 on x 405, 456, 510
        /// and 564. Last are two right entries for P1 and P2, ending at x=672.
        /// </summary>
        public static List<S_ButtonLine> getArcadeStick_define_switch()
        {
            List<S_ButtonLine> S_BuutonLines = new List<S_ButtonLine>();
            // Matches the single entry of getArcadeStick point for point, so both arcade layouts
            // put Share at the same place.
            addLine(S_BuutonLines, new Point(307, 208), new Point(307, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(307, 152), S_ButtonKeyType.Share, S_ButtonKeyType.screenshot, S_ButtonLineButtonDirection.top);
            // All top entries here share the end row y=152, so only their x differs; each path is
            // a straight vertical run of two points.
            addLine(S_BuutonLines, new Point(415, 321), new Point(415, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(415, 152), S_ButtonKeyType.Y, S_ButtonKeyType.Y, S_ButtonLineButtonDirection.top);
            addLine(S_BuutonLines, new Point(466, 299), new Point(466, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(466, 152), S_ButtonKeyType.X, S_ButtonKeyType.X, S_ButtonLineButtonDirection.top);
            addLine(S_BuutonLines, new Point(520, 299), new Point(520, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(520, 152), S_ButtonKeyType.R, S_ButtonKeyType.R, S_ButtonLineButtonDirection.top);
            addLine(S_BuutonLines, new Point(575, 299), new Point(575, 152), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(575, 152), S_ButtonKeyType.L, S_ButtonKeyType.L, S_ButtonLineButtonDirection.top);
            addLine(S_BuutonLines, new Point(405, 379), new Point(405, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(405, 515), S_ButtonKeyType.B, S_ButtonKeyType.B, S_ButtonLineButtonDirection.bottom);
            addLine(S_BuutonLines, new Point(456, 359), new Point(456, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(456, 515), S_ButtonKeyType.A, S_ButtonKeyType.A, S_ButtonLineButtonDirection.bottom);
            addLine(S_BuutonLines, new Point(510, 359), new Point(510, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(510, 515), S_ButtonKeyType.R2, S_ButtonKeyType.R2, S_ButtonLineButtonDirection.bottom);
            addLine(S_BuutonLines, new Point(564, 359), new Point(564, 515), new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(564, 515), S_ButtonKeyType.L2, S_ButtonKeyType.L2, S_ButtonLineButtonDirection.bottom);
            // P1 goes down first, from (543,229) to (543,259), then right to (672,259). P2 goes
            // up, from (596,229) to (620,205) to (672,205). Their ends are 54 px apart rather than
            // the 46 px rows of the pad layouts.
            addLine(S_BuutonLines, new Point(543, 229), new Point(543, 259), new Point(672, 259), new Point(0, 0), new Point(0, 0), new Point(672, 259), S_ButtonKeyType.P1, S_ButtonKeyType.P1, S_ButtonLineButtonDirection.right);
            addLine(S_BuutonLines, new Point(596, 229), new Point(620, 205), new Point(672, 205), new Point(0, 0), new Point(0, 0), new Point(672, 205), S_ButtonKeyType.P2, S_ButtonKeyType.P2, S_ButtonLineButtonDirection.right);
            return S_BuutonLines;
        }

        /// <summary>
        /// Creates one S_ButtonLine from the given values and appends it to the passed list. It
        /// returns nothing and checks nothing: a null list throws when Add is reached, (0,0) points
        /// are stored as given, and two calls for the same button add two entries.
        /// </summary>
        public static void addLine(List<S_ButtonLine> S_BuutonLines, Point point1, Point point2, Point point3, Point point4, Point point5, Point KeyButtonPoint, S_ButtonKeyType type, S_ButtonKeyType Mapping, S_ButtonLineButtonDirection ButtonDirection1)
        {
            S_ButtonLine s_ButtonLine = new S_ButtonLine();
            // Button_mapping, Button_type and DirectionView are set to null and are not set
            // anywhere else in this file, so every returned entry carries them as null.
            s_ButtonLine.Button_mapping = null;
            s_ButtonLine.Button_type = null;
            s_ButtonLine.ButtonDirection1 = ButtonDirection1;
            s_ButtonLine.DirectionView = null;
            // Every entry starts inactive and not highlighted, whichever layout built it.
            s_ButtonLine.IsActivity = false;
            s_ButtonLine.IsHighlight = false;
            // KeyButtonPoint is stored apart from the path points, although every caller here
            // passes the path's last non-zero point. If a caller changes one without the other,
            // the two no longer agree.
            s_ButtonLine.KeyButtonPoint = KeyButtonPoint;
            // Mapping is stored apart from Type, which is set below, so an entry can show one
            // button while carrying another key as its mapping.
            s_ButtonLine.Mapping = Mapping;
            // The five points are stored in argument order, so point1 is where each path starts.
            // In every caller here, the first (0,0) marks the end of the points in use.
            s_ButtonLine.Point1 = point1;
            s_ButtonLine.Point2 = point2;
            s_ButtonLine.Point3 = point3;
            s_ButtonLine.Point4 = point4;
            s_ButtonLine.Point5 = point5;
            s_ButtonLine.Type = type;
            // Appends to the end of the list, so list order is the order of the addLine calls in
            // each builder.
            S_BuutonLines.Add(s_ButtonLine);
        }
    }
}
