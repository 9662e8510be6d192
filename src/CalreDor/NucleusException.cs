using System;

namespace CalreDor
{
    /// <summary>
    /// The exception that CSQLManager raises with a message of the message bank
    /// </summary>
    public class NucleusException : Exception
    {
        /// <summary>
        /// The message is passed on as it is, so an empty text from the message bank gives an
        /// exception with an empty message.
        /// </summary>
        public NucleusException(string sMessage)
            : base(sMessage)
        {
        }
    }
}
