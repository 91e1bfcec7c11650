/*
 * Three classes hold shared settings as static state: boolean flags, integer values with defaults
 * for a left and a right side, and two lists of parameterless callbacks each. Each class has a
 * lazily created singleton whose creation is guarded by a lock. All values and callback lists are
 * static, so the instance is needed only to call RefreshUI or RefreshReadUI. Callers add callbacks
 * to ListsDelegate or ListsReadDelegate and then call the matching refresh method, which runs each
 * callback in list order on the calling thread.
 */
using System.Collections.Generic;

namespace Advance.Data
{
    public class S_SHAKE
    {
        /// <summary>
        /// A static flag shared by all code in the process, read and written directly with no
        /// locking.
        /// </summary>
        public static bool isMotion_Enhance;

        static S_SHAKE instance = null;

        static readonly object padlock = new object();

        private S_SHAKE() { }

        /// <summary>
        /// Every read takes the lock, even after creation, so two threads that read Instance first
        /// still get one shared object.
        /// </summary>
        public static S_SHAKE Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new S_SHAKE();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Callbacks get no arguments and return nothing, so they must read the current values from
        /// the static properties themselves.
        /// </summary>
        public delegate void S_SHAKEDelegate();
        static List<S_SHAKEDelegate> listsDelegate = new List<S_SHAKEDelegate>();
        static List<S_SHAKEDelegate> listsReadDelegate = new List<S_SHAKEDelegate>();
        /// <summary>
        /// Count is re-read on each pass, so a callback added to the list during the loop also runs
        /// in the same pass. If a callback throws, the callbacks after it do not run.
        /// </summary>
        public void RefreshUI()
        {
            for (int i = 0; i < listsDelegate.Count; i++)
            {
                listsDelegate[i]();
            }
        }
        public void RefreshReadUI()
        {
            for (int i = 0; i < listsReadDelegate.Count; i++)
            {
                listsReadDelegate[i]();
            }
        }

        /// <summary>
        /// The setter swaps in a whole new list, so callbacks held only in the old list stop being
        /// called. Assigning null makes RefreshUI throw a NullReferenceException.
        /// </summary>
        public static List<S_SHAKEDelegate> ListsDelegate { get => listsDelegate; set => listsDelegate = value; }

        /// <summary>
        /// Both sides start at 5, and the setters store any int without a range check.
        /// </summary>
        static int left_lv_value = 5;
        public static int Left_lv_value { get => left_lv_value; set => left_lv_value = value; }

        static int right_lv_value = 5;
        public static int Right_lv_value { get => right_lv_value; set => right_lv_value = value; }
        public static List<S_SHAKEDelegate> ListsReadDelegate { get => listsReadDelegate; set => listsReadDelegate = value; }
    }

    public class S_STICKS
    {
        /// <summary>
        /// The flip flags are plain static booleans. The padlock guards only the creation of the
        /// instance, not these fields.
        /// </summary>
        public static bool isLeftX_Flip;
        public static bool isLeftY_Flip;
        public static bool isRightX_Flip;
        public static bool isRightY_Flip;
        public static bool isLR_Filp;
        public static bool isDpad;
        public static bool isRS_Triggers;
        public static bool isDEADZORE;
        public static bool isFour;

        static S_STICKS instance = null;

        static readonly object padlock = new object();

        private S_STICKS() { }

        public static S_STICKS Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new S_STICKS();
                    }
                    return instance;
                }
            }
        }

        public delegate void S_STICKSDelegate();
        static List<S_STICKSDelegate> listsDelegate = new List<S_STICKSDelegate>();
        public void RefreshUI()
        {
            for (int i = 0; i < listsDelegate.Count; i++)
            {
                listsDelegate[i]();
            }
        }

        public static List<S_STICKSDelegate> ListsDelegate { get => listsDelegate; set => listsDelegate = value; }

        
        /// <summary>
        /// Each stick defaults to a start of 0 and an end of 128. The setters do not check that the
        /// start stays at or below the end.
        /// </summary>
        static int leftStart_value = 0;
        public static int LeftStart_value { get => leftStart_value; set => leftStart_value = value; }

        static int leftEnd_value = 128;
        public static int LeftEnd_value { get => leftEnd_value; set => leftEnd_value = value; }

        static int rightStart_value = 0;
        public static int RightStart_value { get => rightStart_value; set => rightStart_value = value; }

        static int rightEnd_value = 128;
        public static int RightEnd_value { get => rightEnd_value; set => rightEnd_value = value; }
        public static bool isRefreshUI = false;

        static  List<S_STICKSDelegate> listsReadDelegate = new List<S_STICKSDelegate>();
        public static List<S_STICKSDelegate> ListsReadDelegate { get => listsReadDelegate; set => listsReadDelegate = value; }
        public void RefreshReadUI()
        {
            for (int i = 0; i < listsReadDelegate.Count; i++)
            {
                listsReadDelegate[i]();
            }
        }
    }


    public class S_TRIGGER
    {
        public static bool isLR_Filp;
        public static bool isAndroid_File;
        static S_TRIGGER instance = null;

        static readonly object padlock = new object();

        private S_TRIGGER() { }

        public static S_TRIGGER Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new S_TRIGGER();
                    }
                    return instance;
                }
            }
        }

        public delegate void S_TRIGGERDelegate();
        static List<S_TRIGGERDelegate> listsDelegate = new List<S_TRIGGERDelegate>();

        /// <summary>
        /// The trigger defaults run from 0 to 255, which is wider than the 0 to 128 default in
        /// S_STICKS. These setters also store any int without a check.
        /// </summary>
        static int leftStart_value = 0;
        public static int LeftStart_value { get => leftStart_value; set => leftStart_value = value; }

        static int leftEnd_value = 255;
        public static int LeftEnd_value { get => leftEnd_value; set => leftEnd_value = value; }

        static int rightStart_value = 0;
        public static int RightStart_value { get => rightStart_value; set => rightStart_value = value; }

        static int rightEnd_value = 255;
        public static int RightEnd_value { get => rightEnd_value; set => rightEnd_value = value; }
        public static bool isRefreshUI = false;


        public static List<S_TRIGGERDelegate> ListsDelegate
        {
            get { return listsDelegate; }
            set { listsDelegate = value; }
        }

        

        static List<S_TRIGGERDelegate> listsReadDelegate = new List<S_TRIGGERDelegate>();
        public static List<S_TRIGGERDelegate> ListsReadDelegate { get => listsReadDelegate; set => listsReadDelegate = value; }

        /// <summary>
        /// This loop goes through the ListsDelegate property instead of the field. The property
        /// returns the same static list, so the result matches the other RefreshUI methods.
        /// </summary>
        public void RefreshUI()
        {
            for (int i = 0; i < ListsDelegate.Count; i++)
            {
                ListsDelegate[i]();
            }
        }
        /// <summary>
        /// Runs the read callbacks in the same way as RefreshUI: in order, with Count re-read on
        /// each pass.
        /// </summary>
        public void RefreshReadUI()
        {
            for (int i = 0; i < listsReadDelegate.Count; i++)
            {
                listsReadDelegate[i]();
            }
        }
    }


}
