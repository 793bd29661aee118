using DXApplication3.LIB;
using System;
using System.Windows.Forms;

namespace DXApplication3
{
    static class Program
    {
        /// <summary>
        /// Env.ini을 읽어 DB 연결 정보를 세팅한 뒤, Basic 화면을 담은 메인 창을 띄움.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Basic의 생성자가 DB에서 목록을 읽으므로 연결 정보를 먼저 세팅.
            login.GetIni();

            Basic basic = new Basic();
            basic.Dock = DockStyle.Fill;
            Form main = new Form();
            main.Text = "기초정보";
            main.ClientSize = basic.Size;
            main.Controls.Add(basic);
            Application.Run(main);
        }
    }
}
