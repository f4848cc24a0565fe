/*
 * Reads a scrambled connection string from Script\DataBase.dat and unscrambles it. It then turns
 * the Initial Catalog segment into a {0} placeholder so that DbInfo can insert each session's
 * database name. The template is built on first use and kept for the life of the process.
 */
using System;
using System.IO;
using System.Text;

namespace VelveRex.DataAccess
{
    public static class SqlConnectionStringHelper
    {
        private static string _defaultConnectionString;
        public static string DefaultConnectionString
        {
            get
            {
                // Computed once, so later changes to the file are not seen until the process
                // restarts.
                if (_defaultConnectionString == null)
                {
                    _defaultConnectionString = GetDefaultConnectionString();
                }
                return _defaultConnectionString;
            }
        }

        private static string GetDefaultConnectionString()
        {
            try
            {

                string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Script", "DataBase.dat");
                byte[] raw = null;
                using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    raw = new byte[stream.Length];
                    stream.Read(raw, 0, raw.Length);
                }

                string connString = DecryptConnStr(raw);
                string[] segments = connString.Split(';');
                string newConn = "";
                // Each segment gets a trailing ';', and the final one is trimmed off afterwards.
                // For example, "Data Source=x;Initial Catalog=y" becomes "Data Source=x;Initial
                // Catalog={0}".
                for (int i = 0; i < segments.Length; i++)
                {
                    if (segments[i].Contains("Initial Catalog"))
                    {
                        segments[i] = "Initial Catalog={0}";
                    }
                    newConn = newConn + segments[i] + ";";
                }
                return newConn.Remove(newConn.Length - 1, 1);
            }
            catch (DirectoryNotFoundException)
            {
                throw new Exception("加载连接字符串错误！");
            }
        }

        private static string DecryptConnStr(byte[] buffer)
        {
            // Only the bytes before the first byte 13 (carriage return) are read as text. If there
            // is none, the whole buffer is used.
            int pos = buffer.Length;
            for (int i = 0; i < buffer.Length; i++)
            {
                if (buffer[i] == 13)
                {
                    pos = i;
                    break;
                }
            }
            string connectString = Encoding.Default.GetString(buffer, 0, pos);

            try
            {
                // If the text is not valid Base64, the exception is swallowed. The loop below then
                // works on the original bytes, including any that follow the carriage return.
                buffer = Convert.FromBase64String(connectString);
            }
            catch (Exception)
            {
            }

            for (int i = 0; i < buffer.Length; i++)
            {
                // Flips the high bit of every byte.
                buffer[i] = (byte)(buffer[i] ^ 0x80);
            }

            connectString = Encoding.Default.GetString(buffer, 0, buffer.Length);

            return connectString.Replace("Provider=SQLOLEDB.1;", "");

        }
    }
}
