/// <summary>
/// Calling delegates for the device panel
/// </summary>

using DRADEVIO.OpenApiSDKv3.Outer.Struct;


namespace DRADEVIO.OpenApiSDKv3.Outer
{
    /// <summary>
    /// Has the same signature as INotifyEvents.PanelDisconnectCallback, so one handler method can
    /// serve both the delegate and the interface.
    /// </summary>
    public delegate int DEVPANEL_REQUESTDISCONNECT_CALLBACK(object sender, cEventArgs_DevPanel_RequestDisconnect e);
    public delegate int DEVPANEL_REQUESTCONNECT_CALLBACK(object sender, cEventArgs_DevPanel_RequestConnect e);
    /// <summary>
    /// Same signature as INotifyEvents.PanelAddrCallback.
    /// </summary>
    public delegate int DEVPANEL_REQUESTADDRLIST_CALLBACK(object sender, cEventArgs_DevPanel_RequestAddrList e);
    /// <summary>
    /// Same signature as INotifyEvents.PanelAddIndexCallback.
    /// </summary>
    public delegate int DEVPANEL_ADDRINDEXLIST_CALLBACK(object sender, cEventArgs_DevPanel_AddrIndexList e);
    /// <summary>
    /// Same signature as INotifyEvents.PanelAddSetUpScnCallback.
    /// </summary>
    public delegate int DEVPANEL_ADDRSETUPSCRN_CALLBACK(object sender, cEventArgs_DevPanel_AddrSetupScrn e);

}
