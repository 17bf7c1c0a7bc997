using System;

namespace IOLMaster
{
    /** @brief IO-Link master command return arguments */
    public class CommandReturnEventArgs : EventArgs
    {
        /** Command acknowledge */
        public const int ACK = 0;
        /** Command finished */
        public const int FIN = 1;
        /** Command error */
        public const int ERR = 3;

        /** Event type, see Constants*/
        public int Type { get; private set; }

        /** Command executed*/
        public string Command { get; private set; }

        /** Command status (Result of SM_ReadErrorCountDL)*/
        public UInt32 Status { get; private set; }

        /**
         * @brief CommandReturn constructor
         *
         * @param evtType command event type
         * @param cmd command
         */
        public CommandReturnEventArgs(int evtType, string cmd)
        {
            // Status stays 0 for commands that carry no status.
            this.Type = evtType;
            this.Command = cmd;
            this.Status = 0;
        }

        /**
         * @brief CommandReturn constructor
         *
         * @param evtType command event type
         * @param cmd command
         * @param status command status
         */
        public CommandReturnEventArgs(int evtType, string cmd, UInt32 status)
        {
            this.Type = evtType;
            this.Command = cmd;
            this.Status = status;
        }
    }

    /** @brief Hardware setting query return arguments (Legacy: used by DQ and ERR queries)*/
    public class QueryReturnEventArgs : EventArgs
    {
        /** Query done */
        public string Command { get; private set; }
        /** Query state */
        public string Result { get; private set; }

        /**
         * @brief QueryReturn constructor
         *
         * @param cmd query string
         * @param result query result
         */
        public QueryReturnEventArgs(string cmd, string result)
        {
            this.Command = cmd;
            this.Result = result;
        }
    }

    /** @brief IO-Link master connection event arguments*/
    public class ConnectionEventArgs : EventArgs
    {
        /** Master is diconnected*/
        public const uint DISCONNECTED = 0;
        /** * Master is conected*/
        public const uint CONNECTED = 1;

        /** Master communication state, see Constants*/
        public uint State { get; private set; }

        /**
         * @brief ConnectionEvent constructor
         *
         * @param state current connection state, see Constants*/
        public ConnectionEventArgs(uint state)
        {
            // State is expected to be DISCONNECTED or CONNECTED, but it is not checked.
            this.State = state;
        }
    }

    /** @brief IO-Link master communication mode arguments*/
    public class IOLModeChangedEventArgs : EventArgs
    {
        /** IO-Link mode is undefined*/
        public const uint DL_NONE = 0;
        /** IO-Link communication probing*/
        public const uint DL_ESTABCOMM = 1;
        /** IO-Link communication startup*/
        public const uint DL_STARTUP = 2;
        /** IO-Link communication preoperate*/
        public const uint DL_PREOPERATE = 3;
        /** IO-Link communication operate*/
        public const uint DL_OPERATE = 4;
        /** IO-Link communication deactivated, SIO mode*/
        public const uint DL_FALLBACK = 5;
        /** Device is in boot-loader mode*/
        public const uint DL_BLMODE = 6;
        /** The power supply of the device is out of the specified voltage range*/
        public const uint DL_POWERFAULT = 7;

        /** Communication mode, see Constants*/
        public uint State { get; private set; }

        /**
         * @brief CommMode constructor
         *
         * @param state current communication mode, see Constants
         */
        public IOLModeChangedEventArgs(uint state)
        {
            this.State = state;
        }

        /**
         * @brief Convert event arguments to string
         *
         * @return communication mode
         */
        public override string ToString()
        {
            // Values outside 0 to 7 throw instead of returning a string, so State has to come from
            // the constants above.
            switch (State)
            {
                default:
                    throw new ArgumentOutOfRangeException("Invalid IOL state value");
                case DL_NONE: return "None";
                case DL_ESTABCOMM: return "Estabcomm";
                case DL_STARTUP: return "Startup";
                case DL_PREOPERATE: return "Preoperate";
                case DL_OPERATE: return "Operate";
                case DL_FALLBACK: return "Fallback";
                case DL_BLMODE: return "Boot Loader";
                case DL_POWERFAULT: return "Power Fault";
            }
        }
    }

    /** @brief IO-Link parameter read finished event arguments*/
    public class IOLParamReadFinishedEventArgs : EventArgs
    {
        /** @brief Data index */
        public UInt32 Index { get; private set; }

        /** @brief Data subindex */
        public UInt32 SubIndex { get; private set; }

        /** @brief Read result */
        public byte[] Data { get; private set; }

        /**
         * @brief ParamReadFinished constructor
         *
         * @param idx index of direct parameter
         * @param subidx sub-index of direct parameter
         * @param data request result 
         */
        public IOLParamReadFinishedEventArgs(UInt32 idx, UInt32 subidx, ref byte[] data)
        {
            this.Index = idx;
            this.SubIndex = subidx;
            // The array is stored by reference, not copied. Changes the producer makes later show
            // up through Data.
            this.Data = data;
        }
    }

    /** @brief IO-Link parameter write finished event arguments*/
    public class IOLParamWriteFinishedEventArgs : EventArgs
    {
        /** @brief Data index */
        public UInt32 Index { get; private set; }

        /** @brief Data subindex */
        public UInt32 SubIndex { get; private set; }

        /**
         * @brief ParamWriteFinished constructor
         *
         * @param idx index of changed direct parameter
         * @param subidx sub-index of changed direct parameter
         */
        public IOLParamWriteFinishedEventArgs(UInt32 idx, UInt32 subidx)
        {
            this.Index = idx;
            this.SubIndex = subidx;
        }
    }

    /** @brief IO-Link event received event arguments*/
    public class IOLEventReceivedEventArgs : EventArgs
    {
        /** Notificaton event */
        public const uint NOTIFICATION = 1;
        /** Warning event */
        public const uint WARNING = 2;
        /** Error event */
        public const uint ERROR = 3;

        /** Single shot event*/
        public const uint SINGLE = 1;
        /** Event disappears event*/
        public const uint DISAPPEARS = 2;
        /** Event appears*/
        public const uint APPEARS = 3;

        /** 'Application' event instance*/
        public const uint APPLICATION = 4;

        /** IO-Link event type, see Constants*/
        public uint Type { get; private set; }

        /** IO-Link mode of received event, see Constants*/
        public uint Mode { get; private set; }

        /** IO-Link event code*/
        public uint Code { get; private set; }

        /** IO-Link instance of received event*/
        public uint Instance { get; private set; }

        /**
         * @brief EventReceived constructor
         *
         * @param type event type, see Constants
         * @param mode event mode, see Constants
         * @param code event code, see Constants
         * @param instance event instance, see Constants
         */
        public IOLEventReceivedEventArgs(uint type, uint mode, uint code, uint instance)
        {
            // The values are stored unchecked. Type and Mode are meant to be the constants above,
            // but any uint is accepted.
            this.Type = type;
            this.Mode = mode;
            this.Code = code;
            this.Instance = instance;
        }
    }
}
