/*
 * Each test drives the Basic screen end to end. It starts a server process seeded with two main
 * categories and builds a BasicWindow on that server's port. It then acts through controls found
 * by name and checks the rows shown in the grids, the message texts and, in one test, the RPC
 * calls the server logged. Dispose closes the window before stopping the server.
 */
using System;
using System.Linq;
using Xunit;

namespace DXApplication3.Tests
{
    public class BasicScreen : IDisposable
    {
        /// <summary>
        /// Each argument is a code and a name split by a tab; listed by code, row 0 is M1 (팀) and
        /// row 1 is M2 (권한).
        /// </summary>
        private readonly SqlServerProcess server = new SqlServerProcess("M1\t팀", "M2\t권한");
        private readonly BasicWindow screen;

        public BasicScreen()
        {
            screen = new BasicWindow(server.Port);
        }

        public void Dispose()
        {
            screen.Dispose();
            server.Dispose();
        }

        /// <summary>
        /// Picks the main category first so that the new subcategory goes under that row's code.
        /// </summary>
        private void Add(int mainRow, string name)
        {
            screen.ClickRow("MainControl", mainRow);
            screen.Find("Tbx2").Text = name;
            screen.Click("BtnAdd");
        }

        [Fact]
        public void ListsTheMainCategories()
        {
            Assert.Equal(new[] { "팀", "권한" }, screen.Shown("MainControl"));
            Assert.Empty(screen.Messages);
        }

        [Fact]
        public void PickingAMainCategoryListsItsSubcategoriesAndFillsTheNames()
        {
            Add(1, "관리자");
            Add(0, "영업팀");

            // Row 1 is M2, so only 관리자, added under M2, is listed; Tbx1 takes the main name and
            // Tbx2 the first subcategory's name.
            screen.ClickRow("MainControl", 1);

            Assert.Equal(new[] { "관리자" }, screen.Shown("SubControl"));
            Assert.Equal("권한", screen.Find("Tbx1").Text);
            Assert.Equal("관리자", screen.Find("Tbx2").Text);
        }

        [Fact]
        public void AddListsTheNewSubcategory()
        {
            Add(0, "영업팀");
            Add(0, "개발팀");

            Assert.Equal(new[] { "영업팀", "개발팀" }, screen.Shown("SubControl"));
            // The exact text is compared: Add's message ends with a period, while Save's and
            // Delete's below do not.
            Assert.Equal(new[] { "저장되었습니다.", "저장되었습니다." }, screen.Messages);
        }

        [Fact]
        public void SaveRenamesThePickedSubcategory()
        {
            Add(0, "영업팀");
            Add(0, "개발팀");
            screen.ClickRow("SubControl", 1);

            screen.Find("Tbx2").Text = "연구팀";
            screen.Click("BtnSave");

            Assert.Equal(new[] { "영업팀", "연구팀" }, screen.Shown("SubControl"));
            Assert.Equal("저장되었습니다", screen.Messages.Last());
        }

        [Fact]
        public void DeleteRemovesThePickedSubcategory()
        {
            Add(0, "영업팀");
            Add(0, "개발팀");
            screen.ClickRow("SubControl", 1);

            screen.Click("BtnDelete");

            Assert.Equal(new[] { "영업팀" }, screen.Shown("SubControl"));
            Assert.Equal("삭제되었습니다", screen.Messages.Last());
        }

        [Fact]
        public void AddWithNoMainCategoryAndSaveWithNoNameSendNothing()
        {
            screen.Find("Tbx2").Text = "영업팀";
            screen.Click("BtnAdd");
            screen.ClickRow("MainControl", 0);
            screen.Find("Tbx2").Text = "";
            screen.Click("BtnSave");
            screen.ClickRow("MainControl", 1);
            // The select sent by the last click is awaited so that the check below does not run
            // before the server has logged the earlier calls.
            server.WaitFor("RPC SP_LEVEL_SEL @BAS_CODE=M2");

            Assert.Equal(new[] { "대분류를 선택해주세요", "소분류 내용을 입력해주세요" }, screen.Messages);
            Assert.DoesNotContain(server.Calls, c => c.StartsWith("RPC SP_LEVEL_UP"));
        }
    }
}
