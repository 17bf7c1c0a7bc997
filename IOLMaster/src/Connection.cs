using System;
using System.IO.Ports;
using System.Threading;

namespace IOLMaster
{
    /// <summary>
    /// Interacts with the master device by establishing a connection to it
    /// </summary>
    class Connection
    {
        readonly Parser parser;

        Thread inputWorker;
        bool threadExit;

        SerialPort serialPort;

        public Connection(Parser parser)
        {
            this.parser = parser;

            // Ok to have the port closed
            serialPort = null;
        }
        /// <summary>
        /// Terminates the connection when this object is destroyed
        /// </summary>
        ~Connection()
        {
            if (serialPort != null)
                if (serialPort.IsOpen)
                    serialPort.Close();
        }

        public void Connect()
        {
            throw new NotImplementedException("Feature not available");
        }
        /// <summary>
        /// Connect to the master device
        /// </summary>
        /// <param name="port"> Port string to use </param>
        public void Connect(string port)
        {
            // The checks run before any port object exists, so a failed call leaves the connection
            // unchanged.
            if (port == null)
                throw new ArgumentNullException("Null argument not allowed");

            if (port.Length == 0)
                throw new ArgumentOutOfRangeException("Port string length must be greater than 0");

            if (serialPort != null)
                throw new InvalidOperationException("Port already initialized");


            Log("Opening serial port " + port);

            // Lines end with "\n" only, so a "\r" sent by the device stays at the end of each line
            // handed to the parser.
            serialPort = new SerialPort(port, 115200, Parity.None, 8, StopBits.One);
            serialPort.Handshake = Handshake.None;
            serialPort.NewLine = "\n";
            serialPort.ReadBufferSize = 10240;

            try
            {
                serialPort.Open();
            }
            catch (Exception ex)
            {
                // Resetting to null lets Connect be tried again after a failed open.
                serialPort.Dispose();
                serialPort = null;
                Log(ex.ToString());
                // Rethrowing with "throw ex" resets the exception's stack trace to this line.
                throw ex;
            }

            // Discards bytes buffered before the connection, so a partial line does not reach the
            // parser.
            serialPort.ReadExisting();

            Log("Serial port opened");

            // Create a background thread that continuously checks for input on the port
            threadExit = false;

            inputWorker = new Thread(() =>
            {
                while (!threadExit)
                {
                    string str;

                    try
                    {
                        // ReadLine blocks until a newline arrives. Any exception, such as from a
                        // closed port or a device that is gone, gives null and ends the loop.
                        str = serialPort.ReadLine();
                    }
                    catch (Exception)
                    {
                        str = null;
                        threadExit = true;
                    }

                    if ((str != null) && (str.Length > 0))
                    {
                        try
                        {
                            // Only ParserException is caught; any other exception ends this
                            // thread. Events raised from Parse run on this thread, not on the
                            // caller's.
                            parser.Parse(str);
                        }
                        catch (ParserException ex)
                        {
                            Log("Parser exception: " + ex.Message);
                        }
                    }
                    else
                        Log("No input data");
                }
            });


            // A background thread does not keep the process alive on exit.
            inputWorker.IsBackground = true;
            inputWorker.Start();
        }
        /// <summary>
        /// Disconnects from the master device
        /// </summary>
        public void Disconnect()
        {
            if (serialPort == null)
                throw new InvalidOperationException("Port not initialized");
            if (!serialPort.IsOpen)
                throw new InvalidOperationException("Not connected");

            __Disconnect();
        }
        /// <summary>
        /// Checks if the connection is established
        /// </summary>
        /// <returns>True if the connection is established, false otherwise</returns>
        public bool IsConnected()
        {
            return (serialPort != null) && (serialPort.IsOpen);
        }

        /// <summary>
        /// Send a message to the master device
        /// </summary>
        /// <param name="str"> A message to send </param>
        public void Send(string str)
        {
            if (str == null)
                throw new ArgumentNullException("Null argument not allowed");
            if (str.Length == 0)
                throw new ArgumentOutOfRangeException("String length must be greater than 0");
            if (serialPort == null)
                throw new InvalidOperationException("Port not initialized");
            if (!serialPort.IsOpen)
                throw new InvalidOperationException("Not connected");

            Log("SENDING " + str);

            try
            {
                // WriteLine appends NewLine, so each command is sent ending in "\n".
                serialPort.WriteLine(str);
            }
            catch (System.IO.IOException ex)
            {
                Log("Failed to send string: " + ex.GetType().ToString());
                // If writing has failed, we likely should close the port, assuming it isn't already closed 
                // by the other thread
                __Disconnect();
            }
        }

        /// <summary>
        /// Disconnect from a master device
        /// </summary>
        private void __Disconnect()
        {
            // signal the worker thread that we're closing
            threadExit = true;

            // Close the port, suppressing any exceptions
            try
            {
                serialPort.Close();
            }
            catch (Exception ex)
            {
                Log("Close exception: " + ex.ToString());
            }

            serialPort.Dispose();
            serialPort = null;

            // wait for the thread to finish
            if (inputWorker != null)
                inputWorker.Join();

            inputWorker = null;
        }

        void Log(string str, params object[] args)
        {
        }
    }
}
