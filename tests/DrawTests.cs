using System.Linq;
using System.Text.RegularExpressions;
using form;
using Xunit;

namespace Tests
{
    /// <summary>Forms 55-99 of SubForm._draw9, read off the printed screen.</summary>
    public class DrawTests
    {
        /// <summary>
        /// Counts matches that do not overlap; Regex.Escape makes characters such as '(' or '.' in
        /// part match as plain text.
        /// </summary>
        private static int Count(string screen, string part)
        {
            return Regex.Matches(screen, Regex.Escape(part)).Count;
        }

        [Fact]
        public void LevelUpShowsValuesPointsAndDone()
        {
            Game game = new Game();
            var f = game.Form;
            f.ModeForm = 0x33;
            game.Press(UnityEngine.KeyCode.Return);
            f.ZyuminIndex = 0;
            f.BandUpParaNow[0] = 2;
            f.BandUpParaMax = 12;
            string screen = game.Frame();
            // Row one: parameter 9 (10) plus 2 points, emphasised, and "+2"; row two is plain.
            Assert.Contains("texture num 137,96 10x11 from 10,11", screen);
            Assert.Contains("texture num 147,96 10x11 from 20,11", screen);
            Assert.Contains("texture num 183,96 10x11 from 100,11", screen);
            Assert.Contains("texture num 137,118 10x11 from 20,0", screen);
            // These two cells draw "12" ending at x 198. Each digit goes at x - 10*(length - i),
            // so a one-digit value uses only the 188 cell.
            Assert.Contains("texture num 178,183 10x11 from 10,0", screen);
            Assert.Contains("texture num 188,183 10x11 from 20,0", screen);
            // Two full-width characters are 24 px, centred on 120 with anchor 2: 120 - 12 = 108.
            Assert.Contains("label 108,198 24x12 \"完了\"", screen);
            // The window holds the panel and the done row (197..211).
            Assert.Contains("texture white 10,45 220x170 from 0,0 rgb(60,100,200)", screen);
            // Each parameter row has its left and right arrow.
            Assert.Contains("texture main 124,96 4x8 from 20,0", screen);
            Assert.Contains("texture main 169,162 4x8 from 16,0", screen);
            f.BandUpParaMax = 5;
            // With 5, the value has one digit, so the cell at 178 disappears.
            Assert.DoesNotContain("178,183", game.Frame());
        }

        [Fact]
        public void PromotionsShowSixRowsWithGroupedCosts()
        {
            // Forms 56 and 58 are expected to draw the same list.
            foreach (int form in new[] { 56, 58 })
            {
                Game game = new Game();
                var f = game.Form;
                for (int i = 0; i < 7; i++)
                {
                    f.List[i] = (byte) i;
                }
                f.ListMax = 7;
                // FormY 1 scrolls the first entry out of view.
                f.FormY = 1;
                f.ModeForm = form;
                string screen = game.Frame();
                Assert.DoesNotContain("チラシ配り", screen);
                Assert.Contains("label 28,94 48x12 \"ポスター\"", screen);
                // "25,000" is six half-width characters (36 px) plus 万 (12 px), giving 48 px. It
                // is right-aligned with anchor 4, so its right edge is at 212.
                Assert.Contains("label 164,174 48x12 \"25,000万\"", screen);
                // The thumb shows rows 1-6 of the 7 promotions.
                Assert.Contains("texture white 219,102 4x91 from 0,0 rgb(60,100,200)", screen);
            }
        }

        [Fact]
        public void BackBandShowsThreeMembersWithFourParameters()
        {
            Game game = new Game();
            game.Form.ModeForm = 57;
            string screen = game.Frame();
            Assert.Contains("\"南みなみ\"", screen);
            Assert.Contains("\"大空そら\"", screen);
            Assert.Contains("\"海野かいと\"", screen);
            Assert.Equal(24, Count(screen, "texture num"));
            Assert.Contains("texture num 104,160 10x11 from 40,0", screen);
        }

