namespace TeldaDor.PluginGui
{
	/// <summary>
	/// Base of the add and delete dialogs: device access notices go to the plug-in window that opened
	/// them. Opened from the stand-alone MainForm there is no owner and the notices are dropped.
	/// </summary>
	public class AddDeleteConfirmBase : System.Windows.Forms.Form
	{
		private AddDeleteMainForm ownerForm;

		public AddDeleteMainForm OwnerForm
		{
			get{ return ownerForm; }
			set{ ownerForm = value; }
		}

		protected void StartDeviceAccess()
		{
			if (ownerForm != null)
			{
				ownerForm.StartDeviceAccess();
			}
		}

		protected void EndDeviceAccess(int status, string msg1, string msg2)
		{
			if (ownerForm != null)
			{
				ownerForm.EndDeviceAccess(status, msg1, msg2);
			}
		}
	}
}
