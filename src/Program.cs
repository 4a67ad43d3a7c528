/*
 * Opens the shared connection from the "ITAD" connection string before any form is created, then
 * runs ListCheckSpec as the main window on this STA thread.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ITAD
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Login.Conn = new SqlConnection(ConfigurationManager.ConnectionStrings["ITAD"].ConnectionString);
            Login.Conn.Open();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ListCheckSpec());
        }
    }
}
