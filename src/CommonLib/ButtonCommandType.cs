namespace TORLANEX.CommonLib
{
    /// <summary>
    /// The commands that the widgets' buttons raise; each member names its image in Images/.
    /// </summary>
    public enum ButtonCommandType
    {
        AlarmMute,
        AlarmReset,
        EVENT_ON_SELECT_IMAGE,
        EVENT_ON_REMOVE_IMAGE
    }
}
