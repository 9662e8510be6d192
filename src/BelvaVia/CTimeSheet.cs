// The TimeSheet bank's statements are not in this source: this bank answers every number with string.Empty,
// as every bank does for a number that it does not hold.
namespace BelvaVia
{
    internal static class CTimeSheet
    {
        public static string GetSQL(int iIndex)
        {
            // Holds no statements, so every index, known or not, yields string.Empty.
            return string.Empty;
        }
    }
}
