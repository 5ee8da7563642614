/*
 * Checks the SubForm rules through the Game driver: AddKaiwa laying talk text into KaiwaLine
 * pages, an open talk taking the keys and closing to its next form, SaveForm and LoadForm keeping
 * the cursor and list across GotoForm, and CallNinkiUp raising fans to a cap. Each test starts
 * from a new Game, whose constructor clears the held keys and calls GameMain.Start, and then sets
 * form fields directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The rules that the forms rest on: the talk, the kept forms, the fans.</summary>
    public class RuleTests
    {
        [Fact]
        public void TalkLaysOutPagesLinesAndWraps()
        {
            Game game = new Game();
            var f = game.Form;
            // The first line wraps after 14 characters, "|" starts a new line and "/" starts a new
            // page, so the second page begins at index 4. Blank lines fill each page, and KaiwaMax
            // 8 is two pages of four lines.
            f.AddKaiwa("あいうえおかきくけこさしすせそ|た/な", 7, 1, 14, 4, "社長", 3);
            Assert.Equal(new[] { "あいうえおかきくけこさしすせ", "そ", "た", "", "な", "", "", "", "" }, f.KaiwaLine.Take(9));
            Assert.Equal(8, f.KaiwaMax);

            // Laying out alone leaves the open talk's page as it is.
            f.KaiwaPage = 1;
            // With 3 lines per page, "ab" and "c" fill one page and the third line is blank, which
            // gives KaiwaMax 3.
            f.AddKaiwa("ab|c", 0, 0, 14, 3);
            Assert.Equal(new[] { "ab", "c", "", "" }, f.KaiwaLine.Take(4));
            // KaiwaNextForm still reads 7 from the first call, so this call, given 0, does not
            // replace it.
            Assert.Equal((3, 1, 7), (f.KaiwaMax, f.KaiwaPage, f.KaiwaNextForm));
        }

        [Fact]
        public void TalkTakesTheKeysTurnsPagesAndClosesToNext()
        {
            Game game = new Game();
            var f = game.Form;
            f.ModeForm = 37;
            f.ListMax = 3;
            // ListMax 3 would let the arrows move StatusX if the form took them. StatusX staying 0
            // shows that the open talk takes the keys.
            f.AddKaiwa("一頁目/二頁目", 7, 1, 14, 4, "社長", 3);
            string screen = game.Press(KeyCode.RightArrow);
            Assert.Equal(0, f.StatusX);
            Assert.Contains("\"社長\"", screen);
            Assert.Contains("\"一頁目\"", screen);
            screen = game.Press(KeyCode.Return);
            Assert.Contains("\"二頁目\"", screen);
            Assert.Equal(1, f.KaiwaOn);
            // Return on the last page closes the talk and switches to 7, the next form given to
            // AddKaiwa.
            game.Press(KeyCode.Return);
            Assert.Equal((0, 0, 7), (f.KaiwaOn, f.KaiwaPage, f.ModeForm));
            Assert.DoesNotContain("二頁目", game.Frame());
        }

        [Fact]
        public void LoadFormGivesBackTheKeptCursorAndList()
        {
            Game game = new Game();
            var f = game.Form;
            f.StatusX = 2;
            f.StatusY = 3;
            f.FormX = 1;
            f.FormY = 4;
            f.scrollValue_ = 9;
            f.ListMax = 2;
            f.List[0] = 7;
            f.List[1] = 8;
            // The values are kept under slot 39. GotoForm zeroes the cursor, and the list is then
            // overwritten, so the LoadForm check can only pass if the kept copy is restored.
            f.SaveForm(39);
            f.GotoForm(0x31);
            f.ListMax = 5;
            f.List[0] = 1;
            f.scrollValue_ = 0;
            Assert.Equal((0, 0, 0, 0), (f.StatusX, f.StatusY, f.FormX, f.FormY));
            f.LoadForm(39);
            Assert.Equal((2, 3, 1, 4, 9, 2), (f.StatusX, f.StatusY, f.FormX, f.FormY, f.scrollValue_, f.ListMax));
            Assert.Equal(new byte[] { 7, 8 }, f.List.Take(2));
        }

        [Fact]
        public void FansGrowByTheirGainUpToTheirCap()
        {
            Game game = new Game();
            var f = game.Form;
            int h = game.Hire(2);
            f.ZyuminNinki[2][1][0] = 60;
            f.ZyuminNinki[2][3][1] = 5;
            // Groups 0..7 sit at [k % 4][k / 4]; group 1 is above its cap, group 7 reaches its cap.
            f.CallNinkiUp(h, 10, 10, 50, 50, 1, 2, 3, 4, 5, 6, 7, 8, 9, 9, 9, 8);
            // Group 1 starts at 60, above its cap, and stays there. Group 7 starts at 5 and stops
            // at 8.
            Assert.Equal(new short[] { 10, 5 }, f.ZyuminNinki[2][0]);
            Assert.Equal(new short[] { 60, 6 }, f.ZyuminNinki[2][1]);
            Assert.Equal(new short[] { 1, 9 }, f.ZyuminNinki[2][2]);
            Assert.Equal(new short[] { 2, 8 }, f.ZyuminNinki[2][3]);
        }
    }
}
