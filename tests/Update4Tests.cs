/*
 * Drives forms 37 to 0x34 of SubForm.Update4: each test sets the SubForm fields that other screens
 * would set, presses keys through Game, and checks the mode, caption, list, funds and talent
 * fields that result. Talks a form opens are read and closed with Game.CloseTalk, which asserts
 * that the first line was printed and presses Return until KaiwaOn drops. JobReady builds the
 * shared state for the job form 39.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Forms 37-0x34 of SubForm.Update4, opened with the state that the game's other screens set.</summary>
    public class Update4Tests
    {
        [Fact]
        public void SuccessorInheritsTitlesAndFans()
        {
            Game game = new Game();
            var f = game.Form;
            f.ModeForm = 38;
            // Cancel on form 38 goes to 0x40 without passing anything on.
            game.Press(KeyCode.Escape);
            Assert.Equal(0x40, f.ModeForm);

            // Two mastered titles: one passes at full level, the other one level down; level 4 arrives as 3.
            int h = game.Hire(0);
            f.ArtistHuman[1] = h;
            f.ArtistIndex = 1;
            // Talent 4 is the only entry, since ZyuminListMax is 1, so it is the talent whose
            // titles and fans pass to the new hire.
            f.ZyuminList[0] = 4;
            f.ZyuminListMax = 1;
            // Both level-6 titles are mastered. The test sorts the heir's first two levels because
            // it does not fix which one arrives at 6 and which at 5.
            f.ZyuminSyogoLevel[4] = new sbyte[] { 6, 6, 4 };
            f.ZyuminNinki[4][3][1] = 15;
            f.ModeForm = 38;
            f.FormPageNow = 1;
            game.Press(KeyCode.Return);
            Assert.Equal(0x24, f.ModeForm);
            Assert.Equal(new sbyte[] { 5, 6 }, f.ZyuminSyogoLevel[0].Take(2).OrderBy(v => v));
            Assert.Equal(3, f.ZyuminSyogoLevel[0][2]);
            // Talent 4's 15 fans at [3][1] arrive as 10 for the heir.
            Assert.Equal(10, f.ZyuminNinki[0][3][1]);

            // One mastered title makes no pass; titles at level 2 or below do not carry over.
            f.ZyuminSyogoLevel[0] = new sbyte[] { 0, 1, 1 };
            f.ZyuminSyogoLevel[4] = new sbyte[] { 6, 2, 0 };
            f.ModeForm = 38;
            game.Press(KeyCode.Return);
            // The heir's own 1s remain, because talent 4's level 2 and level 0 do not replace
            // them. The single mastered title arrives at 5.
            Assert.Equal(new sbyte[] { 5, 1, 1 }, f.ZyuminSyogoLevel[0]);
        }

        /// <summary>
        /// Hires talent 0, lists jobs 0 to 6 in order and opens form 39. Job 0 gets the given use
        /// count and the others -1. The fire test shows a -1 count is left unchanged by a job.
        /// </summary>
        private static Game JobReady(int uses)
        {
            Game game = new Game();
            var f = game.Form;
            int h = game.Hire(0);
            for (int e = 0; e < 7; e++)
            {
                f.HumanEigyoMax[h][e] = -1;
                f.List[e] = (byte) e;
            }
            f.HumanEigyoMax[h][0] = (sbyte) uses;
            f.ListMax = 7;
            f.ModeForm = 39;
            return game;
        }

        [Fact]
        public void JobPaysRaisesFansAndFindsATheme()
        {
            Game game = JobReady(1);
            var f = game.Form;
            int h = f.HumanIndex;

            // Too little energy: the talent refuses and nothing changes.
            f.HumanKiryokuNow[h] = 5;
            game.Press(KeyCode.Return);
            // With 5 energy, the refusal opens a talk and leaves the form, the use count and the
            // list unchanged.
            Assert.Equal(1, f.KaiwaOn);
            Assert.Contains("気力がわかない", game.CloseTalk());
            Assert.Equal(39, f.ModeForm);
            Assert.Equal(1, f.HumanEigyoMax[h][0]);

            // The last use: the list loses the job, the cursor steps back to the last row.
            f.HumanKiryokuNow[h] = 100;
            game.Press(KeyCode.Return);
            // The job succeeds and moves to 0x12. Its single use drops to 0, so job 0 leaves the
            // list and the others shift up: List[0] becomes 1 and ListMax becomes 6. StatusY 5 is
            // the last of the six rows.
            Assert.Equal(0x12, f.ModeForm);
            Assert.Equal(0, f.HumanEigyoMax[h][0]);
            Assert.Equal(6, f.ListMax);
            Assert.Equal(1, f.List[0]);
            Assert.Equal(5, f.StatusY);
            // Energy falls by 10 here, from 100 to 90.
            Assert.Equal(90, f.HumanKiryokuNow[h]);
            Assert.Equal(0, f.SceneThemaIndex);
            Assert.Equal(1, f.ThemaLevel[0]);
            Assert.Equal(3, f.SceneKekka);
            Assert.Equal(5, f.SceneHousyu);
            // The job adds fans to groups 0 and 4 ([0][0] and [0][1]) and leaves [0][2] at zero.
            Assert.Equal(new short[] { 5, 2 }, f.ZyuminNinki[0][0]);
            Assert.Equal(new short[] { 0, 0 }, f.ZyuminNinki[0][2]);
        }

        [Fact]
        public void JobOnFireFindsAConceptAndTriplesTheBonus()
        {
            Game game = JobReady(-1);
            var f = game.Form;
            int h = f.HumanIndex;
            // With every theme turned off, no theme can be found, and the result is a concept in 5
            // to 7 instead, with SceneKekka 4.
            Array.Clear(f.ThemaEnabled);
            f.HumanFire[h] = 4;
            f.HumanKiryokuNow[h] = 10;
            f.ZyuminNinki[0][0][0] = 48;
            game.Press(KeyCode.Return);
            Assert.Equal(4, f.SceneKekka);
            Assert.InRange(f.SceneHakkenConcept, 5, 7);
            // 15 is three times the SceneHousyu of 5 seen in the previous test.
            Assert.Equal(15, f.SceneBonusHousyu);
            // Here energy falls from 10 to 1.
            Assert.Equal(1, f.HumanKiryokuNow[h]);
            Assert.Equal(50, f.ZyuminNinki[0][0][0]);
            Assert.Equal(30, f.SceneFukiTime);
            Assert.Equal(-1, f.HumanEigyoMax[h][0]);
        }

        [Fact]
        public void GoalPathShowsItsMessageAndTheOneTimeHelp()
        {
            Game game = new Game();
            var f = game.Form;
            f.ZyuminIndex = 2;
            f.ZyuminSyogoLevel[2][2] = 1;
            f.HelpTalk[14] = 1;
            f.ModeForm = 40;
            game.Press(KeyCode.Return);
            // The first Return opens no talk. Only the second, made with FormUnload set, shows the
            // goal message.
            Assert.Equal(0, f.KaiwaOn);
            f.FormUnload = 1;
            game.Press(KeyCode.Return);
            // HelpTalk[14] moves from 1 to 2 once the help has been added to the talk.
            Assert.Equal(2, f.HelpTalk[14]);
            string talk = string.Concat(f.KaiwaLine);
            Assert.StartsWith("『作曲の巨匠』への道を目指すことにしました。まずは、Lv.1「見習い作家」から", talk);
            Assert.Contains("コンセプトポイント", talk);

            game.CloseTalk();
            f.ZyuminSyogoLevel[2][2] = 5;
            f.FormUnload = 1;
            f.ModeForm = 40;
            game.Press(KeyCode.Return);
            talk = string.Concat(f.KaiwaLine);
            // Exact equality shows the help text is not added again once HelpTalk[14] is 2. With
            // level 5 set, the message reports the change of path and the current level.
            Assert.Equal("目指す道を、『作曲の巨匠』への道に変更しました。現在は、Lv.5「ヒット作家」です。あと一歩でマスターできそうですね!!", talk);
        }

        [Fact]
        public void ArtistMenuListsReleasesOrSaysThereAreNone()
        {
            Game game = new Game();
            var f = game.Form;
            int h = game.Hire(3);
            f.ModeForm = 0x29;
            game.Press(KeyCode.UpArrow);
            // Up from row 0 wraps to row 2, the release-list entry.
            Assert.Equal(2, f.FormY);
            game.Press(KeyCode.Return);
            // With no HumanCDDay set, the talent has no releases. A talk opens and the menu stays
            // on 0x29.
            Assert.Contains("まだ日向ひなたさんは一曲も発売していません。", game.CloseTalk());
            Assert.Equal(0x29, f.ModeForm);

            // A nonzero day marks a release slot. Slots 3 and 10 are listed in ascending order.
            f.HumanCDDay[h][3] = 5;
            f.HumanCDDay[h][10] = 1;
            f.FormY = 2;
            game.Press(KeyCode.Return);
            Assert.Equal(0x2f, f.ModeForm);
            Assert.Equal(2, f.ListMax);
            Assert.Equal(new byte[] { 3, 10 }, f.List.Take(2));
            // FormX 1 records that the list came from the artist menu. The releases test shows
            // Escape then returns to 0x29.
            Assert.Equal(1, f.FormX);
        }

        [Fact]
        public void HiringTakesTheTalentOrShowsTheRefusal()
        {
            Game game = new Game();
            var f = game.Form;
            f.ZyuminIndex = 1;
            f.ArtistIndex = 2;
            f.ModeForm = 0x2b;
            game.Press(KeyCode.Return);
            int h = f.HumanIndex;
            // Hiring links talent and human both ways, marks the talent with ZyuminEnabled 3 and
            // seats the human in artist slot 2.
            Assert.Equal(1, f.HumanZyumin[h]);
            Assert.Equal(h, f.ZyuminHuman[1]);
            Assert.Equal(3, f.ZyuminEnabled[1]);
            Assert.Equal(h, f.ArtistHuman[2]);
            // The new hire gets four job counts at zero and three at -1.
            Assert.Equal(new sbyte[] { 0, 0, 0, 0, -1, -1, -1 }, f.HumanEigyoMax[h]);
            Assert.Equal(4, f.HumanGoalPoint[h]);
            Assert.Equal(0x25, f.HumanSceneFukiIndex[f.HumanObjec[h]]);
            Assert.Equal(6, f.KaiwaNextAction);
            Assert.Equal("秋月ゆうき", f.KaiwaName);
            game.CloseTalk();
            Assert.Equal(0, f.ModeForm);

            f.ModeForm = 0x2b;
            game.Press(KeyCode.Escape);
            // Cancel shows the refusal talk and then goes to form 15 with caption 200.
            Assert.Contains("見送りましょう", game.CloseTalk());
            Assert.Equal(15, f.ModeForm);
            Assert.Equal(200, f.ModeCaption);
        }

        [Fact]
        public void GoodsLevelUpChargesOrRefusesAndCancelRestoresTheList()
        {
            Game game = new Game();
            var f = game.Form;
            for (int i = 0; i < 7; i++)
            {
                f.List[i] = (byte) (6 - i);
            }
            f.ListMax = 7;
            f.ModeForm = 0x2d;
            game.Press(KeyCode.RightArrow);
            game.Press(KeyCode.Return);
            Assert.Equal(0x31, f.ModeForm);
            // GoodsIndex 6 is the list position whose entry is goods 0, so the checks below set
            // goods 0's fields.
            Assert.Equal(6, f.GoodsIndex);

            // Goods 0 (List[6]): each refusal, then the level-up.
            string[] refusals = { "これ以上レベルを上げることはできません。", "販売個数が足りない", "資金が足りません" };
            // Each row holds level, exp and funds. Level 10 cannot go higher. At level 2, 39 sales
            // are one short of 40, and 49 in funds is one short of the cost of 50.
            int[][] states = { new[] { 10, 9999, 1000 }, new[] { 2, 39, 1000 }, new[] { 2, 40, 49 } };
            for (int i = 0; i < 3; i++)
            {
                f.GoodsLevel[0] = states[i][0];
                f.GoodsExp[0] = states[i][1];
                f.Shikin = states[i][2];
                game.Press(KeyCode.Return);
                Assert.Contains(refusals[i], game.CloseTalk());
                Assert.Equal(0x31, f.ModeForm);
            }
            f.Shikin = 50;
            game.Press(KeyCode.Return);
            Assert.Equal(0x43, f.ModeForm);
            // The level-up spends exactly 50 and leaves funds at 0.
            Assert.Equal(0, f.Shikin);

            // Back on 0x2d, the cursor stands on the goods last shown (5): page 0, row 5.
            f.ModeForm = 0x31;
            game.Press(KeyCode.LeftArrow);
            game.Press(KeyCode.Escape);
            Assert.Equal(0x2d, f.ModeForm);
            Assert.Equal((0, 5), (f.FormX, (int) f.StatusY));
            // Cancel also restores the seven-entry list.
            Assert.Equal(7, f.ListMax);
        }

        [Fact]
        public void NewRecordTakesTheThemeAndItsLevel()
        {
            Game game = new Game();
            var f = game.Form;
            int h = game.Hire(0);
            f.List[0] = 0;
            f.List[1] = 2;
            f.List[2] = 3;
            f.ListMax = 3;
            f.ThemaLevel[3] = 4;
            f.ModeForm = 0x2e;
            // Up from row 0 wraps to row 2, which holds theme 3.
            game.Press(KeyCode.UpArrow);
            game.Press(KeyCode.Return);
            Assert.Equal(4, f.ModeForm);
            Assert.Equal(3, f.HumanNewCDThemaIndex[h]);
            // The new record copies theme 3's current level of 4.
            Assert.Equal(4, f.HumanNewCDThemaLevel[h]);
        }

        [Fact]
        public void ReleasesCycleThirtyTwoSlotsAndGoBackByFormX()
        {
            Game game = new Game();
            var f = game.Form;
            f.ModeForm = 0x2f;
            game.Press(KeyCode.RightArrow);
            // The release list has 32 slots. Right from 0 wraps to 0x1f, and Left from 0x1f wraps
            // back to 0.
            Assert.Equal(0x1f, f.StatusX);
            game.Press(KeyCode.LeftArrow);
            Assert.Equal(0, f.StatusX);
            game.Press(KeyCode.Escape);
            // Cancel goes to form 3 when FormX is 0 and to the artist menu 0x29 when FormX is 1.
            Assert.Equal(3, f.ModeForm);
            f.ModeForm = 0x2f;
            f.FormX = 1;
            game.Press(KeyCode.Escape);
            Assert.Equal(0x29, f.ModeForm);
        }

        [Fact]
        public void ItemShopUsesAndBuys()
        {
            Game game = new Game();
            var f = game.Form;
            int h = game.Hire(0);
            f.ArtistHuman[0] = h;
            f.HumanKiryokuNow[h] = 7;
            f.List[0] = 2;
            f.ListMax = 1;
            f.ItemHave[2] = 1;
            f.ModeForm = 50;
            game.Press(KeyCode.Return);
            Assert.Equal(0, f.ItemHave[2]);
            // Using item 2 raises energy from 7 to 100 and consumes the only one owned.
            Assert.Equal(100, f.HumanKiryokuNow[h]);
            Assert.Equal(14, f.KaiwaNextAction);
            Assert.Contains("スタミナ弁当を使いました。", game.CloseTalk());

            f.ModeForm = 50;
            f.FormPageNow = 1;
            f.Shikin = 29;
            game.Press(KeyCode.Return);
            // With 29 in funds, the purchase does not happen. The form goes to 15 with caption
            // 0x34, the same pair band contracts use when funds are short.
            Assert.Equal(15, f.ModeForm);
            Assert.Equal(0x34, f.ModeCaption);

            f.ModeForm = 50;
            f.Shikin = 30;
            f.ItemHave[2] = 99;
            game.Press(KeyCode.Return);
            Assert.Contains("これ以上所有できない", game.CloseTalk());
            // At 99 owned, the purchase is refused and the funds are untouched.
            Assert.Equal(30, f.Shikin);

            f.ItemHave[2] = 3;
            game.Press(KeyCode.Return);
            // A purchase at 3 owned costs exactly 30 and raises the count to 4.
            Assert.Equal(0, f.Shikin);
            Assert.Equal(4, f.ItemHave[2]);
            Assert.Equal(9, f.ItemKounyuMax);
            Assert.Equal(13, f.KaiwaNextAction);
            game.CloseTalk();
            Assert.Equal(0, f.ModeForm);

            f.ModeForm = 50;
            // FormPageNow is still 1 from the purchases, so cancel shows the shop's farewell talk.
            // On page 0, cancel returns to form 0 at once.
            game.Press(KeyCode.Escape);
            Assert.Equal("パンプキン商事", f.KaiwaName);
            Assert.Contains("毎度ありがとうございました。", game.CloseTalk());
            f.FormPageNow = 0;
            f.ModeForm = 50;
            game.Press(KeyCode.Escape);
            Assert.Equal(0, f.ModeForm);
        }

        [Fact]
        public void BackBandLevelsUpOrListsTheFreeTalents()
        {
            Game game = new Game();
            var f = game.Form;
            f.ModeForm = 0x33;
            game.Press(KeyCode.RightArrow);
            game.Press(KeyCode.Return);
            Assert.Equal(55, f.ModeForm);
            Assert.Equal(1, f.BandIndex);
            Assert.Equal(6, f.ZyuminIndex);
            // Row 0, column 1 raises band 1, whose member talent is 6, with five parameter points.
            Assert.Equal(5, f.BandUpParaMax);

            // Row 1: the member first, then the free talents and the hireable players within the
            // star rank; one in a unit and the other members are left out.
            int h = game.Hire(0);
            f.ZyuminEnabled[1] = 5;
            f.ZyuminEnabled[3] = 5;
            // Talent 3 is put in a unit with the hired talent. It is left out even though
            // ZyuminEnabled marks it the same as talent 1.
            f.UnitZyumin[h][0] = 3;
            f.ModeForm = 0x33;
            f.StatusX = 1;
            f.StatusY = 1;
            game.Press(KeyCode.Return);
            Assert.Equal(0x34, f.ModeForm);
            Assert.Equal(new byte[] { 6, 1, 4 }, f.ZyuminList.Take(f.ZyuminListMax));
        }

        [Fact]
        public void BandContractRefusesTheMemberChecksFundsAndWraps()
        {
            Game game = new Game();
            var f = game.Form;
            byte[] list = { 5, 0, 1, 2, 3, 4, 6, 7 };
            list.CopyTo(f.ZyuminList, 0);
            f.ZyuminListMax = list.Length;
            f.ModeForm = 0x34;
            game.Press(KeyCode.Return);
            // Talent 5 is the current member, so picking it opens a refusal talk instead of a
            // contract.
            Assert.Contains("すでに現在南みなみさんと契約中です。", game.CloseTalk());

            game.Press(KeyCode.UpArrow);
            // Up from the first of eight entries wraps to the end, shown as FormY 2 and StatusY 5.
            Assert.Equal((2, 5), (f.FormY, (int) f.StatusY));
            f.Shikin = 129;
            game.Press(KeyCode.Return);
            // 129 in funds is one short of the 130 the contract needs, so the form goes to 15 with
            // caption 0x34. At 130 the caption is 0xff.
            Assert.Equal((15, 0x34), (f.ModeForm, f.ModeCaption));
            f.ModeForm = 0x34;
            f.Shikin = 130;
            game.Press(KeyCode.Return);
            Assert.Equal((15, 0xff), (f.ModeForm, f.ModeCaption));

            f.ModeForm = 0x34;
            game.Press(KeyCode.DownArrow);
            // Down from the last entry wraps to the first, at FormY 0 and StatusY 0.
            Assert.Equal((0, 0), (f.FormY, (int) f.StatusY));
        }
    }
}
