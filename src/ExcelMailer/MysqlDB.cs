/*
 * Reads and writes the registration data in MySQL through one shared static connection. Each call
 * opens the connection if it is closed, sets the session character set to gb2312, runs its SQL and
 * closes the connection again. On failure it closes an open connection and shows the exception
 * message in a message box instead of throwing. GetUserData builds a lookup from a computer code
 * on top of SelectFromDataBase and copies the first matching row into a RegData value.
 */
namespace ExcelMailer {
    using System;
    using System.Data;
    using Microsoft.VisualBasic;
    using MySql.Data.MySqlClient;

    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class MysqlDB {
        // The program's appSettings may name the registration database; the literal is the default.
        public static MySqlConnection conn = new MySqlConnection(System.Configuration.ConfigurationManager.AppSettings["MysqlDB"] ?? "server=mysql-host.example; user id=YOUR_USER_ID; password=YOUR_PASSWORD; database=YOUR_DATABASE; pooling=false");

        /// <summary>
        /// One registration row with every column read as a string; GetUserData fills each field,
        /// and uses empty strings when no row matches.
        /// </summary>
        public struct RegData {
            public string computerInfo;
            public string computerCode;
            public string licenseCode;
            public string pay;
            public string email;
            public string remarks;
        }

        /// <summary>
        /// Fills a new DataSet from the query. On an error it shows the message and returns the
        /// DataSet with whatever Fill had added, which can be no table at all.
        /// </summary>
        public static DataSet SelectFromDataBase(string sqlstr) {
            DataSet ds = new DataSet();
            ds.Clear();
            try {
                // The character-set command is sent only when this call opened the connection, so
                // it always comes before the query on that connection.
                if (conn.State == ConnectionState.Closed) {
                    conn.Open();
                    MySqlCommand aaa = new MySqlCommand("set names gb2312", conn);
                    aaa.ExecuteNonQuery();
                    aaa.Dispose();
                }
                MySqlDataAdapter da;
                da = new MySqlDataAdapter(sqlstr, conn);
                da.Fill(ds);
                // Closing after every call means the next call reopens the connection and sends
                // the character-set command again.
                conn.Close();
            } catch (Exception ex) {
                if (conn.State == ConnectionState.Open) {
                    conn.Close();
                }
                Interaction.MsgBox(ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Runs a statement that returns no rows; true means it executed, false means an exception
        /// was shown in a message box.
        /// </summary>
        public static bool SQLDataToDataBase(string sqlstr) {
            bool result;
            MySqlCommand Comm = new MySqlCommand();
            try {
                if (conn.State == ConnectionState.Closed) {
                    conn.Open();
                    MySqlCommand Comm1 = new MySqlCommand("set names gb2312", conn);
                    Comm1.ExecuteNonQuery();
                    Comm1.Dispose();
                }
                Comm.Connection = conn;
                Comm.CommandText = sqlstr;
                Comm.CommandType = CommandType.Text;
                Comm.ExecuteNonQuery();
                conn.Close();
                result = true;
            } catch (Exception ex) {
                if (conn.State == ConnectionState.Open) {
                    conn.Close();
                }
                Interaction.MsgBox(ex.Message);
                result = false;
            }
            return result;
        }

        public static RegData GetUserData(string computerCode) {
            // A null code becomes "", and EscapeString quotes the value before it is placed
            // between the single quotes of the literal.
            string sqlstr = "select * from RegistrationData where computerCode='" + MySqlHelper.EscapeString(computerCode ?? "") + "'";
            DataSet Rsdata;
            Rsdata = new DataSet();
            Rsdata = SelectFromDataBase(sqlstr);
            // Tables[0] exists only when the query ran; if several rows share the code, row 0 is
            // the one copied.
            int RecordCount = Rsdata.Tables[0].Rows.Count;
            RegData p;
            if (RecordCount > 0) {
                p.computerInfo = Rsdata.Tables[0].Rows[0]["computerInfo"].ToString();
                p.computerCode = Rsdata.Tables[0].Rows[0]["computerCode"].ToString();
                p.licenseCode = Rsdata.Tables[0].Rows[0]["licenseCode"].ToString();
                p.pay = Rsdata.Tables[0].Rows[0]["pay"].ToString();
                p.email = Rsdata.Tables[0].Rows[0]["email"].ToString();
                p.remarks = Rsdata.Tables[0].Rows[0]["remarks"].ToString();

            } else {
                p.computerInfo = "";
                p.computerCode = "";
                p.licenseCode = "";
                p.pay = "";
                p.email = "";
                p.remarks = "";
            }
            return p;
        }
    }

    /// <summary>
    /// A record of four strings named Url, Name, Cid and Type, grouped here beside the database
    /// code.
    /// </summary>
    public struct AttData {
        public string Url;
        public string Name;
        public string Cid;
        public string Type;
    }
}