        [Fact]
        public void UnitStatusSumsTheFilledSlotsAndTheLeader()
        {
            Game game = new Game();
            var f = game.Form;
            int h = game.Hire(0);
            // -1 marks an empty slot, so only talents 1 and 2 count.
            f.UnitZyumin[h] = new[] { 1, -1, 2, -1 };
            f.ModeForm = 75;
            string screen = game.Frame();
            Assert.Contains("texture num 87,176 10x11 from 90,0", screen);
            Assert.Contains("texture num 165,176 10x11 from 10,0", screen);
            Assert.Contains("texture num 175,176 10x11 from 0,0", screen);
            Assert.Contains("\"歌唱\"", screen);

            // Unit members: the page count, the ribbon on members, the names and parameters.
            for (int i = 0; i < 7; i++)
            {
                f.List[i] = (byte) (i + 1);
            }
            f.ListMax = 7;
            f.ModeForm = 76;
            screen = game.Frame();
            Assert.Contains("\"参加メンバー 1/2\"", screen);
            // The two ribbons belong to talents 1 and 2, the unit's members on this page.
            Assert.Equal(2, Count(screen, "from 192,76"));
            // Five full-width characters give 60 px; "30" is two half-width characters, 12 px.
            Assert.Contains("label 48,90 60x12 \"秋月ゆうき\"", screen);
            Assert.Contains("label 126,90 12x12 \"30\"", screen);
            Assert.DoesNotContain("海野かいと", screen);
        }

        [Fact]
        public void ClearPointsRevealTheTextAndUnloadAtFortyFive()
        {
            Game game = new Game();
            var f = game.Form;
            f.ModeForm = 60;
            f.FormTime = 0;
            // On the first frame, at FormTime 0, the text is still hidden.
            Assert.DoesNotContain("ｴﾝﾃﾞｨﾝｸﾞ", game.Frame());
            for (int i = 0; i < 43; i++)
            {
                game.Frame();
            }
            // After 44 frames FormUnload is still 0; the 45th frame sets it.
            Assert.Equal(0, f.FormUnload);
            string screen = game.Frame();
            Assert.Equal(1, f.FormUnload);
            Assert.Contains("\"このｴﾝﾃﾞｨﾝｸﾞ画面は\"", screen);
            Assert.Contains("\"おつかれさま\"", screen);
        }

        [Fact]
        public void GoodsDevelopmentShowsChoiceRateAndResult()
        {
            Game game = new Game();
            var f = game.Form;
            f.ModeForm = 61;
            // The gap holds full-width spaces, which are 12 px each, unlike the half-width ones.
            Assert.Contains("\" はい 　　いいえ\"", game.Frame());

            f.FormPageNow = 1;
            int[] rates = { 20, 50, 80 };
            string[] colours = { "rgb(255,30,30)", "rgb(30,30,30)", "rgb(30,30,255)" };
            for (int i = 0; i < 3; i++)
            {
                f.ChosenSuccessPer = rates[i];
                // Print appends GUI.color as rgb, so the colour of the rate text can be checked on
                // the same line as the text.
                Assert.Contains("\"" + rates[i] + "%\" " + colours[i], game.Frame());
            }
            f.ChosenData = 105;
            string screen = game.Frame();
            // The digits of ChosenData go in fixed 10 px columns, ones at 186, tens at 176 and
            // hundreds at 166.
            Assert.Contains("label 166,124 6x12 \"1\"", screen);
            Assert.Contains("label 176,124 6x12 \"0\"", screen);
            f.ChosenData = 5;
            screen = game.Frame();
            // For 5, no leading zeros are drawn, so the hundreds and tens columns are absent.
            Assert.DoesNotContain("label 166,124", screen);
            Assert.DoesNotContain("label 176,124", screen);
            Assert.Contains("label 186,124 6x12 \"5\"", screen);

            // The result: failure, its sound once, then the close mark.
            int[] times = { 71, 72, 73, 82 };
            string[] screens = new string[4];
            for (int i = 0; i < 4; i++)
            {
                f.ChosenTime = times[i];
                screens[i] = game.Frame();
            }
            Assert.Contains("挑戦中", screens[0]);
            Assert.Contains("\"失敗…\"", screens[1]);
            Assert.Equal(1, screens.Sum(s => Count(s, "sound sound6 0.5")));
            // A tuple compare checks both fields in one assertion.
            Assert.Equal((1, 1), (f.ChosenBomb, f.FormUnload));
            f.ChosenSuccessOK = 1;
            f.ChosenTime = 72;
            screen = game.Frame();
            Assert.Contains("\"成功!!\"", screen);
            Assert.Contains("sound sound0 0.5", screen);
        }

