using System;
using System.Linq;
using System.Xml;

namespace IOLMaster
{
	public class IEG : Gripper
	{
		private readonly IViewIEG view;

		protected XmlNode xmlNodeGrips;

		/// <summary>
		/// Presets sit at parameters 96–99 with subindex 1 the no-part limit, 2 the release limit
		/// and 3 the force factor.
		/// </summary>
		private EGGripPreset[] GripPreset = new EGGripPreset[4];

		public IEG(Master master, IViewIEG view) : base(master, view)
		{
			this.view = view;
			master.IOLParamReadFinishedEvent += new EventHandler(IOLParamReadFinishedEvent_Handler);
		}

		~IEG()
		{

		}

		public override void GetGripParameters()
		{
			base.GetGripParameters();
		}

		public override XmlNode SetupReport(XmlDocument doc)
		{
			view.Log("IEG setup report");
			// Must run first, because it creates xmlNodeGripper.
			base.SetupReport(doc);

			xmlNodeGrips = doc.CreateElement("gripPresets");
			xmlNodeGripper.AppendChild(xmlNodeGrips);
			uint i = 0;
			foreach(var g in GripPreset)
			{
				var grip = doc.CreateElement("grip");
				__AppendAttribute(doc, grip, "index", (i++).ToString());
				__AppendAttribute(doc, grip, "noPartLimit", String.Format(us, "{0:F2}", g.NoPartLimit_mm));
				__AppendAttribute(doc, grip, "releaseLimit", String.Format(us, "{0:F2}", g.ReleaseLimit_mm));
				__AppendAttribute(doc, grip, "forceFactor", String.Format(us, "{0}", g.ForceFactor_Percent));
				xmlNodeGrips.AppendChild(grip);
			}

			view.Log("IEG returning");
			return xmlNodeGripper;
		}

		/// <summary>
		/// index 0–3 maps to parameters 96–99. The local copy is set from the written bytes and
		/// throws for other indices after the write is queued.
		/// </summary>
		public override void SetGripNoPartLimit(uint index, float pos)
		{
			byte[] val = __PosToByte(pos);
			master.ParamWrite(index + 96, 1, ref val);

			__SetGripNoPartLimit(index + 96, val, 0);
		}

		public override void SetGripReleaseLimit(uint index, float pos)
		{
			byte[] val = __PosToByte(pos);
			master.ParamWrite(index + 96, 2, ref val);

			__SetGripReleaseLimit(index + 96, val, 0);
		}

		public override void SetGripForceFactor(uint index, uint force)
		{
			// Checked before the byte cast, so a value like 300 is rejected rather than sent as
			// 44.
			if (force <= 100)
			{
				byte[] val = new byte[1] { (byte)force };
				master.ParamWrite(index + 96, 3, ref val);

				__SetGripForceFactor(index + 96, val, 0);
			}
			else
				throw new ArgumentOutOfRangeException("force > 100");
		}

		private void __SetGripNoPartLimit(uint index, byte[] data, int start)
		{
			int val = 0;
			if (master.CheckInt16(data, start, ref val))
			{
				if (index >= 96 && index <= 99)
				{
					// The raw value is a signed 16-bit count of hundredths of a millimetre, e.g.
					// −200 gives −2.00.
					GripPreset[index - 96].NoPartLimit_mm = (float)val / 100;
					view.SetGripNoPartLimit(index - 96, GripPreset[index - 96].NoPartLimit_mm);
				}
				else
					throw new ArgumentOutOfRangeException("Invalid index");
			}
			else
				throw new FormatException("Failed to decode integer value");
		}

		private void __SetGripReleaseLimit(uint index, byte[] data, int start)
		{
			int val = 0;
			if (master.CheckInt16(data, start, ref val))
			{
				if (index >= 96 && index <= 99)
				{
					GripPreset[index - 96].ReleaseLimit_mm = (float)val / 100;
					view.SetGripReleaseLimit(index - 96, GripPreset[index - 96].ReleaseLimit_mm);
				}
				else
					throw new ArgumentOutOfRangeException("Invalid index");
			}
			else
				throw new FormatException("Failed to decode integer value");
		}

		private void __SetGripForceFactor(uint index, byte[] data, int start)
		{
			uint val = 0;
			if (master.CheckUInt8(data, start, ref val))
			{
				if (index >= 96 && index <= 99)
				{
					GripPreset[index - 96].ForceFactor_Percent = val;
					view.SetGripForceFactor(index - 96, val);
				}
				else
					throw new ArgumentOutOfRangeException("Invalid index");
			}
			else
				throw new FormatException("Failed to decode integer value");
		}

		/// <summary>
		/// Subindex 0 needs exactly 5 bytes: limits at 0–1 and 2–3, force factor at byte 4. Other
		/// lengths are ignored.
		/// </summary>
		private void SetGripPreset(uint index, uint subindex, byte[] data)
		{
			view.Log("Setting grip preset, data: " + data.Length.ToString());
			if (subindex == 0)
			{
				if (data.Length == 5)
				{
					__SetGripNoPartLimit(index, data, 0);
					__SetGripReleaseLimit(index, data, 2);
					__SetGripForceFactor(index, data, 4);
				}

				// Reading parameter 99, the last preset, completes the pending set.
				if (index == 99 && gripParamsPending == true)
				{
					gripParamsPending = false;
				}
			}
			else if (subindex == 1)
			{
				if (data.Length >= 2)
				{
					__SetGripNoPartLimit(index, data, 0);
				}
			}
			else if (subindex == 2)
			{
				if (data.Length >= 2)
				{
					__SetGripReleaseLimit(index, data, 0);
				}
			}
			else if (subindex == 3)
			{
				if (data.Length >= 1)
				{
					__SetGripForceFactor(index, data, 0);
				}
			}
		}

		/// <summary>
		/// Only indices 0x60–0x63 are decoded. Decode errors leave this handler as exceptions to
		/// the event's raiser.
		/// </summary>
		private void IOLParamReadFinishedEvent_Handler(object sender, EventArgs e)
		{
			IOLParamReadFinishedEventArgs eventArgs = (IOLParamReadFinishedEventArgs)e;

			view.Log("ParamReadFinishedEvent IEG {0:X4} / {1:X2}", eventArgs.Index, eventArgs.SubIndex);
			switch (eventArgs.Index)
			{
				case 0x0060: // GripPreset0
				case 0x0061: // GripPreset1
				case 0x0062: // GripPreset2
				case 0x0063: // GripPreset3
					SetGripPreset(eventArgs.Index, eventArgs.SubIndex, eventArgs.Data);
					break;

				default:
					{
						view.Log("IEG unhandled index");
						break;
					}
			}
		}
	}
}
