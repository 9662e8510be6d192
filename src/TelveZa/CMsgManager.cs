using System.Collections.Generic;
using Wrench_Shared;

namespace TelveZa
{
    /// <summary>
    /// The message bank: the numbered messages of a module that CSQLManager raises
    /// </summary>
    public static class CMsgManager
    {
        /// <summary>
        /// Returns the text of the module's numbered message with the passed values put into its {0}, {1}...
        /// </summary>
        /// <param name="eModule"></param>
        /// <param name="iMessageNo"></param>
        /// <param name="sParams">the values of the message; may be null</param>
        /// <param name="iLanguageId">the messages are held in one language</param>
        /// <returns></returns>
        public static string GetMessage(CEnumerator.Modules eModule, int iMessageNo, List<string> sParams, int iLanguageId)
        {
            // An unknown module or message number leaves this empty, and the empty text is
            // returned rather than an error.
            string sMessage = string.Empty;

            try
            {
                switch (eModule)
                {
                    case CEnumerator.Modules.UTILITIES:
                        switch (iMessageNo)
                        {
                            // Only message 1 has a placeholder, and it takes one value.
                            case 1:
                                sMessage = "An error occurred: {0}";
                                break;
                            case 2:
                                sMessage = "No input data was given.";
                                break;
                            case 239:
                                // 239 is for a whole statement, 240 for a SET clause.
                                sMessage = "The database type is not set: no SQL statement can be given.";
                                break;
                            case 240:
                                sMessage = "The database type is not set: no SET statement can be built.";
                                break;
                        }
                        break;

                    case CEnumerator.Modules.DBMANAGER:
                        switch (iMessageNo)
                        {
                            case 11:
                                sMessage = "The parameter table is not in the expected form.";
                                break;
                            case 12:
                                sMessage = "The table name is empty.";
                                break;
                            case 13:
                                sMessage = "The field name is empty.";
                                break;
                        }
                        break;
                }

                // Formatting happens only when values are given: message 1 with null or no values
                // comes back as "An error occurred: {0}". Values beyond the placeholders are
                // ignored, and a message without placeholders comes back unchanged.
                if (sParams != null && sParams.Count > 0)
                    sMessage = string.Format(sMessage, sParams.ToArray());
            }
            finally
            {
            }

            return sMessage;
        }
    }
}
