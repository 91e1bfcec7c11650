/*
 * Two independent static listener lists, each with its own refresh method: RefreshReadUI runs
 * listsDelegate and RefresRGBUI runs refreshRGBDelegate, both in insertion order.
 */
using System.Collections.Generic;

namespace Advance.Data
{
    public class S_Palette
    {
        public delegate void S_PaletteDelegate();
        /// <summary>
        /// These are public static fields, so views add and remove themselves directly; the
        /// singleton carries no data.
        /// </summary>
        public static List<S_PaletteDelegate> listsDelegate = new List<S_PaletteDelegate>();
        public static List<S_PaletteDelegate> refreshRGBDelegate = new List<S_PaletteDelegate>();

        /******************static instance*********************/
        private static S_Palette instance = null;
        private static readonly object padlock = new object();


        private S_Palette()
        {

        }

        public static S_Palette Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new S_Palette();
                    }
                    return instance;
                }
            }
        }

        public void RefreshReadUI()
        {
            for (int i = 0; i < listsDelegate.Count; i++)
            {
                listsDelegate[i]();
            }
        }

        public void RefresRGBUI()
        {
            // Count is reread on each pass. If a listener removes itself, the next one shifts into
            // its slot and is skipped in this pass.
            for (int i = 0; i < refreshRGBDelegate.Count; i++)
            {
                refreshRGBDelegate[i]();
            }
        }
    }
}
