/*
 * Wraps fixed SQL over the AccountManager, FollowerDetails and tbl_WorkingProxy tables in
 * DataBaseHandler.SelectQuery calls and returns DataTables or DataSets. Caller values go in as
 * SQLite parameters, with null replaced by an empty string so the WHERE clause compares against ""
 * instead of binding null. Deletes also go through SelectQuery, because its Fill executes any
 * statement. SelectQuery catches its own errors, so a failed read shows up here as a null table
 * and these catch blocks are not reached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace SocialAutoBot
{
    public class DataBaseQuery
    {
        public DataBaseQuery()
        {
        }
        /// <summary>
        /// Returns every AccountManager row whose Module equals module, or null when the query
        /// failed.
        /// </summary>
        public DataTable SelectAccoutsForGridView(string module)
        {
            try
            {
                string query = "SELECT * FROM AccountManager where Module=@module";
                DataSet DS = DataBaseHandler.SelectQuery(query, "AccountManager", new SQLiteParameter("@module", module ?? string.Empty));
                DataTable rtable = DS.Tables["AccountManager"];
                return rtable;
            }
            catch (Exception)
            {
                return new DataTable();
            }

        }


        /// <summary>
        /// Requires both module and username to match on the same row.
        /// </summary>
        public DataTable SelectSpecificAccoutFromDataBase(string module,string username)
        {
            try
            {
                string query = "SELECT * FROM AccountManager where Module=@module and UserName = @username";
                DataSet DS = DataBaseHandler.SelectQuery(query, "AccountManager", new SQLiteParameter("@module", module ?? string.Empty), new SQLiteParameter("@username", username ?? string.Empty));
                DataTable rtable = DS.Tables["AccountManager"];
                return rtable;
            }



            catch (Exception)
            {

                return new DataTable();
            }
        }

        /// <summary>
        /// This method is static, unlike its neighbours, so it is called on the class. It finds
        /// rows for one user and one follower name.
        /// </summary>
        public static DataTable selectFollowersDetails(string userName,string follwerName)
        {
            try
            {
              string  query = "SELECT * FROM FollowerDetails where UserName=@userName and FollowerName=@follwerName";
                DataSet DS = DataBaseHandler.SelectQuery(query, "FollowerDetails", new SQLiteParameter("@userName", userName ?? string.Empty), new SQLiteParameter("@follwerName", follwerName ?? string.Empty));
                DataTable rtable = DS.Tables["FollowerDetails"];
                return rtable;
            }



            catch (Exception)
            {

                return new DataTable();
            }
        }

        /// <summary>
        /// Same lookup as selectFollowersDetails without the follower filter, so it gives every
        /// follower row stored for userName.
        /// </summary>
        public DataTable selectFollowersDetailswithUser(string userName)
        {
            try
            {
                string query = "SELECT * FROM FollowerDetails where UserName=@userName";
                DataSet DS = DataBaseHandler.SelectQuery(query, "FollowerDetails", new SQLiteParameter("@userName", userName ?? string.Empty));
                DataTable rtable = DS.Tables["FollowerDetails"];
                return rtable;
            }




            catch (Exception)
            {

                return new DataTable();
            }
        }

        /// <summary>
        /// Removes every account of the given module. The DELETE runs through SelectQuery, whose
        /// own catch logs database errors, so this catch rarely sees them and dsDelete is never
        /// read.
        /// </summary>
        public static void DeleteAccountFromDatabase(string module)
        {
            try
            {
                string temp = "Delete FROM AccountManager where Module=@module";
                DataSet dsDelete = DataBaseHandler.SelectQuery(temp, "AccountManager", new SQLiteParameter("@module", module ?? string.Empty));
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  selectFollowersDetails  in DataBaseQuery ", FBGlobals.AllExceptionLoggerFilePath);
            }
        }

        public DataSet SelectAllDataFromWorkingProxy()
        {
            try
            {
                // Returns the whole DataSet, so callers read DS.Tables["tbl_WorkingProxy"]; on
                // failure that table is missing.
                string query = "Select * from tbl_WorkingProxy";
                DataSet DS = DataBaseHandler.SelectQuery(query, "tbl_WorkingProxy");
                return DS;
            }
            catch
            {
                return new DataSet();
            }
        }

        public DataSet DeleteAllDataFromWorkingProxy()
        {
            try
            {
                // Clears tbl_WorkingProxy completely. The returned DataSet holds no table, because
                // a DELETE returns no result set.
                string query = "delete from tbl_WorkingProxy";
                DataSet DS = DataBaseHandler.SelectQuery(query, "tbl_WorkingProxy");
                return DS;
            }
            catch
            {
                return new DataSet();
            }
        }

      
    }

  

   
}
