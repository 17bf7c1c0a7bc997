using System;
using System.Linq;
using System.Xml;

namespace IOLMaster
{
	public class CRG : Gripper
	{
		protected readonly IViewCRG view;

		protected XmlNode xmlNodeGrips;
		protected XmlNode xmlNodeLEDs;

		/// <summary>
		/// Grip presets are parameters 96–99. LED presets are parameters 104–107 (0x68–0x6B), with
		/// subindex 0 animation, 1 color and 2 cycle time.
		/// </summary>
		private EGGripPreset[] GripPreset = new EGGripPreset[4];
		private LEDPreset[] GripPreset_LED = new LEDPreset[4];

		public CRG(Master master, IViewCRG view) : base(master, view)
		{
			this.view = view;
			master.IOLParamReadFinishedEvent += new EventHandler(IOLParamReadFinishedEvent_Handler);
		}

		~CRG()
		{

		}

		public override XmlNode SetupReport(XmlDocument doc)
		{
			view.Log("IEG setup report");
			// Creates xmlNodeGripper, so it must precede the appends below.
			base.SetupReport(doc);

			xmlNodeGrips = doc.CreateElement("gripPresets");
			xmlNodeGripper.AppendChild(xmlNodeGrips);
			uint i = 0;
			foreach (var g in GripPreset)
			{
				var grip = doc.CreateElement("grip");
				__AppendAttribute(doc, grip, "index", (i++).ToString());
				__AppendAttribute(doc, grip, "noPartLimit", String.Format(us, "{0:F2}", g.NoPartLimit_mm));
				__AppendAttribute(doc, grip, "releaseLimit", String.Format(us, "{0:F2}", g.ReleaseLimit_mm));
				__AppendAttribute(doc, grip, "forceFactor", String.Format(us, "{0}", g.ForceFactor_Percent));
				xmlNodeGrips.AppendChild(grip);
			}

			xmlNodeLEDs = doc.CreateElement("ledPresets");
			xmlNodeGripper.AppendChild(xmlNodeLEDs);
			i = 0;
			foreach (var l in GripPreset_LED)
			{
				var led = doc.CreateElement("led");
				__AppendAttribute(doc, led, "index", (i++).ToString());
				// Enum values are written as numbers, so a byte outside the enum still appears as
				// its number.
				__AppendAttribute(doc, led, "animation", ((uint)l.Animation).ToString());
				__AppendAttribute(doc, led, "color", ((uint)l.Color).ToString());
				__AppendAttribute(doc, led, "cycleTime", ((uint)l.CycleTime).ToString());
				xmlNodeLEDs.AppendChild(led);
			}

			view.Log("IEG returning");
			return xmlNodeGripper;
		}

		public override void GetGripParameters()
		{
			base.GetGripParameters();
		}

		/// <summary>
		/// index 0–3 maps to parameters 96–99. Other indices throw after the write has been queued.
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
			// Checked before the byte cast, so values above 100 are never truncated.
			if (force <= 100)
			{
				byte[] val = new byte[1] { (byte)force };
				master.ParamWrite(index + 96, 3, ref val);

				__SetGripForceFactor(index + 96, val, 0);
			}
			else
				throw new ArgumentOutOfRangeException("force > 100");
		}

		/// <summary>
		/// index 0–3 maps to parameters 104–107 with subindex 0. The local copy is set right away
		/// from the sent byte.
		/// </summary>
		public void SetLEDAnimation(uint index, LEDAnimation animation)
		{
			byte[] val = new byte[1] { (byte)animation };
			master.ParamWrite(index + 104, 0, ref val);

			// An index above 3 throws here, after the write has already been queued.
			__SetLEDAnimation(index + 104, val, 0);
		}

		/// <summary>
		/// Subindex 1 of parameters 104–107.
		/// </summary>
		public void SetLEDColor(uint index, LEDColor color)
		{
			byte[] val = new byte[1] { (byte)color };
			master.ParamWrite(index + 104, 1, ref val);

			__SetLEDColor(index + 104, val, 0);
		}

