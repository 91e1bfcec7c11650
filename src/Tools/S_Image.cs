/*
 * Looks up images in the application's resource manager by name, preferring a variant whose name
 * carries a suffix for the connected device or gamepad and falling back to the plain name. The
 * core getImageWithName(string) reads VIDPID.PID_Current, and for the two Ultimate PIDs also asks
 * UltmateAdvanceUI.Instance which gamepad is current, to pick suffixes. The other methods only
 * build a name (language, focus, macro-list state plus a tag, or an add-mapping button) and route
 * it through that core lookup. isArcadeStickDefineImage itself probes the core lookup to decide
 * which name to hand back. The class keeps no state, and a name with no matching resource yields
 * null.
 */
namespace Advance.Tools
{
    using Advance.AdvancesUI;
    using Advance.Data;
    using Advance.Hid;
    using System.Drawing;

    public static class S_Image
    {
        /// <summary>
        /// Resolution is suffix-first, plain-name-second: for example "Home" with a PS5 gamepad on
        /// an Ultimate PID tries "Home_PS5", then "Home". The result is whatever
        /// ResourceManager.GetObject returns cast with "as", so callers must handle null.
        /// </summary>
        public static Image getImageWithName(string name)
        {
            Image image = null;
            string str = name;
            // Both Ultimate PIDs share the gamepad-driven path. Its checks are separate ifs, so a
            // gamepad whose suffixed resource is missing falls through to the later checks and
            // finally to the plain name.
            if ((VIDPID.PID_Current == VIDPID.PID_USB_Ultimate) || (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2))
            {
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
                {
                    str = name + "_PS4";
                    image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }
                }
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {
                    str = name + "_XBOX";
                    image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }
                }
                
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO))
                {
                    str = name + "_SwitchPro";
                    image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }
                }
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS5))
                {
                    str = name + "_PS5";
                    image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }
                }
                // A Series controller gets a second chance with the "_XBOX" art before falling
                // back to the plain name.
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER))
                {
                    str = name + "_XBOXSERIES";
                    image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    
                    if (image != null)
                    {
                        return image;
                    }

                    str = name + "_XBOX";
                    image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }
                }
                // None of the gamepad variants exists (or no gamepad matched), so the unsuffixed
                // name is used; this may still be null.
                image = Advance.Properties.Resources.ResourceManager.GetObject(name) as Image;
                return image;

            }      
            else
            {
                // Each block below tries "<name><suffix>" and then the plain name, returning the
                // first hit. Only a block whose PID equals PID_Current runs.
                if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
                {
					str = name + "_SN30Pro_xCloud";
					image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }

					image = Advance.Properties.Resources.ResourceManager.GetObject(name) as Image;
					if (image != null)
                    {
                        return image;
                    }
                }

                if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
                {
					str = name + "_ArcadeStick";
					image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }

					image = Advance.Properties.Resources.ResourceManager.GetObject(name) as Image;
					if (image != null)
                    {
                        return image;
                    }
                }

                if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
                {
					str = name + "_Ultimate2_4";
					image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }

					image = Advance.Properties.Resources.ResourceManager.GetObject(name) as Image;
					if (image != null)
                    {
                        return image;
                    }
                }

                if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
                {
					str = name + "_UltimateBT";
					image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }

					image = Advance.Properties.Resources.ResourceManager.GetObject(name) as Image;
					if (image != null)
                    {
                        return image;
                    }
                }

                if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
                {
					str = name + "_Ultimate_PC";
					image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }

					image = Advance.Properties.Resources.ResourceManager.GetObject(name) as Image;
					if (image != null)
                    {
                        return image;
                    }
                }
                if (VIDPID.PID_Current == VIDPID.PID_Pro2)
                {
                    str = name + "_Pro2";
                    image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }

					image = Advance.Properties.Resources.ResourceManager.GetObject(name) as Image;
					if (image != null)
                    {
                        return image;
                    }

                }
                if (VIDPID.PID_Current == VIDPID.PID_Pro2_Wired)
                {
                    str = name + "_Pro2Wired";
                    image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
                    if (image != null)
                    {
                        return image;
                    }
					image = Advance.Properties.Resources.ResourceManager.GetObject(name) as Image;
					if (image != null)
                    {
                        return image;
                    }

                }



				// For a PID with no block, str is still name, so this is the plain lookup. After a
				// block that found nothing, str holds that block's suffixed name, which was
				// already tried.
				image = Advance.Properties.Resources.ResourceManager.GetObject(str) as Image;
				return image;
            }
        }

        /// <summary>
        /// The language suffix goes before any device suffix: "Title" with isChinese becomes
        /// "Title_cn", then the core lookup tries e.g. "Title_cn_PS4" and then "Title_cn". It does
        /// not fall back to "Title".
        /// </summary>
        public static Image getImageWithName(string name , bool isChinese)
        {
            string str = name;
            if (isChinese)
            {
                str = str + "_cn";
            }

            return S_Image.getImageWithName(str);
        }

        /// <summary>
        /// Suffix order is language, then focus, then device, e.g. "Btn_cn_focus_Pro2" before
        /// "Btn_cn_focus". The focus suffix here is lowercase "_focus", unlike the "_Focus" used by
        /// getAddFocus.
        /// </summary>
        public static Image getImageWithName(string name, bool isChinese ,bool isfocus)
        {
            string str = name;
            if (isChinese)
            {
                str = str + "_cn";
            }
            if (isfocus)
                str +="_focus";
            return S_Image.getImageWithName(str);
        }

        /// <summary>
        /// Copies pixel by pixel into a new Bitmap of the same size. The default format of that
        /// constructor is 32bpp ARGB, so per-pixel alpha carries over. The cast throws
        /// InvalidCastException if the image is not a Bitmap.
        /// </summary>
        public static Image getAlphaImage(Image image)
        {
            Bitmap source = (Bitmap)image;
            Bitmap bitmap = new Bitmap(source.Width, source.Height);
            for (int i = 0;i  < source.Width; i ++)
            {
                for (int j = 0; j < source.Height; j++)
                {
                    Color pixel = source.GetPixel(i,j);
                    bitmap.SetPixel(i, j, pixel);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Builds "MacrosList_Highlight_&lt;tag&gt;" and lets the arcade-stick check swap in an
        /// "_Xinput" name where one exists.
        /// </summary>
        public static Image getDefineSettingImageWith_edit(int tag)
        {
            string str = "MacrosList_Highlight_" + tag.ToString();
            str = isArcadeStickDefineImage(str, tag);
            return getImageWithName(str);
        }

        /// <summary>
        /// Unlike its sibling builders, this one skips isArcadeStickDefineImage, so focus images
        /// never get the "_Xinput" name.
        /// </summary>
        public static Image getDefineSettingImageWith_focus(int tag)
        {
            string str = "MacrosList_Focus_" + tag.ToString();
            return getImageWithName(str);
        }

        /// <summary>
        /// Same pattern as the other builders, with the "MacrosList_Selection_" prefix.
        /// </summary>
        public static Image getDefineSettingImageWith_h(int tag)
        {
            string str = "MacrosList_Selection_" + tag.ToString();
            str = isArcadeStickDefineImage(str, tag);
            return getImageWithName(str);
        }

        /// <summary>
        /// Same pattern, with the "MacrosList_LoseSelection_" prefix.
        /// </summary>
        public static Image getDefineSettingImageWith_LoseSelection(int tag)
        {
            string str = "MacrosList_LoseSelection_" + tag.ToString();
            str = isArcadeStickDefineImage(str, tag);
            return getImageWithName(str);
        }

        /// <summary>
        /// Same pattern, with the "MacrosList_Normal_" prefix. Tag 13 on an arcade stick under
        /// Windows may become "MacrosList_Normal_13_Xinput".
        /// </summary>
        public static  Image getDefineSettingImageWith(int tag)
        {
            string str = "MacrosList_Normal_" + tag.ToString();
            str = isArcadeStickDefineImage(str, tag);
            return getImageWithName(str);
        }

        /// <summary>
        /// Same pattern, for the centre image of the macro editor.
        /// </summary>
        public static Image getDefineEditImageWith(int tag)
        {
            string str = "MacrosEditCenter_" + tag.ToString();
            str = isArcadeStickDefineImage(str, tag);
            return getImageWithName(str);
        }

        /// <summary>
        /// Returns a name, not a bool. Only when the current PID is the arcade stick and the tag
        /// lies in 12..15 inclusive does it consider another name. In every other case imageName
        /// comes back unchanged.
        /// </summary>
        public static string isArcadeStickDefineImage(string imageName, int tag)
        {
     
            if (VIDPID.PID_ArcadeStick == VIDPID.PID_Current && tag >= 12 && tag <= 15)
            {
                string tmp = imageName;
                // Outside this condition tmp stays equal to imageName, so the probe below just
                // returns imageName either way.
                if (ArcadeStickAdvanceUI.isWindows())
                {
                    tmp = imageName + "_Xinput";
                }

				
				// The probe runs through the full device lookup. For the arcade stick it succeeds
				// if either "<tmp>_ArcadeStick" or "<tmp>" exists. The caller then repeats the
				// lookup on the returned name, so the image is loaded twice.
				Image image = getImageWithName(tmp);
				if (image != null)
				{
					return tmp;
				}

				return imageName;
            }

            return imageName;
        }

        /// <summary>
        /// Appends the button label for tag. L and R map to "L1" and "R1". A key type not listed
        /// leaves the bare "AddMacros_Mapping_" prefix, which is still passed to the lookup.
        /// </summary>
        public static Image getAddNormal(S_Const.S_ButtonKeyType tag)
        {
            string str = "AddMacros_Mapping_";
            if (tag == S_Const.S_ButtonKeyType.A)
            {
                str = str + "A";
            }
            if (tag == S_Const.S_ButtonKeyType.B)
            {
                str = str + "B";
            }
            if (tag == S_Const.S_ButtonKeyType.X)
            {
                str = str + "X";
            }
            if (tag == S_Const.S_ButtonKeyType.Y)
            {
                str = str + "Y";
            }
            if (tag == S_Const.S_ButtonKeyType.L)
            {
                str = str + "L1";
            }
            if (tag == S_Const.S_ButtonKeyType.L2)
            {
                str = str + "L2";
            }
            if (tag == S_Const.S_ButtonKeyType.L3)
            {
                str = str + "L3";
            }
            if (tag == S_Const.S_ButtonKeyType.R)
            {
                str = str + "R1";
            }
            if (tag == S_Const.S_ButtonKeyType.R2)
            {
                str = str + "R2";
            }
            if (tag == S_Const.S_ButtonKeyType.R3)
            {
                str = str + "R3";
            }
            if (tag == S_Const.S_ButtonKeyType.Home)
            {
                str = str + "Home";
            }
            if (tag == S_Const.S_ButtonKeyType.Share)
            {
                str = str + "Share";
            }
            if (tag == S_Const.S_ButtonKeyType.AS_P1)
            {
                str = str + "P1";
            }
            if (tag == S_Const.S_ButtonKeyType.AS_P2)
            {
                str = str + "P2";
            }

            return getImageWithName(str);
        }

        /// <summary>
        /// Uses the same button-to-label mapping as getAddNormal, then appends "_Focus" with a
        /// capital F. For example, S_ButtonKeyType.R gives "AddMacros_Mapping_R1_Focus" before
        /// device suffixes are tried.
        /// </summary>
        public static Image getAddFocus(S_Const.S_ButtonKeyType tag)
        {
            string str = "AddMacros_Mapping_";
            if (tag == S_Const.S_ButtonKeyType.A)
            {
                str = str + "A";
            }
            if (tag == S_Const.S_ButtonKeyType.B)
            {
                str = str + "B";
            }
            if (tag == S_Const.S_ButtonKeyType.X)
            {
                str = str + "X";
            }
            if (tag == S_Const.S_ButtonKeyType.Y)
            {
                str = str + "Y";
            }
            if (tag == S_Const.S_ButtonKeyType.L)
            {
                str = str + "L1";
            }
            if (tag == S_Const.S_ButtonKeyType.L2)
            {
                str = str + "L2";
            }
            if (tag == S_Const.S_ButtonKeyType.L3)
            {
                str = str + "L3";
            }
            if (tag == S_Const.S_ButtonKeyType.R)
            {
                str = str + "R1";
            }
            if (tag == S_Const.S_ButtonKeyType.R2)
            {
                str = str + "R2";
            }
            if (tag == S_Const.S_ButtonKeyType.R3)
            {
                str = str + "R3";
            }
            if (tag == S_Const.S_ButtonKeyType.Home)
            {
                str = str + "Home";
            }
            if (tag == S_Const.S_ButtonKeyType.Share)
            {
                str = str + "Share";
            }
            if (tag == S_Const.S_ButtonKeyType.AS_P1)
            {
                str = str + "P1";
            }
            if (tag == S_Const.S_ButtonKeyType.AS_P2)
            {
                str = str + "P2";
            }

            // The focus suffix is added after the label and before any device suffix, so a device
            // variant would be named e.g. "AddMacros_Mapping_A_Focus_PS4".
            str = str + "_Focus";
            return getImageWithName(str);
        }


    }
}