        [Fact]
        public void EventDrawsFiguresBackToFrontThenBubblesThenCentredText()
        {
            foreach (int form in new[] { 62, 83 })
            {
                Game game = new Game();
                var f = game.Form;
                int h = game.Hire(0);
                f.UnitZyumin[h][1] = 7;
                f.HumanSceneMax = 2;
                f.HumanSceneGraph[1] = 6;
                f.HumanSceneX[1] = 1000;
                f.HumanSceneY[1] = 1200;
                f.CallFuki(0, 16, 5, 0, 0);
                f.SceneStringTime = -1;
                f.SceneStringMemo = "はじめまして";
                f.ModeForm = form;
                string screen = game.Frame();
                // Each GUI call prints in call order, so the positions of lines in the output give
                // the order in which things were drawn.
                int back = screen.IndexOf("texture human6");
                int front = screen.IndexOf("texture human0");
                int bubble = screen.IndexOf("texture interface");
                Assert.True(back >= 0 && back < front && front < bubble);
                // The bubble stands right above the head of the figure at 52,102.
                Assert.Contains("texture human0 52,102", screen);
                // DrawFuki2 centres the 24 px bubble on x, so x = 60 - 12 = 48, which is the
                // centre of the 16 px figure at 52. Its top is 102 - 24 = 78.
                Assert.Contains("texture interface 48,78 24x24", screen);
                // Six full-width characters give 72 px, centred on 120: 120 - 36 = 84.
                Assert.Contains("label 84,176 72x12 \"はじめまして\" rgb(30,70,170)", screen);
                // Only form 83 draws the extra figure.
                Assert.Equal(form == 83, screen.Contains("texture human17 102,87"));
                f.SceneMode = 8;
                f.SceneTimeNow = 30;
                Assert.Contains("texture interface 90,72 24x22", game.Frame());
            }
        }

        [Fact]
        public void EndingAndTalentBookAndHighScores()
        {
            Game game = new Game();
            var f = game.Form;
            f.ModeForm = 63;
            string screen = game.Frame();
            Assert.Contains("\"ミリオン行進曲♪\"", screen);
            Assert.Contains("texture human39", screen);
            Assert.Contains("\"了解\"", screen);

            game.Hire(0);
            f.ZyuminCDAllHanbai[0] = 12345;
            f.ModeForm = 64;
            screen = game.Frame();
            Assert.Contains("\"タレント図鑑 1/2\"", screen);
            Assert.Contains("\"1.春野さくら\"", screen);
            Assert.Contains("\"現役\"", screen);
            Assert.Contains("\"12,345枚\"", screen);
            Assert.Equal(5, Count(screen, "\"未発見\""));

            f.ModeForm = 91;
            Assert.Contains("\"記録がありません\"", game.Frame());
            string[] names = MyFormBase.KirokuName;
            int[] suzi = MyFormBase.KirokuSuzi;
            // KirokuName and KirokuSuzi are static and shared with every other test, so finally
            // restores them even if an assertion fails.
            try
            {
                MyFormBase.KirokuName = new[] { "春野さくら", "秋月ゆうき" };
                MyFormBase.KirokuSuzi = new[] { 1500, 23000 };
                screen = game.Frame();
                Assert.Contains("\"春野さくら\"", screen);
                Assert.Contains("\"1,500枚\"", screen);
                // StatusX 1 moves to the second record.
                f.StatusX = 1;
                screen = game.Frame();
                Assert.Contains("\"秋月ゆうき\"", screen);
                Assert.Contains("\"23,000万円\"", screen);
            }
            finally
            {
                MyFormBase.KirokuName = names;
                MyFormBase.KirokuSuzi = suzi;
            }
        }