		/// <summary>
		/// Subindex 2 of parameters 104–107.
		/// </summary>
		public void SetLEDCycleTime(uint index, LEDCycleTime cycletime)
		{
			byte[] val = new byte[1] { (byte)cycletime };
			master.ParamWrite(index + 104, 2, ref val);

			__SetLEDCycleTime(index + 104, val, 0);
		}

		private void __SetGripNoPartLimit(uint index, byte[] data, int start)
		{
			int val = 0;
			if (master.CheckInt16(data, start, ref val))
			{
				if (index >= 96 && index <= 99)
				{
					// Hundredths of a millimetre, e.g. 0x04B0 = 1200 gives 12.00.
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
		/// Subindex 0 is a 5-byte record: no-part limit at 0–1, release limit at 2–3 and force
		/// factor at byte 4. Any other length is ignored.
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

				// Parameter 99 is the last grip preset, so its full read ends the pending set.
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

		private void __SetLEDAnimation(uint index, byte[] data, int start)
		{
			uint val = 0;
			if (master.CheckUInt8(data, start, ref val))
			{
				if (index >= 104 && index <= 107)
				{
					// The byte is cast without a range check, so values outside LEDAnimation are
					// kept as plain numbers.
					GripPreset_LED[index - 104].Animation = (LEDAnimation)val;
					view.SetLEDAnimation(index - 104, (LEDAnimation)val);
				}
				else
					throw new ArgumentOutOfRangeException("Invalid index");
			}
			else
				throw new FormatException("Failed to decode integer value");
		}

		private void __SetLEDColor(uint index, byte[] data, int start)
		{
			uint val = 0;
			if (master.CheckUInt8(data, start, ref val))
			{
				if (index >= 104 && index <= 107)
				{
					// No range check, so an unknown color byte is stored and reported unchanged.
					GripPreset_LED[index - 104].Color = (LEDColor)val;
					view.SetLEDColor(index - 104, (LEDColor)val);
				}
				else
					throw new ArgumentOutOfRangeException("Invalid index");
			}
			else
				throw new FormatException("Failed to decode integer value");
		}

		private void __SetLEDCycleTime(uint index, byte[] data, int start)
		{
			uint val = 0;
			if (master.CheckUInt8(data, start, ref val))
			{
				if (index >= 104 && index <= 107)
				{
					// No range check, so an unknown cycle time byte is stored and reported
					// unchanged.
					GripPreset_LED[index - 104].CycleTime = (LEDCycleTime)val;
					view.SetLEDCycleTime(index - 104, (LEDCycleTime)val);
				}
				else
					throw new ArgumentOutOfRangeException("Invalid index");
			}
			else
				throw new FormatException("Failed to decode integer value");
		}

		/// <summary>
		/// Handles grip presets 0x60–0x63 and LED presets 0x68–0x6B, and only logs other indices.
		/// An empty or short data array throws FormatException to the event's raiser.
		/// </summary>
		private void IOLParamReadFinishedEvent_Handler(object sender, EventArgs e)
		{
			IOLParamReadFinishedEventArgs eventArgs = (IOLParamReadFinishedEventArgs)e;

			view.Log("ParamReadFinishedEvent CRG {0:X4} / {1:X2}", eventArgs.Index, eventArgs.SubIndex);
			switch (eventArgs.Index)
			{
				case 0x0060: // GripPreset0
				case 0x0061: // GripPreset1
				case 0x0062: // GripPreset2
				case 0x0063: // GripPreset3
					SetGripPreset(eventArgs.Index, eventArgs.SubIndex, eventArgs.Data);
					break;

				case 0x0068: // LED preset 0
				case 0x0069: // LED preset 1
				case 0x006A: // LED preset 2
				case 0x006B: // LED preset 3
					// Each LED subindex carries one byte read from offset 0.
					switch (eventArgs.SubIndex)
					{
						case 0: // Animation
							__SetLEDAnimation(eventArgs.Index, eventArgs.Data, 0);
							break;

						case 1: // Color
							__SetLEDColor(eventArgs.Index, eventArgs.Data, 0);
							break;

						case 2: // Cycle time
							__SetLEDCycleTime(eventArgs.Index, eventArgs.Data, 0);
							break;

						default:
							view.Log("Unknown subindex");
							break;
					}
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
