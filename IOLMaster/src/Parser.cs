/*
 * Turns each text line received from the master device into state changes and events on a Master
 * object. Parse sorts a line first by the reply prefixes ACK, FIN and ERR, then reads it as a
 * key=value message, choosing the handler by the key's length and then its exact name. Event, mode
 * and device-info values go to smaller helpers. The Check helpers convert text fields and write
 * the results through ref parameters, often straight into Master's fields, and leave the target
 * unchanged when a field fails. When Connection's input thread calls Parse, every Master event
 * raised here fires on that thread, and that loop logs any ParserException thrown here before it
 * reads the next line.
 */
using System;
using System.Globalization;

namespace IOLMaster
{
    /// <summary>
    /// Interprets and acts on messages received over a communication channel
    /// </summary>
    class Parser
    {
        /// <summary>
        /// Reference to a Master class
        /// </summary>
        readonly Master master;
        /// <summary>
        /// Shared by every CheckFloat call; it is set once in the constructor and not changed
        /// afterwards.
        /// </summary>
        NumberFormatInfo format;

        public bool hideAutoSend = true;
        /// <summary>
        /// The parser writes straight into the master's internal fields and raises its events, so the
        /// master must exist before any message is parsed.
        /// </summary>
        public Parser(Master master)
        {
            this.master = master;

            // A new NumberFormatInfo does not depend on the machine's culture, and the separator
            // is set explicitly, so a value such as "2.50" always reads as 2.5 even where the
            // local culture uses a comma.
            format = new NumberFormatInfo();
            format.NumberDecimalSeparator = ".";
        }

        /// <summary>
        /// Handles the value of an EV=... message, a bracketed list of four unsigned numbers in the
        /// order event code, event type, instance, mode. For "[1,2,3,4]" the brackets are cut off
        /// and the split gives eventCode 1, eventType 2, instance 3 and mode 4, which the event
        /// args receive reordered as type, mode, code, instance.
        /// </summary>
        void ParseEvent(string ev)
        {          
            uint eventCode = 0;
            uint eventType = 0;
            uint instance = 0;
            uint mode = 0;

            Log("Event: " + ev);

            // Clearing this flag before anything can fail lets the next PDIN with a set event bit
            // start a new event query.
            master.EventQueryActive = false;

            // With two characters or fewer, as in "[]", nothing is left between the outer
            // characters, so the message is dropped. Longer values lose their first and last
            // characters whatever those characters are.
            if (ev.Length <= 2)
            {
                Log("Failed to parse event. String length is {0}.", ev.Length);
                return;
            }

            string[] split = ev.Substring(1, ev.Length - 2).Split(',');

            if (split.Length != 4)
            {
                Log("Failed to parse event. Array length is {0}.", split.Length);
                return;
            }

            // A field that fails to parse leaves its variable at 0, and the event is still raised
            // with the other fields; for "[5,x,1,0]" eventType stays 0.
            CheckUInt(ref split[0], ref eventCode);
            CheckUInt(ref split[1], ref eventType);
            CheckUInt(ref split[2], ref instance);
            CheckUInt(ref split[3], ref mode);

            master.IOLEventReceivedEvent(this, new IOLEventReceivedEventArgs(eventType, mode, eventCode, instance));


        }
        /// <summary>
        /// Parse Mode string received from the device
        /// </summary>
        /// <param name="state"> Mode string </param>
        void ParseMode(string state)
        {
            uint num = 0;

            Log("IO-Link mode changed");
            Log("Input: " + state);

            // The mode is passed on only when the whole string is an unsigned number, such as "2".
            // A value such as "x" or "-1" is logged by CheckUInt and leaves the master's mode as
            // it was.
            if (CheckUInt(ref state, ref num))
            {
                master.SetIOLMode(num);
            }

        }
        /// <summary>
        /// Parse DEVINFO response from the device
        /// </summary>
        /// <param name="devInfo"> DEVINFO string </param>
        void ParseDevInfo(string devInfo)
        {
            // The value needs more than its two bracket characters, and what lies between them
            // must hold exactly nine comma-separated fields in a fixed order.
            if (devInfo.Length > 2)
            {
                // split the array from square brackets
                string[] split = devInfo.Substring(1, devInfo.Length - 2).Split(',');

                if (split.Length == 9)
                {
                    // Each field is written straight into the matching Master field by ref, so a
                    // field that fails to parse keeps its earlier value while the others still
                    // update. Fields 5 and 6 are flags: 0 gives false and any other byte value
                    // gives true.
                    CheckUInt(ref split[0], ref master.minCycleTime);
                    CheckUInt(ref split[1], ref master.odCountPreop);
                    CheckUInt(ref split[2], ref master.odCountOp);
                    CheckUInt(ref split[3], ref master.pdInBits);
                    CheckUInt(ref split[4], ref master.pdOutBits);
                    CheckBool(ref split[5], ref master.isduSupported);
                    CheckBool(ref split[6], ref master.sioSupported);
                    CheckUInt(ref split[7], ref master.vendorID);
                    CheckUInt(ref split[8], ref master.deviceID);
                }
                else
                    Log("Failed to parse device info. Array length is {0}.", split.Length);
            }
            else
                Log("Failed to parse device info. String length is {0}.", devInfo.Length);
        }

