/*
 * Runs stored procedures through XProc against a SQL Server process on a free local port. It
 * checks that a saved level comes back by BAS_CODE, with its properties filled from matching
 * columns, and can then be deleted. A second test aims the connection at a port with no listener
 * and expects each call to fail and the Basic screen to show one alert.
 */
using DXApplication3.LIB;
using DXApplication3.SP;
using Xunit;

namespace DXApplication3.Tests
{
    public class DataLayer
    {
        [Fact]
        public void ProceduresTakeTheSetPropertiesAndRowsMapBackByName()
        {
            // The tab splits this row into code M1 and main name 팀, which the selected level
            // reports as BAS_MAIN.
            using (var server = new SqlServerProcess("M1\t팀"))
            {
                DBMsSql.setConString("", "sa", "DXApplication3", "127.0.0.1", server.Port);

                Assert.Equal(1, XProc.SetProc(eSP.SP_LEVEL_UP, new SP_LEVEL { BAS_CODE = "M1", LEV_SUB = "영업팀" }));
                SP_LEVEL level = Assert.Single(XProc.GetProc(eSP.SP_LEVEL_SEL, new SP_LEVEL { BAS_CODE = "M1" }));
                Assert.Equal("영업팀", level.LEV_SUB);
                Assert.Equal("팀", level.BAS_MAIN);
                Assert.Equal(1, XProc.DelProc(eSP.SP_LEVEL_DEL, new SP_LEVEL { LEV_CODE = level.LEV_CODE }));
                Assert.Empty(XProc.GetProc(eSP.SP_LEVEL_SEL, new SP_LEVEL { BAS_CODE = "M1" }));
            }
        }

        [Fact]
        public void AnUnreachableDatabaseFailsEveryCallAndTheScreenShowsItsAlert()
        {
            // The port is found free and then released, so nothing accepts connections on it.
            string port = SqlServerProcess.FreePort();
            DBMsSql.setConString("", "sa", "DXApplication3", "127.0.0.1", port);

            Assert.Null(XProc.GetProc(eSP.SP_BASIC_SEL, new SP_BASIC()));
            Assert.Equal(0, XProc.SetProc(eSP.SP_LEVEL_UP, new SP_LEVEL { BAS_CODE = "M1", LEV_SUB = "영업팀" }));
            Assert.Equal(0, XProc.DelProc(eSP.SP_LEVEL_DEL, new SP_LEVEL { LEV_CODE = "0001" }));
            // BasicWindow points its own Env.ini at the same dead port and records the text of
            // each message box it closes.
            using (var screen = new BasicWindow(port))
            {
                Assert.Equal(new[] { "데이터베이스 정보가 입력되어있지 않거나 네트워크 상태가 원활하지 않습니다.\n관리자에게 문의하세요." }, screen.Messages);
            }
        }
    }
}
