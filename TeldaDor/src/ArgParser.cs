namespace TeldaDor
{
	/// <summary>
	/// Command-line parser base: each argument is a switch "/x:value" or "-x:value". The symbol reaches
	/// OnSwitch with its colon ("x:"), the value is the rest after the first colon.
	/// </summary>
	internal abstract class ArgParser
	{
		protected enum SwitchStatus
		{
			NoError,
			Error,
		}

		public virtual void OnUsage(string errorInfo)
		{
		}

		protected abstract SwitchStatus OnSwitch(string switchSymbol, string switchValue);

		protected virtual SwitchStatus OnDoneParse()
		{
			return SwitchStatus.NoError;
		}

		/// <summary>
		/// Hands every switch to OnSwitch; false at the first bad argument or when OnDoneParse fails.
		/// </summary>
		public bool Parse(string[] args)
		{
			foreach (string arg in args)
			{
				int colon = arg.IndexOf(':');
				if (arg.Length < 2 || (arg[0] != '/' && arg[0] != '-') || colon < 2
					|| OnSwitch(arg.Substring(1, colon).ToLowerInvariant(), arg.Substring(colon + 1)) != SwitchStatus.NoError)
				{
					OnUsage(arg);
					return false;
				}
			}
			return OnDoneParse() == SwitchStatus.NoError;
		}
	}
}
