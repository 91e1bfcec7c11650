namespace Advance.Advances
{
    /// <summary>
    /// What a read or write reports to its caller: Success once the write is sent, then Refresh
    /// when the read-back succeeded or Error when something failed.
    /// </summary>
    public enum AdvanceCallbackDelegateState
    {
        AdvanceCallbackDelegateState_Success,
        AdvanceCallbackDelegateState_Refresh,
        AdvanceCallbackDelegateState_Error,
    }

    public delegate void AdvanceCallbackDelegate(AdvanceCallbackDelegateState state);

    /// <summary>
    /// Device side of AdvanceManage: each controller class moves its whole record to and from the
    /// device. Both return false when the device cannot be opened or the transfer fails.
    /// </summary>
    public abstract class BasicAdvance
    {
        public abstract bool readAdvance(AdvanceCallbackDelegate callbackDelegate);

        public abstract bool writeAdvance(AdvanceCallbackDelegate callbackDelegate);
    }
}