        void ParseParamReadFinished()
        {
        }

        void ParseParamWriteFinished()
        {
        }

        /// <summary>
        /// Parse a message received from a master device
        /// </summary>
        /// <param name="msg"> Message to be parsed </param>
        public void Parse(string msg)
        {
            // Messages shorter than three characters are only logged. The first characters choose
            // the branch in this order: ACK, FIN, ERR followed by a space, and otherwise a
            // key=value message.
            if(msg.Length >= 3)
            {
                // Any message that starts with ACK lands here. The character at index 3 is skipped
                // without a check and the command name starts at index 4, so "ACK MODE" yields
                // "MODE", while a four-character message such as "ACK " has no name and is only
                // logged.
                if (msg.Substring(0, 3) == "ACK")
                {
                    if (msg.Length > 4)
                    {
                        if (CheckCommandName(msg.Substring(4)))
                        {
                            // The event carries the ACK type and all the text after the prefix,
                            // including an index suffix such as "[16][0]" on a parameter command.
                            master.CommandReturnEvent?.Invoke(this, new CommandReturnEventArgs(CommandReturnEventArgs.ACK, msg.Substring(4)));
                        }
                        else
                            Log("Expected valid command name after ACK: {0}", msg.Substring(4));
                    }
                    else
                        Log("Expected command name after ACK: {0}", msg);
                }
                else if (msg.Substring(0, 3) == "FIN")
                {
                    Log(msg);
                
                    if (msg.Length > 4)
                    {
                        if (CheckCommandName(msg.Substring(4)))
                        {
                            // A finished parameter write releases the master's pending parameter
                            // operation before the FIN event is raised. For "FIN SETPARAM[16][0]",
                            // characters 4 to 11 are "SETPARAM". A bare "FIN SETPARAM" is only 12
                            // characters, so it raises the event without calling ParamFinished. A
                            // FIN for GETPARAM does not release the operation here; its
                            // GETPARAM=... data reply does.
                            if (msg.Length > 12 && msg.Substring(4, 8) == "SETPARAM")
                            {
                                master.ParamFinished();
                            }

                            master.CommandReturnEvent?.Invoke(this, new CommandReturnEventArgs(CommandReturnEventArgs.FIN, msg.Substring(4)));

                        }
                        else
                            Log("Expected valid command name after FIN: {0}", msg.Substring(4));
                    }
                    else
                        Log("Expected command name after FIN: {0}", msg);
                }
                else if (msg.Length >= 4 && msg.Substring(0, 4) == "ERR ")
                {
                    Log(msg);

                    // A bare "ERR " has nothing after the prefix and is only logged.
                    if (msg.Length > 4)
                    {
                        uint num = 0;
                        // split the string up to two parts
                        string[] split = msg.Substring(4).Split(new[] { ' ' }, 2);

                        // One part is a bare status code, as in "ERR 14", which is only logged
                        // with its name and message. Two parts are a command name and a status, as
                        // in "ERR GETPARAM[16][0] 8", or "PARSER" and a status when the device
                        // could not read the command at all.
                        if (split.Length == 1)
                        {
                            if (CheckUInt(ref split[0], ref num))
                                // If only one part, it should be a status code
                                Log("Device returned generic error {0}: {1}", StatusToStr(num), StatusToMsg(num));
                        }
                        else if (split.Length == 2)
                        {
                            if (CheckCommandName(split[0]))
                            {
                                if (CheckUInt(ref split[1], ref num))
                                {
                                    master.CommandReturnEvent?.Invoke(this, new CommandReturnEventArgs(CommandReturnEventArgs.ERR, split[0], num));

                                }
                                else
                                    Log("Failed to parse error message: {0}", split[0]);

                                // A failed GETPARAM or SETPARAM releases the pending parameter
                                // operation even when the status did not parse. The name must be
                                // longer than eight characters, so only the indexed form, such as
                                // "SETPARAM[16][0]", triggers the release.
                                if (split[0].Length > 8)
                                {
                                    if (split[0].Substring(0, 8) == "GETPARAM" || split[0].Substring(0, 8) == "SETPARAM")
                                    {
                                        master.ParamFinished();
                                    }
                                }
                            }
                            else if (split[0] == "PARSER")
                            {
                                // Original message was unparseable, but we got a status code
                                if (CheckUInt(ref split[1], ref num))
                                {
                                    master.CommandReturnEvent?.Invoke(this, new CommandReturnEventArgs(CommandReturnEventArgs.ERR, split[0], num));
                                    
                                }
                                else
                                    Log("Failed to parse error message: {0}", split[0]);
                            }
                            else
                                Log("Invalid command {0} in error message", split[0]);
                        }
                        else
                            Log("Failed to parse error message: {0}", split[0]);
                    }
                    else
                        Log("Expected command name or status code after ERR: {0}", msg);
                }
                else
                {
                    // Separate the string into two parts containing command type and data respectively
                    string[] split = msg.Split(new[] { '=' }, 2);

                    // A message without '=' is only logged. Only the first '=' splits the line, so
                    // a value may itself contain '='.
                    if (split.Length == 2)
                    {
                        // If a command starts with @, this symbol should be stripped (commands from the master)
                        if (split[0].Length > 0 && split[0][0] == '@')
                        {
                            // The '@' is stripped before the length dispatch below, so "@PDIN=..."
                            // is handled as PDIN. Keys without '@' are logged and then handled the
                            // same way.
                            split[0] = split[0].Substring(1);
                        }
                        else
                            Log(split[0]);

                        // The key's length chooses a group, and an exact name match inside the
                        // group chooses the handler. Keys of length 0, 1 or 10 to 12 are logged as
                        // unknown, while an unknown name of a handled length, or a key over 12
                        // characters without the GETPARAM prefix, is ignored without a log.
                        if (split[0].Length == 4)
                        {
                            if (split[0] == "PDIN")
                            {
                                // The value is a four-byte bracketed array of exactly 13
                                // characters, a separator, and an event flag at index 14. For
                                // "[0A,1B,2C,3D],1" the four bytes go to pdIn and the final '1'
                                // marks a pending event.
                                if (split[1].Length >= 15)
                                {
                                    string temp = split[1].Substring(0, 13);
       
                                    byte[] data = null;

                                    // A malformed array throws here, so the event flag on that
                                    // line is never checked.
                                    if (CheckByteArray(ref temp, ref data))
                                        master.pdIn = data;
                                    else
                                        throw new ParserException("Failed to parse PDIN byte array");

                                    // A pending event is announced once. EventQueryActive stays
                                    // set until ParseEvent clears it, so repeated PDIN lines with
                                    // the flag set raise IOLEventPendingEvent only the first time.
                                    // The handlers receive null event args.
                                    if (split[1][14] == '1' && !master.EventQueryActive)
                                    {
                                        master.EventQueryActive = true;

                                        master.IOLEventPendingEvent?.Invoke(this, null);
                                    }
                                }
                                else
                                    Log("PDIN not parseable (length: {0})", split[1].Length);
                            }
                            else if (split[0] == "MODE")
                            {
                                ParseMode(split[1]);
                            }
                        }
                        else if (split[0].Length == 2)
                        {
                            if (split[0] == "ID")
                            {
                                // The master counts as connected only for a value of exactly 11
                                // characters whose middle nine are "DC-IOLINK", such as that text
                                // in double quotes. The query event is raised for any ID value.
                                if (split[1].Length == 11 && split[1].Substring(1, 9) == "DC-IOLINK")
                                {
                                    master.SetConnected();
                                }

                                master.QueryReturnEvent?.Invoke(this, new QueryReturnEventArgs(split[0], split[1]));

                            }
                            else if (split[0] == "SN")
                            {
                                master.QueryReturnEvent?.Invoke(this, new QueryReturnEventArgs(split[0], split[1]));

                            }
                            else if (split[0] == "CQ")
                            {
                                // CQ here, and DQ below, set their master flag through CheckBool,
                                // so "0" gives false and "1" gives true. An unparseable value
                                // leaves the flag as it was but still raises the query event with
                                // the raw text.
                                CheckBool(ref split[1], ref master.cqEnabled);

                                master.QueryReturnEvent?.Invoke(this, new QueryReturnEventArgs(split[0], split[1]));

                            }
                            else if (split[0] == "DQ")
                            {
                                CheckBool(ref split[1], ref master.dqEnabled);

                                master.QueryReturnEvent?.Invoke(this, new QueryReturnEventArgs(split[0], split[1]));

                            }
                            else if (split[0] == "EV")
                            {
                                // EV values go to ParseEvent, which also clears the
                                // EventQueryActive flag that PDIN sets.
                                ParseEvent(split[1]);
                            }
                        }
                        else if (split[0].Length == 3)
                        {
                            if (split[0] == "VER")
                            {
                                // CheckString writes the text without its quotes into
                                // master.version, so a quoted 1.2 gives 1.2. A value without
                                // quotes at both ends clears the version and raises no event.
                                if (CheckString(ref split[1], ref master.version))
                                    master.QueryReturnEvent?.Invoke(this, new QueryReturnEventArgs(split[0], split[1]));
                                else
                                    master.version = null;
                            }
                        }
                        else if (split[0].Length == 5)
                        {
                            if (split[0] == "PDOUT")
                            {
                                // Values shorter than five characters, such as the one byte
                                // "[0A]", are ignored.
                                if(split[1].Length >= 5)
                                {
                                    byte[] data = null;

                                    // The array is parsed into a local variable first, so pdOut is
                                    // replaced only on success; a bad element throws and pdOut
                                    // keeps its earlier bytes.
                                    if (CheckByteArray(ref split[1], ref data))
                                        master.pdOut = data;
                                    else
                                        throw new ParserException("Failed to parse PDOUT byte array");
                                }
                            }
                        }
                        else if (split[0].Length == 6)
                        {
                            if (split[0] == "ERRCNT")
                            {
                                // The value needs more than one character, because its first and
                                // last characters are cut off as brackets before the split.
                                if (split[1].Length > 1)
                                {
                                    Log(split[1]);
                                    // split the array from square brackets
                                    string[] counters = split[1].Substring(1, split[1].Length - 2).Split(',');

                                    if (counters.Length == 4)
                                    {
                                        // The four counters go into master.errCnt by position, and
                                        // a counter that fails to parse keeps its earlier value.
                                        // For "[100,98,2,0]" the log reports read total 100, write
                                        // total 98, read errors 2 and write errors 0.
                                        CheckUInt(ref counters[0], ref master.errCnt[0]);
                                        CheckUInt(ref counters[1], ref master.errCnt[1]);
                                        CheckUInt(ref counters[2], ref master.errCnt[2]);
                                        CheckUInt(ref counters[3], ref master.errCnt[3]);

                                        Log("Read total: {0}, Write total: {1}, Read errors: {2}, " +
                                            "write errors: {3}", master.errCnt[0], master.errCnt[1], master.errCnt[2], 
                                            master.errCnt[3]);

                                        master.QueryReturnEvent?.Invoke(this, new QueryReturnEventArgs(split[0], split[1]));
                                    }
                                    else
                                        throw new ParserException("Failed to parse error counter response array");
                                }
                                else
                                    throw new ParserException("Failed to parse error counter response");
                            }
                        }
                        else if (split[0].Length == 7)
                        {
                            if (split[0] == "DEVINFO")
                            {
                                // The query event below fires with the raw value even when
                                // ParseDevInfo could not read it.
                                ParseDevInfo(split[1]);

                                master.QueryReturnEvent?.Invoke(this, new QueryReturnEventArgs(split[0], split[1]));
                            }
                        }
                        else if (split[0].Length == 8)
                        {
                            if (split[0] == "TESTMODE")
                            {
                                if (split[1].Length > 0)
                                {
                                    uint num = 0;

                                    // num starts at 0 and keeps that value if parsing fails, so
                                    // only a value of exactly 1 turns the test on; "0", "2" and
                                    // "x" all turn it off.
                                    CheckUInt(ref split[1], ref num);

                                    if(num == 1)
                                    {
                                        Log("EMC test active");
                                        master.emcTestActive = true;
                                    }
                                    else
                                    {
                                        Log("EMC test inactive");
                                        master.emcTestActive = false;
                                    }

                                    master.QueryReturnEvent?.Invoke(this, new QueryReturnEventArgs(split[0], split[1]));
                                }
                                else
                                    throw new ParserException("Failed to parse error counter response");
                            }
                        }
                        else if (split[0].Length == 9)
                        {
                            if (split[0] == "DEMOCTIME")
                            {
                                if (split[1].Length > 1)
                                {
                                    Log(split[1]);
                                    // CheckFloat uses the '.' decimal format, so "2.50" becomes
                                    // 2.5. On failure demoCTime keeps its earlier value, and the
                                    // event still fires.
                                    CheckFloat(ref split[1], ref master.demoCTime);
                                    Log("Demo Cycle Time: {0:F2}", master.demoCTime);

                                    master.QueryReturnEvent?.Invoke(this, new QueryReturnEventArgs(split[0], split[1]));
                                }
                                else
                                    throw new ParserException("Failed to parse error counter response");
                            }
                        }
                        else if (split[0].Length > 12)
                        {
                            // Parameter read replies have a key of at least 13 characters, such as
                            // "GETPARAM[16][0]", with the index and subindex in brackets and a
                            // bracketed byte array as the value.
                            if (split[0].Substring(0, 8) == "GETPARAM")
                            {
                                byte[] data = null;
                                uint index = 0;
                                uint subIndex = 0;

                                // Splitting on both bracket characters and dropping empty parts
                                // turns "[16][0]" into "16" and "0". "[16]" alone gives one part
                                // and fails the count check below.
                                string[] indexSplit = split[0].Substring(8).Split(new[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries);

                                // A reply that fails to parse still releases the pending parameter
                                // operation, as an ERR reply does.
                                if (indexSplit.Length == 2)
                                {
                                    // Each failure path calls ParamFinished before it throws. On
                                    // success ParamFinished runs after the read event handlers
                                    // return, so each GETPARAM reply that reaches these checks
                                    // releases the pending operation once.
                                    if (!CheckUInt(ref indexSplit[0], ref index) || !CheckUInt(ref indexSplit[1], ref subIndex))
                                    {
                                        master.ParamFinished();
                                        throw new ParserException("Failed to parse GETPARAM indices");
                                    }
                                }
                                else
                                {
                                    master.ParamFinished();
                                    throw new ParserException("Failed to parse GETPARAM indices");
                                }

                                if (CheckByteArray(ref split[1], ref data))
                                {
                                    // Handlers see the parsed bytes while the parameter operation
                                    // is still pending, because ParamFinished runs only after they
                                    // return.
                                    master.IOLParamReadFinishedEvent?.Invoke(this, new IOLParamReadFinishedEventArgs(index, subIndex, ref data));

                                    master.ParamFinished();
                                }
                                else
                                {
                                    master.ParamFinished();
                                    throw new ParserException("Failed to parse GETPARAM byte array");
                                }

                                Log(split[1]);
                            }
                        }
                        else
                            Log("Unknown command: {0}", split[0]);
                    }
                    else
                        Log("Failed to parse message: {0}", msg);
                }
            }
            else
                Log("Message too short (at least 4 characters expected): {0}", msg);
        }

        /// <summary>
        /// Check if a message contains a valid command name
        /// </summary>
        /// <param name="command"> Message to check </param>
        bool CheckCommandName(string command)
        {
            // GETPARAM and SETPARAM are matched by their first eight characters so that an index
            // suffix passes. Every other name must match a case exactly, so "MODE" passes but
            // "mode" or "MODE " fails.
            if (command.Length >= 8)
            {
                if (command.Substring(0, 8) == "GETPARAM" || command.Substring(0, 8) == "SETPARAM")
                {
                    return true;
                }
            }

            switch (command)
            {
                case "ID":
                case "MODE":
                case "RESTART":
                case "FALLBACK":
                case "OPERATE":
                case "CONNECTED":
                case "PDON":
                case "PDOFF":
                case "PDDIV":
                case "PDOUT":
                case "PDIN":
                case "CQ":
                case "DQ":
                case "EV":
                case "DEMOSTART":
                case "DEMOSTOP":
                case "DEMOCTIME":
                case "DEMOSLEEP":
                case "BLSTART":
                case "BLEND":
                case "BLPGM":
                case "FIRMWAREUPGRADE":
                case "RSTCNT":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Try parsing an integer from a string
        /// </summary>
        /// <param name="num"> String to parse </param>
        /// <param name="res"> An output parameter or the number </param>
        bool CheckInt(ref string num, ref int res)
        {
            // On a FormatException or OverflowException the failure is logged, false is returned
            // and res keeps its earlier value. Other exception types are not caught here.
            try
            {
                res = Convert.ToInt32(num);
            }
            catch (FormatException ex)
            {
                Log("Exception parsing signed integer. Input string: {0}\n{1}", num, ex.ToString());
                return false;
            }
            catch (OverflowException ex)
            {
                Log("Exception parsing signed integer. Input string: {0}\n{1}", num, ex.ToString());
                return false;
            }

            return true;        
        }

        /// <summary>
        /// Try parsing an unsigned integer from a string
        /// </summary>
        /// <param name="num"> String to parse </param>
        /// <param name="res"> An output parameter for the number </param>
        bool CheckUInt(ref string num, ref uint res)
        {
            // Convert.ToUInt32 parses a decimal number with the current culture. "42" gives 42,
            // while "4294967296" and "-1" overflow and "0x2A" is a format error; each of these
            // returns false and leaves res unchanged.
            try
            {
                res = Convert.ToUInt32(num);
            }
            catch (FormatException ex)
            {
                Log("Exception parsing unsigned integer. Input string: {0}\n{1}", num, ex.ToString());
                return false;
            }
            catch (OverflowException ex)
            {
                Log("Exception parsing unsigned integer. Input string: {0}\n{1}", num, ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Try parsing a boolean parameter from a string
        /// </summary>
        /// <param name="str"> String to parse </param>
        /// <param name="val"> An output parameter for the boolean value </param>
        bool CheckBool(ref string str, ref bool val)
        {
            byte num;

            // Any value from 0 to 255 is accepted: 0 gives false and 1 to 255 give true. "256"
            // overflows and "yes" is a format error; both return false and leave val unchanged.
            try
            {
                num = Convert.ToByte(str);
            }
            catch (FormatException ex)
            {
                Log("Exception parsing unsigned integer. Input string: {0}\n{1}", str, ex.ToString());
                return false;
            }
            catch (OverflowException ex)
            {
                Log("Exception parsing unsigned integer. Input string: {0}\n{1}", str, ex.ToString());
                return false;
            }

            if (num == 0)
            {
                val = false;
            }
            else
                val = true;

            return true;
        }
        /// <summary>
        /// Parses a float with the shared '.' format, so "0.75" gives 0.75 on any machine. On a
        /// FormatException or OverflowException, val is left unchanged and false is returned.
        /// </summary>
        bool CheckFloat(ref string str, ref float val)
        {
            try
            {
                val = Convert.ToSingle(str, format);
            }
            catch (FormatException ex)
            {
                Log("Exception parsing float. Input string: {0}\n{1}", str, ex.ToString());
                return false;
            }
            catch (OverflowException ex)
            {
                Log("Exception parsing float. Input string: {0}\n{1}", str, ex.ToString());
                return false;
            }

            return true;
        }
        /// <summary>
        /// Try parsing a string from part of another string (removing quotation marks)
        /// </summary>
        /// <param name="str"> String to get a part from </param>
        /// <param name="val"> An output parameter for the extracted string </param>
        bool CheckString(ref string str, ref string val)
        {
            // The string needs at least three characters with a double quote at each end, so a
            // bare pair of quotes fails. A quoted 1.2 gives 1.2. On failure val is not touched.
            if(str.Length > 2)
            {
                if(str[0] == '\"' && str[str.Length-1] == '\"')
                {
                    val = str.Substring(1, str.Length - 2);
                    return true;
                }
            }
                return false;
        }

        /// <summary>
        /// Try parsing an array of bytes from a bracketed list in hexadecimal notation
        /// </summary>
        /// <param name="str"> String to parse, such as "[0A,FF]" </param>
        /// <param name="b"> A place for extracted and parsed bytes </param>
        bool CheckByteArray(ref string str, ref byte[] b)
        {
            // Brackets are required at both ends. "[]" yields an empty array and returns true,
            // while a string without brackets is logged and fails.
            if (str.Length >= 2 && str[0] == '[' && str[str.Length-1] == ']')
            {
                if (str.Length > 2)
                {
                    // Each comma-separated element is read as hexadecimal without a 0x prefix, so
                    // "[0A,FF]" gives {10, 255}.
                    string[] split = str.Substring(1, str.Length - 2).Split(',');

                    if (split.Length != 0)
                    {
                        b = new byte[split.Length];

                        for (int i = 0; i < split.Length; i++)
                        {
                            // b already refers to the new array before this loop. On a bad
                            // element, such as the empty one in "[0A,,FF]" or the out-of-range
                            // "[100]", false is returned while the caller's variable holds a
                            // partly filled array.
                            if (!Byte.TryParse(split[i], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out b[i]))
                            {
                                Log("Failed to parse byte array element: {0}", split[i]);
                                return false;
                            }
                        }

                        return true;
                    }
                    else
                    {
                        Log("Byte array length is 0");
                        return false;
                    }
                }
                else
                    b = new byte[0];
                return true;
            }
            else
                Log("Invalid command format");

            return false;
        }

        /// <summary>
        /// Convert a returned status code to a human-readable string
        /// </summary>
        /// <param name="status"> Status code to convert </param>
        string StatusToStr(uint status)
        {
            // Names for status codes 0 to 30, and any other value gives "(invalid)". StatusToMsg
            // uses the same numbering, so a new code needs a case in both methods.
            switch (status)
            {
                case 0:
                    return "E_SUCCESS";
                case 1:
                    return "E_NOT_AVAILABLE";
                case 2:
                    return "E_NO_SENSOR";
                case 3:
                    return "E_NOT_INITIALIZED";
                case 4:
                    return "E_ALREADY_RUNNING";
                case 5:
                    return "E_FEATURE_NOT_SUPPORTED";
                case 6:
                    return "E_INCONSISTENT_DATA";
                case 7:
                    return "E_TIMEOUT";
                case 8:
                    return "E_READ_ERROR";
                case 9:
                    return "E_WRITE_ERROR";
                case 10:
                    return "E_INSUFFICIENT_RESOURCES";
                case 11:
                    return "E_CHECKSUM_ERROR";
                case 12:
                    return "E_NO_PARAM_EXPECTED";
                case 13:
                    return "E_NOT_ENOUGH_PARAMS";
                case 14:
                    return "E_CMD_UNKNOWN";
                case 15:
                    return "E_CMD_FORMAT_ERROR";
                case 16:
                    return "E_ACCESS_DENIED";
                case 17:
                    return "E_ALREADY_OPEN";
                case 18:
                    return "E_CMD_FAILED";
                case 19:
                    return "E_CMD_ABORTED";
                case 20:
                    return "E_INVALID_HANDLE";
                case 21:
                    return "E_NOT_FOUND";
                case 22:
                    return "E_NOT_OPEN";
                case 23:
                    return "E_IO_ERROR";
                case 24:
                    return "E_INVALID_PARAMETER";
                case 25:
                    return "E_INDEX_OUT_OF_BOUNDS";
                case 26:
                    return "E_CMD_PENDING";
                case 27:
                    return "E_OVERRUN";
                case 28:
                    return "E_RANGE_ERROR";
                case 29:
                    return "E_AXIS_BLOCKED";
                case 30:
                    return "E_FILE_EXISTS";
                default:
                    return "(invalid)";
            }
        }
        /// <summary>
        /// Converts a returned status code to a human-readable message
        /// </summary>
        /// <param name="status"> Status code to convert </param>
        public string StatusToMsg(uint status)
        {
            // Follows the same codes and default as StatusToStr, so code 14 reads "E_CMD_UNKNOWN"
            // there and "Unknown command" here.
            switch (status)
            {
                case 0:
                    return "No error";
                case 1:
                    return "Device, service or data is not available";
                case 2:
                    return "No sensor connected";
                case 3:
                    return "The device is not initialized";
                case 4:
                    return "Service is already running";
                case 5:
                    return "The asked feature is not supported";
                case 6:
                    return "One or more dependent parameters mismatch";
                case 7:
                    return "Timeout error";
                case 8:
                    return "Error while reading from a device";
                case 9:
                    return "Error while writing to a device";
                case 10:
                    return "No memory available";
                case 11:
                    return "Checksum error";
                case 12:
                    return "No parameters expected";
                case 13:
                    return "Not enough parameters";
                case 14:
                    return "Unknown command";
                case 15:
                    return "Command format error";
                case 16:
                    return "Access denied";
                case 17:
                    return "The interface is already open";
                case 18:
                    return "Command failed";
                case 19:
                    return "Command aborted";
                case 20:
                    return "Invalid handle";
                case 21:
                    return "Device not found";
                case 22:
                    return "Device not open";
                case 23:
                    return "I/O error";
                case 24:
                    return "Invalid parameter";
                case 25:
                    return "Index out of bounds";
                case 26:
                    return "Command pending";
                case 27:
                    return "Data overrun";
                case 28:
                    return "Range error";
                case 29:
                    return "Axis is blocked";
                case 30:
                    return "File already exists";
                default:
                    return "(invalid)";
            }
        }
        /// <summary>
        /// Called when <see cref="Master.CommandReturnEvent"/> is called
        /// </summary>
        void CommandHandler(object sender, EventArgs e)
        {
            // The cast expects CommandReturnEventArgs; any other EventArgs type throws
            // InvalidCastException.
            CommandReturnEventArgs args = (CommandReturnEventArgs)e;

            if (args.Type == CommandReturnEventArgs.ACK)
            {
                Log("Command {0} acknowledged", args.Command);
            }
            else if (args.Type == CommandReturnEventArgs.FIN)
            {
                Log("Command {0} finished", args.Command);
            }
            else if (args.Type == CommandReturnEventArgs.ERR)
            {
                // A PARSER error means the device could not read the command, so only the status
                // is reported. In the other format string, the command is argument 0 but appears
                // last in the text.
                if (args.Command == "PARSER")
                {
                   Log("Device returned parse error {0}: {1}", StatusToStr(args.Status), StatusToMsg(args.Status));
                }
                else
                   Log("Device returned {1}: {2} on command {0}", args.Command, StatusToStr(args.Status), StatusToMsg(args.Status));
            }
        }

        void Log(string str, params object[] args)
        {
        }
    }
}