        [Fact]
        public void DebugPagesAndOverlaysDrawTheirState()
        {
            Game game = new Game();
            var f = game.Form;
            int h = game.Hire(0);
            f.ZyuminList[0] = 0;
            f.HumanEigyoMax[h][2] = 3;
            f.ModeForm = 96;
            string screen = game.Frame();
            Assert.Contains("\"営業ﾁｪｯｸ 春野さくら\"", screen);
            Assert.Contains("label 0,68 48x12 \"雑誌取材\"", screen);
            // The count 3 set in HumanEigyoMax[h][2] is drawn beside the third sales item.
            Assert.Contains("label 110,68 6x12 \"3\"", screen);

            for (int i = 0; i < 7; i++)
            {
                f.List[i] = (byte) i;
            }
            f.ListMax = 7;
            f.StatusX = 4;
            f.ModeForm = 97;
            screen = game.Frame();
            // The page shown is StatusX + 1 of ListMax, so 4 reads as 5/7.
            Assert.Contains("\"ﾃﾞﾊﾞｯｸﾞ営業確認 5/7\"", screen);
            Assert.Contains("\"歌番組に出演。\"", screen);
            Assert.Contains("\"大きなチャンス。\"", screen);
            Assert.Contains("\"テレビ歌番組\"", screen);

            f.DebugGraphIndex = 2;
            f.ModeForm = 98;
            screen = game.Frame();
            Assert.Contains("\"絵 2\"", screen);
            Assert.Contains("\"男\"", screen);

            f.DebugZougakuX = 16;
            f.DM_On[3] = 3;
            f.ModeForm = 99;
            screen = game.Frame();
            Assert.Contains("\"エンディング突入\"", screen);
            Assert.Contains("\"< bgm2 >\"", screen);

            f.ModeForm = 0;
            f.OnpuEnabled[1] = 1;
            f.OnpuX[1] = 500;
            f.OnpuY[1] = 300;
            f.OnpuSyurui[1] = 2;
            f.DM_On[1] = 1;
            f.DebugTargetPaint = 1;
            f.DebugTargetX = 1200;
            f.DebugTargetY = 600;
            screen = game.Frame();
            // Positions in these fields are tenths of a pixel: OnpuX 500 and OnpuY 300 draw at
            // 50,30.
            Assert.Contains("texture main 50,30 12x14 from 24,115", screen);
            Assert.Contains("texture white 0,0 64x12", screen);
            Assert.Contains("\"1200,600\"", screen);
        }

        [Fact]
        public void ClipHidesWhatLiesOutsideAndAnchorsPlaceText()
        {
            Game game = new Game();
            var f = game.Form;
            f.ModeForm = 57;
            string screen = game.Frame();
            // The stage picture is cut to the box; the header is centred, the cost right-aligned elsewhere.
            Assert.Contains("texture event1_1 19,71 203x65 from 19,88", screen);
            // ﾊﾞｯｸﾊﾞﾝﾄﾞ is nine half-width characters (54 px) and の構成 is 36 px, 90 px in all;
            // centred on 120 that gives 75.
            Assert.Contains("label 75,48 90x12 \"ﾊﾞｯｸﾊﾞﾝﾄﾞの構成\"", screen);
            f.ModeForm = 56;
            f.List[0] = 6;
            f.ListMax = 1;
            // A single entry sits on the first row, at y 94.
            Assert.Contains("label 164,94 48x12 \"25,000万\"", game.Frame());
        }

        [Fact]
        public void UnitGroupsDigitsByThree()
        {
            MyFormBase f = new Game().Form;
            // The "#,0" format with InvariantCulture puts a comma every three digits and keeps a
            // single 0 for zero.
            Assert.Equal(new[] { "0", "999", "1,000", "1,234,567" }, new long[] { 0, 999, 1000, 1234567 }.Select(f.Unit));
            // YEN only adds the unit text after the grouped number.
            Assert.Equal("12,000万円", f.YEN("万円", 12000));
        }
    }
}
