using System;
using System.Collections.Generic;
using Wrench_Shared;

namespace BelvaVia.Example
{
    /// <summary>
    /// Prints the SQL statement of a module's number, with the given values formatted into it, as the back end's data layer asks for it
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] sArgs)
        {
            CEnumerator.Modules eModule;
            int iIndex;

            if (sArgs.Length < 2 || !Enum.TryParse(sArgs[0], false, out eModule) || !int.TryParse(sArgs[1], out iIndex))
            {
                Console.WriteLine("usage: dotnet run --project example -- MODULE INDEX [VALUE...]");
                return 1;
            }

            // The back end sets the database type at start
            CConstants.miDBType = (int)CEnumerator.DBType.MSSQL;

            if (sArgs.Length == 2)
                Console.WriteLine(CSQLManager.GetSQL(eModule, iIndex));
            else
                Console.WriteLine(CSQLManager.GetSQL(eModule, iIndex, new List<string>(sArgs[2..])));

            return 0;
        }
    }
}
