/*
 * Maps an integer index to a SQL text through a switch, with no shared state, so calls may come in
 * any order.
 */
namespace BelvaVia
{
    internal static class CMinutesOfMeeting
    {
        public static string GetSQL(int iIndex)
        {
            // Any index with no case, such as zero or a negative number, returns this starting
            // value.
            string result = string.Empty;
            try
            {
                // Only indexes 1, 2 and 1001 have cases.
                switch (iIndex)
                {
                    case 1:
                        result = @"";
                        break;
                    case 2:
                        result = @"";
                        break;
                    case 1001:
                        result = @"";
                        break;
                }
            }
            finally
            {
            }
            return result;
        }
    }
}
