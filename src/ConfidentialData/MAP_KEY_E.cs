namespace Advance.ConfidentialData
{
    public enum MAP_KEY_E
    {
        MAP_A = 0,
        MAP_B,
        MAP_X,
        MAP_Y, //=3
        MAP_L1, // LB
        MAP_R1, // RB
        MAP_L2, // LT
        MAP_R2, // RT
        MAP_L3, // LS
        MAP_R3, // RS
        MAP_SELECT,
        MAP_START,
        MAP_STAR,
        MAP_HOME, 

        MAP_UP, // Dpad has 4-directions
        MAP_DN,
        MAP_LF,
        MAP_RT,

        /// <summary>
        /// Values run consecutively from zero; MAP_MAX counts the slots above. It and MAP_KEY2
        /// also name slots 18 and 19, the two back buttons of the Pro2 family.
        /// </summary>
        MAP_MAX,
        MAP_KEY2
    };
}
