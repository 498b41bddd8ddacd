/*
 * Builds SQLite connection strings for the app database and a separate license database, then runs
 * SQL text through SQLiteDataAdapter.Fill. Fill executes any statement, so the same pattern serves
 * selects, inserts, updates and deletes. Every query method first calls checkOperatingSystem to
 * rebuild the shared static connection strings, and the adapter opens and closes its own
 * connection. Failures are swallowed: read methods return an empty DataSet, every method but the
 * license ones logs to FBGlobals.AllExceptionLoggerFilePath, and only InsertQueryLogin lets
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace SocialAutoBot
{
    public class DataBaseHandler
    {
        /// <summary>
        /// Shared by all callers and rewritten by checkOperatingSystem before every query, so a
        /// value set elsewhere lasts only until the next query.
        /// </summary>
        public  static string CONstr = string.Empty;
        /// <summary>
        /// Written by the Windows branch of checkOperatingSystem and by both license methods,
        /// which set it after calling checkOperatingSystem, so license queries use
        /// SocialAutoBot_Lic.db with the license password.
        /// </summary>
        public static string CONstrLicDB = string.Empty;
        public DataBaseHandler()
        {

        }

        //------------------Connection for sqlite-------------------

        public static void checkOperatingSystem()
        {
            // Matched by substring, so any value containing "Win" takes this branch. A value
            // matching neither test falls to the same Windows path in the else branch.
            if (FBGlobals.typeOfOperatingSystem.Contains("Win"))
            {
                CONstr = "Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SocialAutoBot\\SocialAutoBot.db;Version=3;";
                CONstrLicDB = "Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SocialAutoBot\\SocialAutoBot.db;Version=3;Password=YOUR_DB_PASSWORD";
            }
            else if (FBGlobals.typeOfOperatingSystem.Contains("Unix"))
            {
                // Only CONstr is set here, to a bare file name with no folder, and CONstrLicDB
                // keeps whatever value it had.
                CONstr = "URI=file:SocialAutoBot.db";
            }
            else
            {
                //---by default connect with for Win
                CONstr = "Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SocialAutoBot\\SocialAutoBot.db;Version=3;";
            }
        }

        /// <summary>
        /// Puts the rows in a table named tablename. On any error the caller gets an empty DataSet
        /// with no tables, so a lookup of DS.Tables[tablename] yields null instead of throwing.
        /// </summary>
        public static DataSet SelectQuery(string query, string tablename)
        {
            checkOperatingSystem();
            try
            {
                DataSet result = new DataSet();
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstr);
                myCommand.Fill(result, tablename);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  SelectQuery  in DataBaseHandler ", FBGlobals.AllExceptionLoggerFilePath);
                return new DataSet();
            }
        }

        public static DataSet SelectQuery(string query, string tablename, params SQLiteParameter[] parameters)
        {
            checkOperatingSystem();
            try
            {
                DataSet result = new DataSet();
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstr);
                if (parameters != null)
                {
                    myCommand.SelectCommand.Parameters.AddRange(parameters);
                }
                myCommand.Fill(result, tablename);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  SelectQuery  in DataBaseHandler ", FBGlobals.AllExceptionLoggerFilePath);
                return new DataSet();
            }
        }

        /// <summary>
        /// Fill without a table name stores the first result under the default name "Table".
        /// </summary>
        public static DataSet SelectQueryTable(string query)
        {
            checkOperatingSystem();
            
                try
                {
                DataSet result = new DataSet();
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstr);
                myCommand.Fill(result);
                return result;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  SelectQueryTable  in DataBaseHandler ", FBGlobals.AllExceptionLoggerFilePath);
                return new DataSet();
            }
           
        }
        /// <summary>
        /// Works exactly like SelectQueryTable; a CREATE TABLE statement returns no rows, so the
        /// DataSet comes back without tables either way.
        /// </summary>
        public static DataSet CreateTable(string query)
        {
            checkOperatingSystem();
            try
            {
                DataSet result = new DataSet();
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstr);
                myCommand.Fill(result);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  CreateTable  in DataBaseHandler ", FBGlobals.AllExceptionLoggerFilePath);
                return new DataSet();
            }
        }
        /// <summary>
        /// Fill executes the statement even though it is not a SELECT, and the empty DataSet is
        /// discarded. Errors go to the console and the exception log, and the caller is not told.
        /// </summary>
        public static void InsertQuery(string query, string tablename)
        {
            checkOperatingSystem();
            try
            {
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstr);
                DataSet ds = new DataSet();
                myCommand.Fill(ds, tablename);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  InsertQuery  in DataBaseHandler ", FBGlobals.AllExceptionLoggerFilePath);
            }
        }
        //InsertQueryLogin
        public static void InsertQueryLogin(string query, string tablename)
        {
            // There is no try here, so a failed statement throws to the caller.
            checkOperatingSystem();
            SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstr);
            DataSet ds = new DataSet();
            myCommand.Fill(ds, tablename);
        }


        //Delete

        public static void DeleteQuery(string query, string tablename)
        {
            // DeleteQuery, UpdateQuery and PerformQuery follow InsertQuery's execute-and-log
            // pattern.
            checkOperatingSystem();
            try
            {
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstr);

                DataSet ds = new DataSet();
                myCommand.Fill(ds, tablename);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  InsertQuery  in DataBaseHandler ", FBGlobals.AllExceptionLoggerFilePath);
            }
        }

        public static void UpdateQuery(string query, string tablename)
        {
            checkOperatingSystem();
            try
            {
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstr);
                DataSet ds = new DataSet();
                myCommand.Fill(ds, tablename);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  UpdateQuery  in DataBaseHandler ", FBGlobals.AllExceptionLoggerFilePath);
            }
        }

        public static void PerformQuery(string query, string tablename)
        {
            checkOperatingSystem();
            try
            {
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstr);
                DataSet ds = new DataSet();

                myCommand.Fill(ds, tablename);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  PerformQuery  in DataBaseHandler ", FBGlobals.AllExceptionLoggerFilePath);
            }
        }

        public static void inserintoLicenseTable(string query, string tablename)
        {
            checkOperatingSystem();
            try
            {
                // NEW CODE TO CHECK PASSWORD
                try
                {
                    // First attempt: open the license file with no password and set the fixed
                    // license password on it, which encrypts a file that has none yet.
                    using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SocialAutoBot\\SocialAutoBot_Lic.db;Version=3;"))
                    {
                        byte[] bpass = System.Text.Encoding.ASCII.GetBytes("YOUR_LICENSE_DB_PASSWORD");

                        conn.Open();
                        conn.ChangePassword("YOUR_LICENSE_DB_PASSWORD");
                        conn.Close();
                    }
                }
                catch
                {
                    // Reached when the no-password attempt throws, such as when the file already
                    // has a password. It reopens with the password in the connection string and
                    // sets the same value again, so the key is unchanged.
                    CONstrLicDB = "Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SocialAutoBot\\SocialAutoBot_Lic.db;Version=3;Password=YOUR_LICENSE_DB_PASSWORD;";
                    using (SQLiteConnection conn = new SQLiteConnection(CONstrLicDB))
                    {
                        byte[] bpass = System.Text.Encoding.ASCII.GetBytes("YOUR_LICENSE_DB_PASSWORD");
                        conn.Open();
                        conn.ChangePassword("YOUR_LICENSE_DB_PASSWORD");
                        conn.Close();
                    }
                }
                // NEW CODE TO CHECK PASSWORD

                CONstrLicDB = "Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SocialAutoBot\\SocialAutoBot_Lic.db;Version=3;Password=YOUR_LICENSE_DB_PASSWORD;";
                // CONstrLicDB was set just above, after checkOperatingSystem ran, so this query
                // goes to SocialAutoBot_Lic.db with the license password; any result is discarded.
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstrLicDB);

                DataSet ds = new DataSet();

                myCommand.Fill(ds);
            }
            catch (Exception ex)
            {
                // Any failure, including a failed second password attempt, ends here and is
                // logged, and the query is not run.
                Console.WriteLine(ex.StackTrace);
                JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  PerformQuery  in DataBaseHandler ", FBGlobals.AllExceptionLoggerFilePath);
            }
        }

        public static DataSet SelectForLicense(string query, string tablename)
        {
            checkOperatingSystem();
            CONstrLicDB = "Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SocialAutoBot\\SocialAutoBot_Lic.db;Version=3;Password=YOUR_LICENSE_DB_PASSWORD;";
            try
            {
                DataSet result = new DataSet();
                SQLiteDataAdapter myCommand = new SQLiteDataAdapter(query, CONstrLicDB);
                myCommand.Fill(result, tablename);
                return result;
            }
            catch (Exception)
            {
                return new DataSet();
            }
        }
    }
}
