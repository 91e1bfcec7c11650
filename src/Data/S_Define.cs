/*
 * Keeps the user-defined macros in one static list shared by the whole program, plus two listener
 * lists for the views that show them. RefreshUI calls every no-argument listener.
 * RefreshDefineMappingsDelegateUI hands one S_DefineData to each mappings listener. Both walk
 * their list by index in insertion order. The singleton holds no state of its own, since all three
 * lists are static.
 */
using Advance.Tools;
using System.Collections.Generic;

namespace Advance.Data
{
    public class S_Define
    {
        public delegate void S_DefineDelegate();
        public delegate void S_DefineMappingsDelegate(S_DefineData defineData);
        public static byte time_index = 3;
        /******************static instance*********************/
        private static S_Define instance = null;
        private static readonly object padlock = new object();
        private static List<S_DefineData> defineDatas = new List<S_DefineData>();
        private static List<S_DefineDelegate> listsDelegate = new List<S_DefineDelegate>();
        private static List<S_DefineMappingsDelegate> listsDefineMappingsDelegate = new List<S_DefineMappingsDelegate>();

        private S_Define()
        {

        }

        public static S_Define Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new S_Define();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// The setters replace the static lists outright, so code still holding an old list
        /// reference stops seeing later changes.
        /// </summary>
        public static List<S_DefineData> DefineDatas { get => defineDatas; set => defineDatas = value; }
        public static List<S_DefineDelegate> ListsDelegate { get => listsDelegate; set => listsDelegate = value; }
        public static List<S_DefineMappingsDelegate> ListsDefineMappingsDelegate { get => listsDefineMappingsDelegate; set => listsDefineMappingsDelegate = value; }

        public void RefreshUI()
        {
            for (int i = 0; i < listsDelegate.Count; i++)
            {
                listsDelegate[i]();
            }
        }

        /// <summary>
        /// Passes the same defineData object to every listener, so changes one listener makes to it
        /// are seen by the next.
        /// </summary>
        public void RefreshDefineMappingsDelegateUI(S_DefineData defineData)
        {
            for (int i = 0; i < listsDefineMappingsDelegate.Count; i++)
            {
                listsDefineMappingsDelegate[i](defineData);
            }
        }

        /// <summary>
        /// Builds the label from the enum member name; for example, L2 gives "HotKey L2".
        /// </summary>
        public static string hotKeyNameWith(S_Const.S_ButtonKeyType type) {
            return "HotKey " + type.ToString();
        }
    }

    /**
     * define key struct object 
     * keytype   current buttontype 
     * defineName    current userDefinename  mode12 
     * defineMapKeys    current mode12 Lists
     * timer   current key after time define next key
     */
     

    public class S_DefineData
    {
        /// <summary>
        /// Values count from 0: Left_Up is 0, R3 is 17, LS_Left_Up is 18, RS_Left_Up is 26, AS_P1
        /// is 34, Timer is 35, End is 36 and N is 37.
        /// </summary>
        public enum S_DefineMapKey
        {
            //key ka define order Left_up ....
            Left_Up,
            Up,
            Right_Up,
            Left,
            Right,
            Left_Down,
            Down,
            Right_Down,
            A,
            B,
            X,
            Y,
            L1,
            R1,
            L2,
            R2,
            L3,
            R3,
            // Stick directions of the Pro2 macros, 18 to 33, in the D-pad order above.
            LS_Left_Up,
            LS_Up,
            LS_Right_Up,
            LS_Left,
            LS_Right,
            LS_Left_Down,
            LS_Down,
            LS_Right_Down,
            RS_Left_Up,
            RS_Up,
            RS_Right_Up,
            RS_Left,
            RS_Right,
            RS_Left_Down,
            RS_Down,
            RS_Right_Down,
            AS_P1,
            Timer,
            End,
            N,
            // Group starts: the D-pad and keys lie below DPAD_RIGHT, the left stick from
            // LStick_Up and the right stick from RStick_Up.
            DPAD_RIGHT = LS_Left_Up,
            LStick_Up = LS_Left_Up,
            RStick_Up = RS_Left_Up
        }
        /// <summary>
        /// The key the macro is bound to, taken from the application-wide key enum rather than
        /// S_DefineMapKey.
        /// </summary>
        public S_Const.S_ButtonKeyType defineKey;
        public string defineName;

        public S_DefineData()
        {

        }

        /// <summary>
        /// Both lists start empty for each new instance, and nothing here keeps their lengths in
        /// step.
        /// </summary>
        public List<S_DefineMapKey> defineMapKeys = new List<S_DefineMapKey>();
        public List<int> timer = new List<int>();
    }
}
