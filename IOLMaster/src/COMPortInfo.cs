using System.Collections.Generic;
using System.Management;

namespace IOLMaster.SerialProtocol
{
	/// <summary>
	/// A serial port as WMI lists it among the Plug and Play entities.
	/// </summary>
	public class COMPortInfo
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public string DeviceID { get; set; }

		/// <summary>
		/// Queries Win32_PnPEntity for entities whose caption ends in parentheses and takes the port
		/// name from those parentheses, e.g. "USB Serial Device (COM3)" gives COM3.
		/// </summary>
		public static List<COMPortInfo> GetCOMPortsInfo()
		{
			List<COMPortInfo> comPortInfoList = new List<COMPortInfo>();
			ConnectionOptions options = ProcessConnection.ProcessConnectionOptions();
			ManagementScope connectionScope = ProcessConnection.ConnectionScope(System.Environment.MachineName, options, @"\root\CIMV2");
			ObjectQuery objectQuery = new ObjectQuery("SELECT * FROM Win32_PnPEntity");
			using (ManagementObjectSearcher comPortSearcher = new ManagementObjectSearcher(connectionScope, objectQuery))
			{
				foreach (ManagementObject obj in comPortSearcher.Get())
				{
					object captionObj = obj["Caption"];
					if (captionObj == null)
						continue;
					string caption = captionObj.ToString();
					int open = caption.LastIndexOf("(");
					if (caption.EndsWith(")") && open >= 0)
					{
						COMPortInfo comPortInfo = new COMPortInfo();
						comPortInfo.Name = caption.Substring(open + 1, caption.Length - open - 2);
						comPortInfo.Description = caption;
						comPortInfo.DeviceID = obj["DeviceID"]?.ToString() ?? "";
						comPortInfoList.Add(comPortInfo);
					}
				}
			}
			return comPortInfoList;
		}
	}
}
