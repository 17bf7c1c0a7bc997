using System;

namespace IOLMaster
{
    internal class ParserException : Exception
    {
        /// <summary>
        /// The message argument is not passed to the base, so Message holds the default text.
        /// </summary>
        public ParserException(string str) : base()
        {

        }
    }
}
