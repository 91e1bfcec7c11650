/*
 * A singleton holding the list of per-button S_KeyMapping records, the controller mode and the
 * platform. It also has a static listener list that RefreshUI runs.
 */
using Advance.AdvancesUI;
using Advance.Tools;
using System.Collections.Generic;
using static Advance.Data.S_Const;

namespace Advance.Data
{
    public class S_KeyMappings
    {
        
        // Event
        public delegate void ChangeKeyMappingDelegate();

        // Data
        private S_Const.E_ControllerMode m_ControllerMode;
        /// <summary>
        /// A public field set from outside; nothing in this class reads it.
        /// </summary>
        public Advances.GAMEPAD_MODE platform;
        private List<S_KeyMapping> m_keymappings = new List<S_KeyMapping>();

        /******************static instance*********************/
        private static S_KeyMappings instance = null;
        private static readonly object padlock = new object();
        private static List<ChangeKeyMappingDelegate> listsDelegate = new List<ChangeKeyMappingDelegate>();

        private S_KeyMappings() {

        }

        public static S_KeyMappings Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new S_KeyMappings();
                    }
                    return instance;
                }
            }
        }
        /// <summary>
        /// The setter swaps in a whole new list; existing S_KeyMapping objects are not merged.
        /// </summary>
        public List<S_KeyMapping> Keymappings { get => m_keymappings; set => m_keymappings = value; }
        public E_ControllerMode ControllerMode { get => m_ControllerMode; set

            { 
                m_ControllerMode = value;
            } }
        /// <summary>
        /// An instance property over a static list, so every caller reaches the same listeners.
        /// </summary>
        public List<ChangeKeyMappingDelegate> ListsDelegate { get => listsDelegate; set => listsDelegate = value; }

        public void RefreshUI()
        {
            // Runs listeners in insertion order; a listener that throws stops the rest from
            // running.
            for (int i = 0; i < listsDelegate.Count; i++)
            {
                listsDelegate[i]();
            }
        }
    }
}
