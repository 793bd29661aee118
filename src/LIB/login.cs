/*
 * Reads the DB section of Env.ini (IP, PORT, ID, PWD, NAME) and the MEMBER user into static
 * fields, then builds DBMsSql's connection string from them, with NAME as the database. GetIni
 * must run before any procedure call, because mProcDS connects with that string.
 */
using System.Text;

namespace DXApplication3.LIB
{
    class login
    {
        public static string ini_DBIP;
        public static string ini_DBPort;
        public static string ini_DBId;
        public static string ini_DBPassword;
        public static string ini_DBTable;
        public static string ini_user;

        /// <summary>
        /// Env.ini에서 IP,Port,User,Pwd,Table 값 가져와서 DB연결
        /// </summary>

        public static void GetIni()
        {
            // One buffer serves every key, and each value is copied out with ToString before the
            // next read overwrites it.
            StringBuilder stb = new StringBuilder(500);


            Env.GetEnv("DB", "IP", stb);
            ini_DBIP = stb.ToString();
            Env.GetEnv("DB", "PORT", stb);
            ini_DBPort = stb.ToString();
            Env.GetEnv("DB", "ID", stb);
            ini_DBId = stb.ToString();
            Env.GetEnv("DB", "PWD", stb);
            ini_DBPassword = stb.ToString();
            Env.GetEnv("DB", "NAME", stb);
            ini_DBTable = stb.ToString();

            //DB에 접속할 때 필요한 정보를 세팅.
            
            DBMsSql.setConString(ini_DBPassword, ini_DBId, ini_DBTable, ini_DBIP, ini_DBPort);


            Env.GetEnv("MEMBER", "USER", stb);
            ini_user = stb.ToString();

        }

    }
}
