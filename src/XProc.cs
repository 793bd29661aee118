/*
 * Wraps DBMsSql.mProcDT in three ways: GetProc maps the first result table to a List<T>, while
 * SetProc and DelProc return 1 for success and 0 for failure. Each sends the item's set properties
 * plus a new Common. Each treats any non-empty sVal as failure, whether it holds the procedure's
 * @sVal output or the exception text that mProcDS writes there. sTotalQuery receives @TotalQuery
 * but is not read.
 */
using DXApplication3.LIB;
using System;
using System.Collections.Generic;

namespace DXApplication3 
{
    public static class XProc
    {
        /// <summary>
        /// Returns null when the call fails, as SetProc reads it from sVal, but an empty list when
        /// the procedure returns no table, so callers must tell those two cases apart.
        /// </summary>
        public static List<T> GetProc<T>(eSP esp, T item )
        {
            try
            {
                int? sTotalQuery = 0;
                var sVal = string.Empty;
                var dt = DBMsSql.mProcDT(esp, item, new Common(), ref sVal, ref sTotalQuery);
                // An @sVal that the procedure left unset comes back as DBNull, whose ToString is
                // empty. So only text the procedure wrote, or mProcDS's Exception text, counts as
                // failure here.
                if (sVal != "")
                {
                    Console.WriteLine(sVal);
                    return null;
                }
                return DBMsSql.mDT2List<T>(dt);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
        public static int SetProc<T>(eSP esp, T item)
        {
            try
            {
                int? sTotalQuery = 0;
                var sVal = string.Empty;
                DBMsSql.mProcDT(esp, item, new Common(), ref sVal, ref sTotalQuery);
           
                if (sVal != "")
                {
                    Console.WriteLine(sVal);
                    return 0;
                }
                else return 1;


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 0;
            }
        }

        public static int DelProc<T>(eSP esp, T item)
        {
            try
            {
                int? sTotalQuery = 0;
                var sVal = string.Empty;
                DBMsSql.mProcDT(esp, item, new Common(), ref sVal, ref sTotalQuery);

                // Unlike SetProc, this does not write the failure text to the console.
                if (sVal != "") return 0;
                else return 1;


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 0;
            }
        }



    }
}
