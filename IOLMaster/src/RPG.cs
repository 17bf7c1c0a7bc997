/*
 * Adds grip preset handling for the RPG gripper on top of Gripper. Four presets live at device
 * parameters 96 to 99 (0x60 to 0x63); subindex 1 is the no-part limit and subindex 2 the release
 * limit, each a big-endian signed 16-bit value in hundredths of a millimetre. Setters queue a
 * parameter write and update the local copy and view at once. Read responses arrive through
 * IOLParamReadFinishedEvent and pass through the same decoders.
 */
using System;

namespace IOLMaster
{
	public class RPG : Gripper
	{
		private readonly IViewRPG view;

		protected System.Xml.XmlNode xmlNodeGrips;
		protected System.Xml.XmlNode xmlNodeController;

		/// <summary>
		/// Entry 0 to 3 corresponds to parameter index 96 to 99.
		/// </summary>
		private PGGripPreset[] GripPreset = new PGGripPreset[4];

		public RPG(Master master, IViewRPG view) : base(master, view)
		{
			this.view = view;
			// Every finished read on this master reaches the handler, which logs and ignores
			// indexes outside 0x60 to 0x63.
			master.IOLParamReadFinishedEvent += new System.EventHandler(IOLParamReadFinishedEvent_Handler);
		}

		~RPG()
		{
		}

		public override System.Xml.XmlNode SetupReport(System.Xml.XmlDocument doc)
		{
			view.Log("IEG setup report");
			base.SetupReport(doc);

			// Attaches to xmlNodeGripper, which base.SetupReport prepares; limits are written with
			// two decimals, so 12.5 becomes 12.50.
			xmlNodeGrips = doc.CreateElement("gripPresets");
			xmlNodeGripper.AppendChild(xmlNodeGrips);
			uint i = 0;
			foreach (var g in GripPreset)
			{
				var grip = doc.CreateElement("grip");
				__AppendAttribute(doc, grip, "index", (i++).ToString());
				__AppendAttribute(doc, grip, "noPartLimit", String.Format(us, "{0:F2}", g.NoPartLimit_mm));
				__AppendAttribute(doc, grip, "releaseLimit", String.Format(us, "{0:F2}", g.ReleaseLimit_mm));
				xmlNodeGrips.AppendChild(grip);
			}

			xmlNodeController = doc.CreateElement("controller");
			xmlNodeGripper.AppendChild(xmlNodeController);

			view.Log("RPG returning");
			return xmlNodeGripper;
		}

		public override void GetGripParameters()
		{
			base.GetGripParameters();
		}

		public override void SetGripNoPartLimit(uint index, float pos)
		{
			byte[] val = __PosToByte(pos);
			view.Log("Setting No Part Limit to {0:F2}", pos);
			// Preset 0 maps to parameter 96, subindex 1.
			master.ParamWrite(index + 96, 1, ref val);

			// The local copy and view are updated at once by decoding the bytes just sent, without
			// waiting for the write to finish.
			__SetGripNoPartLimit(index + 96, val, 0);
		}

		public override void SetGripReleaseLimit(uint index, float pos)
		{
			byte[] val = __PosToByte(pos);
			master.ParamWrite(index + 96, 2, ref val);

			__SetGripReleaseLimit(index + 96, val, 0);
		}

		/// <summary>
		/// Declared with new, so it hides Gripper.Reset: a call through a Gripper reference runs
		/// only the base version.
		/// </summary>
		protected new void Reset()
		{
			base.Reset();
			gripParamsPending = false;
		}

		private void __SetGripNoPartLimit(uint index, byte[] data, int start)
		{
			int val = 0;
			if (master.CheckInt16(data, start, ref val))
			{
				// Only parameters 96 to 99 are valid; anything else throws
				// ArgumentOutOfRangeException.
				if (index >= 96 && index <= 99)
				{
					// Hundredths to millimetres: raw 1250 gives 12.5 mm and raw -200 gives -2.0
					// mm.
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

		private void __SetGripPreset(uint index, uint subindex, byte[] data)
		{
			view.Log("Setting grip preset, data: " + data.Length);
			if (subindex == 0)
			{
				// A whole-record read (subindex 0) must be exactly 4 bytes, with the no-part limit
				// at offset 0 and the release limit at offset 2; other lengths are ignored.
				if (data.Length == 4)
				{
					__SetGripNoPartLimit(index, data, 0);
					__SetGripReleaseLimit(index, data, 2);
				}

				// Reading the last preset's whole record ends the pending grip parameter fetch,
				// whatever its length.
				if (index == 99 && gripParamsPending == true)
				{
					gripParamsPending = false;
				}
			}
			else if (subindex == 1)
			{
				// Single-limit reads need at least 2 bytes; shorter data is ignored.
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
		}

		private void IOLParamReadFinishedEvent_Handler(object sender, EventArgs e)
		{
			// Throws InvalidCastException if the event is raised with any other EventArgs type.
			IOLParamReadFinishedEventArgs eventArgs = (IOLParamReadFinishedEventArgs)e;

			view.Log("ParamReadFinishedEvent RPG {0:X4} / {1:X2}", eventArgs.Index, eventArgs.SubIndex);
			switch (eventArgs.Index)
			{
				case 0x0060: // GripPreset0
				case 0x0061: // GripPreset1
				case 0x0062: // GripPreset2
				case 0x0063: // GripPreset3
					// Decoder exceptions propagate to whoever raised the event.
					__SetGripPreset(eventArgs.Index, eventArgs.SubIndex, eventArgs.Data);
					break;

				default:
					{
						view.Log("RPG unhandled index");
						break;
					}
			}
		}
	}
}
