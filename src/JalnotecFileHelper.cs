/*
 * Text file helpers shared by the forms and the database layer: reading a list file line by line
 * and appending a line to a log or export file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SocialAutoBot
{
    public class JalnotecFileHelper
    {
        private static readonly object lockrAppendFile = new object();

        /// <summary>
        /// Gives the file's lines, each trimmed, with blank lines left out.
        /// </summary>
        public static List<string> ReadFile(string filePath)
        {
            List<string> lstLines = new List<string>();
            try
            {
                foreach (string line in File.ReadAllLines(filePath))
                {
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        lstLines.Add(line.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.Message);
            }
            return lstLines;
        }

        /// <summary>
        /// Appends the text and a line break; worker threads share the files, so one append runs
        /// at a time.
        /// </summary>
        public static void AppendStringToTextfileNewLine(string content, string filePath)
        {
            try
            {
                lock (lockrAppendFile)
                {
                    File.AppendAllText(filePath, content + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error : " + ex.Message);
            }
        }
    }
}
