using System;
using System.Data.SqlClient;
using System.Threading;
using LogicNP.CryptoLicensing;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// The licence database (table amLicense: ID, LicenseCode, MachineCode), reached with
    /// LicService.ConnectionString. Load connects on a background thread; the flags tell how far it
    /// got, and the other calls work only once it is connected. When the server does not answer,
    /// the flags stay false and the add-in goes on as offline.
    /// </summary>
    public static class LsDatabase
    {
        /// <summary>
        /// The database server accepted the connection.
        /// </summary>
        public static volatile bool s_bServerConnected;

        /// <summary>
        /// The licence table could be read, and s_bDeactivated holds the answer for the stored
        /// licence.
        /// </summary>
        public static volatile bool s_bDatabaseConnected;

        private static volatile bool s_bDeactivated;
        private static int s_nLoading;

        /// <summary>
        /// Connects in the background, unless a connection attempt is still running.
        /// </summary>
        public static void Load()
        {
            if (Interlocked.CompareExchange(ref s_nLoading, 1, 0) != 0)
            {
                return;
            }
            Thread thread = new Thread(Connect);
            thread.IsBackground = true;
            thread.Start();
        }

        private static void Connect()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(LicService.ConnectionString))
                {
                    conn.Open();
                    s_bServerConnected = true;

                    string strLicenseCode = LicService.GetOrigLicCode();
                    using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM amLicense WHERE LicenseCode = @LicenseCode", conn))
                    {
                        cmd.Parameters.AddWithValue("@LicenseCode", strLicenseCode);
                        int nRows = Convert.ToInt32(cmd.ExecuteScalar());
                        // A licence the server no longer lists has been deactivated there.
                        s_bDeactivated = strLicenseCode != "" && nRows == 0;
                    }
                    s_bDatabaseConnected = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx("Licence database: " + ex.Message);
            }
            finally
            {
                Interlocked.Exchange(ref s_nLoading, 0);
            }
        }

        /// <summary>
        /// Whether the server no longer lists the licence stored on this machine; false until
        /// the database is connected.
        /// </summary>
        public static bool IsDeactivated()
        {
            return s_bDatabaseConnected && s_bDeactivated;
        }

        /// <summary>
        /// Removes the first (oldest) activation of license from the server, which frees it for
        /// another machine. Does nothing while the database is not connected.
        /// </summary>
        public static void RemoveFirstActivation(CryptoLicense license)
        {
            if (!s_bDatabaseConnected || license == null)
            {
                return;
            }
            try
            {
                using (SqlConnection conn = new SqlConnection(LicService.ConnectionString))
                using (SqlCommand cmd = new SqlCommand(
                    "WITH firstActivation AS (SELECT TOP (1) * FROM amLicense WHERE LicenseCode = @LicenseCode ORDER BY ID) DELETE FROM firstActivation", conn))
                {
                    cmd.Parameters.AddWithValue("@LicenseCode", license.LicenseCode ?? "");
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx("Licence database: " + ex.Message);
            }
        }
    }
}
