/*
 * Helpers for WMI through System.Management: one builds options that impersonate the caller with
 * privileges enabled, the other connects a ManagementScope at two backslashes plus machineName
 * plus path and returns it.
 */
using System.Management;

namespace IOLMaster
{
	internal class ProcessConnection
	{
		public static ConnectionOptions ProcessConnectionOptions()
		{
			ConnectionOptions options = new ConnectionOptions();
			options.Impersonation = ImpersonationLevel.Impersonate;
			options.Authentication = AuthenticationLevel.Default;
			options.EnablePrivileges = true;
			return options;
		}
		public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
		{
			ManagementScope connectScope = new ManagementScope();
			connectScope.Path = new ManagementPath(@"\\" + machineName + path);
			connectScope.Options = options;
			connectScope.Connect();
			return connectScope;
		}
	}
}
