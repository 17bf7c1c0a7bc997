using System;

namespace IOLMaster
{
    /// <summary>
    /// Occurs when an error concerning message parsing is encountered
    /// </summary>
    internal class ParserException : Exception
    {
        /// <summary>
        /// Lets the parser fail with no detail; the read loop in Connection catches ParserException
        /// and only logs its message.
        /// </summary>
        public ParserException(): base()
        {
        }

        public ParserException(string message) : base(message)
        {
        }
    }
}
