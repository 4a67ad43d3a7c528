using System.Data.SqlClient;

namespace ITAD
{
    public static class Login
    {
        // 프로그램 전체가 쓰는 DB 연결 (Program.Main 에서 연다)
        public static SqlConnection Conn;
    }
}
