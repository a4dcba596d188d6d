/// <summary>
/// Calling interfaces for event monitoring
/// </summary>

using System;
using DRADEVIO.OpenApiSDKv3.Outer.Struct;
using System.Runtime.InteropServices;

namespace DRADEVIO.OpenApiSDKv3.Outer
{
    /// <summary>
    /// This has the same signature as INotifyEvents.DiscoveryCallback, so one handler method can
    /// serve both. INotifyEvents below is exposed only through IDispatch under a fixed Guid, so COM
    /// clients find its members by name at run time. Renaming a method or changing the Guid breaks
    /// those clients.
    /// </summary>
    public delegate int DISCOVERY_CALLBACK(object sender, cEventArgs_Discovery e);

    /// <summary>
    /// Calling interfaces for event monitoring
    /// </summary>
    [Guid("9BF809D9-DCEE-4b7c-A5B0-F97D96C0AFA2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INotifyEvents
    {
        /// <summary>
        /// Indicates receipt of an event notification.
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int EventCallback(object sender, cEventArgs_Event e);

        /// <summary>
        /// Indicates that an event with a JobID occurred.
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int JobIDCallback(object sender, cEventArgs_JobID e);

        /// <summary>
        /// Indicates receipt of a device discovery notification.
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int DiscoveryCallback(object sender, cEventArgs_Discovery e);

        /// <summary>
        /// Indicates that a device has advertisement with 'byebye'.
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int AdvertiseByebyeCallback(object sender, cEventArgs_Advertise e);

        /// <summary>
        /// Indicates that a device has notified that a scan image is generated.
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int ImageCallback(object sender, cEventArgs_Image e);

        /// <summary>
        /// Indicates that a device has notified that the box job state has changed.
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification</param>
        int BoxJobCallback(object sender, cEventArgs_BoxJob e);


        /// <summary>
        /// Indicates reception of a request to disconnect the Operation Panel screen from the special application
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int PanelDisconnectCallback(object sender, cEventArgs_DevPanel_RequestDisconnect e);

        /// <summary>
        /// Indicates reception of a request to transition the Operation Panel screen from the clone panel
        /// to the special application
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int PanelConnectCallback(object sender, cEventArgs_DevPanel_RequestConnect e);

        /// <summary>
        /// Indicates a request to transition to the address list screen of the special application
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int PanelAddrCallback(object sender, cEventArgs_DevPanel_RequestAddrList e);

        /// <summary>
        /// Indicates a request of an address list
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int PanelAddIndexCallback(object sender, cEventArgs_DevPanel_AddrIndexList e);

        /// <summary>
        /// Indicates to instruct transition to the setting screen at the destination of the special application
        /// </summary>
        /// <param name="sender">Notification source object</param>
        /// <param name="e">Notification content</param>
        int PanelAddSetUpScnCallback(object sender, cEventArgs_DevPanel_AddrSetupScrn e);
    }
}
