namespace Advance.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_focus_Ultimate2_4 {
            // The focus image and the plain image, "L2_Ultimate2_4", are separate entries. One
            // being present says nothing about the other, and each read resolves on its own.
            get {
                // The lookup uses this string literal, not the property name. Renaming the
                // property leaves the lookup intact. Changing the literal to anything that is not
                // an entry name makes the getter return null instead of failing.
                object obj = ResourceManager.GetObject("L2_focus_Ultimate2_4", resourceCulture);
                // A null from GetObject casts to null without error, so a missing entry reaches
                // the caller as a null Bitmap. An entry stored under this name as another type,
                // such as an Icon or a byte array, makes this cast throw InvalidCastException on
                // every read.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_focus_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("L2_focus_UltimateBT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("L2_focus_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_focus_Xinput {
            get {
                object obj = ResourceManager.GetObject("L2_focus_Xinput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("L2_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_Switch {
            get {
                // "L2_Switch" and "L2_SwitchPro" are separate entries that share a prefix. Only
                // the exact literal decides which one is read.
                object obj = ResourceManager.GetObject("L2_Switch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("L2_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_Ultimate_PC {
            get {
                object obj = ResourceManager.GetObject("L2_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_Ultimate2_4 {
            get {
                object obj = ResourceManager.GetObject("L2_Ultimate2_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("L2_UltimateBT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_XBOX {
            get {
                object obj = ResourceManager.GetObject("L2_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L2_Xinput {
            get {
                object obj = ResourceManager.GetObject("L2_Xinput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L3 {
            get {
                // The culture passed here drives fallback. With resourceCulture set to fr-FR, the
                // manager looks in the fr-FR satellite, then in fr, then in the neutral resources,
                // and returns the first match. A null resourceCulture means the calling thread's
                // CurrentUICulture is used instead.
                object obj = ResourceManager.GetObject("L3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus {
            get {
                // If no neutral resources for this manager can be found at all, GetObject throws
                // MissingManifestResourceException rather than returning null. That error surfaces
                // at the first property read, not when the class is first touched.
                object obj = ResourceManager.GetObject("L3_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("L3_focus_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_XBOX {
            get {
                object obj = ResourceManager.GetObject("L3_focus_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L3_focus_Xinput {
            get {
                object obj = ResourceManager.GetObject("L3_focus_Xinput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L3_SN30Pro_xCloud {
            get {
                // The focused and unfocused images for this layout are "L3_focus_SN30Pro_xCloud"
                // and "L3_SN30Pro_xCloud". The word order differs only by the inserted "_focus",
                // so both literals must be kept in step by hand.
                object obj = ResourceManager.GetObject("L3_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L3_Switch {
            get {
                // A model without its own L3 image has no property here. Reading the plain "L3"
                // property gives the image stored under that bare key, not a model-specific one.
                object obj = ResourceManager.GetObject("L3_Switch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L3_XBOX {
            get {
                object obj = ResourceManager.GetObject("L3_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap L3_Xinput {
            get {
                object obj = ResourceManager.GetObject("L3_Xinput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Language_Down_Highlight {
            get {
                // "Language_Down_Highlight" and "Language_Normal" name their two states
                // differently. A caller that derives one name from the other by swapping a single
                // word would not reach the other entry.
                object obj = ResourceManager.GetObject("Language_Down_Highlight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Language_Normal {
            get {
                object obj = ResourceManager.GetObject("Language_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LEFT {
            get {
                // "LEFT" and "left_Tips" differ in case. Unless IgnoreCase is turned on for this
                // manager, names are compared case-sensitively, so "Left" or "left" would not find
                // this entry.
                object obj = ResourceManager.GetObject("LEFT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_down_Tips_Whole_PS4 {
            get {
                // The up, down and plain hint images for this model are three independent keys:
                // "left_up_Tips_Whole_PS4", "left_down_Tips_Whole_PS4" and "left_Tips_Whole_PS4".
                // Each may resolve or return null on its own.
                object obj = ResourceManager.GetObject("left_down_Tips_Whole_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_down_Tips_Whole_PS5 {
            get {
                object obj = ResourceManager.GetObject("left_down_Tips_Whole_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LEFT_focus {
            get {
                // Only "LEFT" and "LEFT_focus" are keyed in upper case in this group, while the
                // hint images use lower-case "left_". The case must match exactly for the lookup
                // to succeed.
                object obj = ResourceManager.GetObject("LEFT_focus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips {
            get {
                object obj = ResourceManager.GetObject("left_Tips", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_Pro2 {
            get {
                object obj = ResourceManager.GetObject("left_Tips_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("left_Tips_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_SN30Pro_xCloud {
            get {
                object obj = ResourceManager.GetObject("left_Tips_SN30Pro_xCloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("left_Tips_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_Ultimate_PC {
            get {
                // "left_Tips_Ultimate_PC" splits on '_' into four pieces, while "left_Tips_XBOX"
                // splits into three. The model name cannot be taken from a fixed position after
                // such a split.
                object obj = ResourceManager.GetObject("left_Tips_Ultimate_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_UltimateBT {
            get {
                object obj = ResourceManager.GetObject("left_Tips_UltimateBT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_Whole_PS4 {
            get {
                object obj = ResourceManager.GetObject("left_Tips_Whole_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_Whole_PS5 {
            get {
                object obj = ResourceManager.GetObject("left_Tips_Whole_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_Tips_XBOX {
            get {
                object obj = ResourceManager.GetObject("left_Tips_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_up_Tips_Whole_PS4 {
            get {
                object obj = ResourceManager.GetObject("left_up_Tips_Whole_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap left_up_Tips_Whole_PS5 {
            get {
                object obj = ResourceManager.GetObject("left_up_Tips_Whole_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2Profile_1 {
            get {
                // Steps _1 to _3 are three fixed literals. No index is computed here, so each step
                // is reached only through its own property.
                object obj = ResourceManager.GetObject("LoadPro2Profile_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2Profile_1_cn {
            get {
                // The "_cn" image for step 1 is a sibling key, not a culture variant. Setting
                // resourceCulture does not turn a read of "LoadPro2Profile_1" into this image.
                object obj = ResourceManager.GetObject("LoadPro2Profile_1_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2Profile_2 {
            get {
                object obj = ResourceManager.GetObject("LoadPro2Profile_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2Profile_2_cn {
            get {
                object obj = ResourceManager.GetObject("LoadPro2Profile_2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2Profile_3 {
            get {
                object obj = ResourceManager.GetObject("LoadPro2Profile_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2Profile_3_cn {
            get {
                object obj = ResourceManager.GetObject("LoadPro2Profile_3_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2WiredProfile_1 {
            get {
                object obj = ResourceManager.GetObject("LoadPro2WiredProfile_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2WiredProfile_1_cn {
            get {
                object obj = ResourceManager.GetObject("LoadPro2WiredProfile_1_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2WiredProfile_2 {
            get {
                object obj = ResourceManager.GetObject("LoadPro2WiredProfile_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2WiredProfile_2_cn {
            get {
                object obj = ResourceManager.GetObject("LoadPro2WiredProfile_2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2WiredProfile_3 {
            get {
                object obj = ResourceManager.GetObject("LoadPro2WiredProfile_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadPro2WiredProfile_3_cn {
            get {
                object obj = ResourceManager.GetObject("LoadPro2WiredProfile_3_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS4 {
            get {
                // This key and "LoadProfile_PS4_cn" are two separate entries. The culture lookup
                // never swaps one for the other, so whatever resourceCulture holds, choosing the
                // "_cn" image is left to the caller.
                object obj = ResourceManager.GetObject("LoadProfile_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS4_cn {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_PS4_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS4_cn1 {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_PS4_cn1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS41 {
            get {
                // "LoadProfile_PS41" is a key of its own, not "LoadProfile_PS4" with an index
                // added. The trailing digit is part of the literal and must match the entry name
                // character for character.
                object obj = ResourceManager.GetObject("LoadProfile_PS41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS4Pro {
            get {
                // The key "LoadProfile_PS4Pro" runs the model name into "Pro" with no separator. A
                // lookup built as "LoadProfile_PS4" plus a suffix beginning with an underscore
                // would not reach it.
                object obj = ResourceManager.GetObject("LoadProfile_PS4Pro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS4Pro_cn {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_PS4Pro_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS5 {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS5_cn {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_PS5_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS5_cn1 {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_PS5_cn1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_PS51 {
            get {
                // As with "LoadProfile_PS41", the trailing "1" here is part of the key.
                // "LoadProfile_PS5" and "LoadProfile_PS51" can hold different images.
                object obj = ResourceManager.GetObject("LoadProfile_PS51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_SwitchPro_cn {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_SwitchPro_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_SwitchPro_cn1 {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_SwitchPro_cn1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_SwitchPro1 {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_SwitchPro1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XBOX {
            get {
                // The first read for a given culture loads that culture's resource set into the
                // manager. Later reads under the same culture reuse the loaded set rather than
                // probing again.
                object obj = ResourceManager.GetObject("LoadProfile_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XBOX_cn {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_XBOX_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XBOX_cn1 {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_XBOX_cn1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XBOX1 {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_XBOX1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XboxOneS {
            get {
                // "LoadProfile_XboxOneS" is cased differently from "LoadProfile_XBOX". Under a
                // case-sensitive lookup the two are never confused, but changing the case of
                // either literal breaks its lookup.
                object obj = ResourceManager.GetObject("LoadProfile_XboxOneS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XboxOneS_1 {
            get {
                // This family spells its extra image "LoadProfile_XboxOneS_1", with an underscore
                // before the digit. The neighbouring families use a bare digit, as in
                // "LoadProfile_XBOX1". The casing also differs, "Xbox" here against "XBOX" there,
                // and both differences matter to a case-sensitive lookup.
                object obj = ResourceManager.GetObject("LoadProfile_XboxOneS_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XboxOneS_cn {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_XboxOneS_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XBOXSeries {
            get {
                // "LoadProfile_XBOXSeries" begins with "LoadProfile_XBOX". Only the exact literal
                // decides which entry is read, so the shared prefix has no effect on the lookup.
                object obj = ResourceManager.GetObject("LoadProfile_XBOXSeries", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XBOXSeries_cn {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_XBOXSeries_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XBOXSeries_cn1 {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_XBOXSeries_cn1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadProfile_XBOXSeries1 {
            get {
                object obj = ResourceManager.GetObject("LoadProfile_XBOXSeries1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate_PCProfile_1 {
            get {
                // The underscore inside "Ultimate_PC" belongs to the model part of the key.
                // Splitting on '_' therefore gives no fixed positions: "LoadUltimate_PCProfile_1"
                // splits into three pieces, "LoadUltimate2_4Profile_1" also into three, and
                // "LoadUltimateBTProfile_1" into only two.
                object obj = ResourceManager.GetObject("LoadUltimate_PCProfile_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate_PCProfile_1_cn {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate_PCProfile_1_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate_PCProfile_2 {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate_PCProfile_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate_PCProfile_2_cn {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate_PCProfile_2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate_PCProfile_3 {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate_PCProfile_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate_PCProfile_3_cn {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate_PCProfile_3_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate2_4Profile_1 {
            get {
                // The "2_4" inside this key is part of the model name and not a step number. The
                // step number is only the final "_1".
                object obj = ResourceManager.GetObject("LoadUltimate2_4Profile_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate2_4Profile_1_cn {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate2_4Profile_1_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate2_4Profile_2 {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate2_4Profile_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate2_4Profile_2_cn {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate2_4Profile_2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate2_4Profile_3 {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate2_4Profile_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimate2_4Profile_3_cn {
            get {
                object obj = ResourceManager.GetObject("LoadUltimate2_4Profile_3_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimateBTProfile_1 {
            get {
                // The three steps for this model follow the same numbering and "_cn" placement as
                // the other Load…Profile families, with "_cn" after the step number.
                object obj = ResourceManager.GetObject("LoadUltimateBTProfile_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimateBTProfile_1_cn {
            get {
                object obj = ResourceManager.GetObject("LoadUltimateBTProfile_1_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimateBTProfile_2 {
            get {
                object obj = ResourceManager.GetObject("LoadUltimateBTProfile_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimateBTProfile_2_cn {
            get {
                object obj = ResourceManager.GetObject("LoadUltimateBTProfile_2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimateBTProfile_3 {
            get {
                object obj = ResourceManager.GetObject("LoadUltimateBTProfile_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LoadUltimateBTProfile_3_cn {
            get {
                object obj = ResourceManager.GetObject("LoadUltimateBTProfile_3_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Macros_Timer_Highlight {
            get {
                // Every read repeats the lookup and the cast. Nothing in this class keeps the
                // result between reads, so a caller switching between the Highlight, Normal and
                // Selection images pays for a lookup on each switch.
                object obj = ResourceManager.GetObject("Macros_Timer_Highlight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Macros_Timer_Normal {
            get {
                // Each of the timer's three states has its own key. A missing one yields null for
                // that state only, and the other two still resolve.
                object obj = ResourceManager.GetObject("Macros_Timer_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Macros_Timer_Selection {
            get {
                // The culture argument is read on each call. Changing resourceCulture affects only
                // reads made afterwards, and a Bitmap already returned keeps the image of the
                // culture it was read under.
                object obj = ResourceManager.GetObject("Macros_Timer_Selection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_ArcadeStick {
            get {
                // The arcade-stick tutorial frame is its own entry, keyed with the "_ArcadeStick"
                // suffix after the step number. Its "_cn" counterpart puts "_cn" before that
                // suffix: "MacrosCourse_1_cn_ArcadeStick".
                object obj = ResourceManager.GetObject("MacrosCourse_1_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_cn {
            get {
                // The key literal is never null, so the ArgumentNullException that GetObject
                // raises for a null name cannot come from this getter.
                object obj = ResourceManager.GetObject("MacrosCourse_1_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_cn_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_cn_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_cn_Pro2 {
            get {
                // Within a step, the "_cn" frames for each model use the pattern
                // "MacrosCourse_<step>_cn_<model>". The plain frames drop "_cn" and keep the model
                // last.
                object obj = ResourceManager.GetObject("MacrosCourse_1_cn_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_cn_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_cn_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_cn_PS4 {
            get {
                // The "_cn" marker sits before the model name in this family, as in
                // "MacrosCourse_1_cn_PS4". In "LoadProfile_PS4_cn" it comes after the model, and
                // in "LoadPro2Profile_1_cn" after the step number. Code that builds any of these
                // keys from parts has to follow each family's own order, or the lookup returns
                // null.
                object obj = ResourceManager.GetObject("MacrosCourse_1_cn_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_cn_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_cn_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_cn_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_cn_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_cn_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_cn_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_Pro2 {
            get {
                // "Pro2" and "Pro2Wired" are distinct keys, and one is a prefix of the other. Any
                // prefix or StartsWith match on these names would pick up both, so only an exact
                // key names one image.
                object obj = ResourceManager.GetObject("MacrosCourse_1_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_PS5 {
            get {
                // A missing frame for one model shows up only when its own property is read. The
                // other models' frames resolve independently.
                object obj = ResourceManager.GetObject("MacrosCourse_1_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_SwitchPro {
            get {
                // This frame is looked up by its exact literal. Culture fallback never swaps in
                // the "_cn_SwitchPro" entry.
                object obj = ResourceManager.GetObject("MacrosCourse_1_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_1_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_1_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2 {
            get {
                // Step 2 repeats the step-1 layout: a plain key, a "_cn" key, and one key per
                // model with "_cn" placed before the model name.
                object obj = ResourceManager.GetObject("MacrosCourse_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_cn {
            get {
                // "MacrosCourse_2_cn" has no model suffix. It is a different entry from every
                // "MacrosCourse_2_cn_<model>" key, and is not a fallback for them.
                object obj = ResourceManager.GetObject("MacrosCourse_2_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_cn_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_cn_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_cn_Pro2 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_cn_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_cn_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_cn_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_cn_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_cn_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_cn_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_cn_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_cn_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_cn_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_cn_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_cn_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_Pro2 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_Pro2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_Pro2Wired {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_Pro2Wired", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_PS4 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_PS4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_PS5 {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_PS5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_SwitchPro {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_SwitchPro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_2_XBOX {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_2_XBOX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3 {
            get {
                // Step 3's keys follow the same pattern as steps 1 and 2, beginning
                // "MacrosCourse_3" and adding the same suffixes in the same order.
                object obj = ResourceManager.GetObject("MacrosCourse_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_ArcadeStick {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_ArcadeStick", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MacrosCourse_3_cn {
            get {
                object obj = ResourceManager.GetObject("MacrosCourse_3_cn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
