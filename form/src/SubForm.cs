/*
 * Handles one frame of menu input in the partial SubForm class by branching on ModeForm, with each
 * branch serving one screen. A branch polls canvas_ for repeating keys (CheckKeyRepeat) and single
 * presses (CheckKeyPulse), and moves the shared cursor fields StatusX, StatusY, FormX and FormY by
 * wrapping or clamping them. On the confirm key (0x100000) a branch changes game state and sets a
 * new ModeForm. It usually calls SaveForm first so the cursor can be restored later. The back key
 * (0x400000) usually sets a previous mode and calls LoadForm to restore that mode's cursor.
 * Messages go through AddKaiwa, and every return in Update4 returns true.
 */
namespace form
{
    public partial class SubForm : MyFormBase
    {
        public bool Update4()
        {
            int i;
            int j;
            int backForm;
            string message;
            // Mode 37 only moves StatusX around the ListMax entries, wrapping at both ends. With
            // ListMax 4, stepping up from 3 gives 0 and stepping down from 0 gives 3.
            if (ModeForm == 37)
            {
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    StatusX = (sbyte) (StatusX + 1);
                    if (StatusX > (ListMax - 1))
                    {
                        StatusX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    StatusX = (sbyte) (StatusX - 1);
                    if (StatusX < 0)
                    {
                        StatusX = (sbyte) (ListMax - 1);
                    }
                }
                return true;
            }
            int choice;
            int goodsNo;
            int rowCount;
            // Mode 38 pairs a vertical FormY, clamped to 0..2+SyogoListMax/6, with a horizontal
            // StatusX that picks an entry of ZyuminList. With SyogoListMax 14, FormY stops at 4.
            if (ModeForm == 38)
            {
                if (canvas_.CheckKeyRepeat(0x20000))
                {
                    FormY = FormY - 1;
                    if (FormY < 0)
                    {
                        FormY = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x80000))
                {
                    FormY = FormY + 1;
                    if (FormY > ((2 + (SyogoListMax / 6))))
                    {
                        FormY = 2 + (SyogoListMax / 6);
                    }
                }
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    StatusX = (sbyte) (StatusX + 1);
                    if (StatusX > (ZyuminListMax - 1))
                    {
                        StatusX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    StatusX = (sbyte) (StatusX - 1);
                    if (StatusX < 0)
                    {
                        StatusX = (sbyte) (ZyuminListMax - 1);
                    }
                }
                // Back only acts on page 0, where it moves to mode 0x40 and restores that mode's
                // cursor. On other pages the back key is ignored here.
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    if (FormPageNow == 0)
                    {
                        ModeForm = 0x40;
                        LoadForm(ModeForm);
                    }
                }
                // Confirm on page 1 copies part of the chosen resident's progress into the current
                // artist's resident. Slot 0 of the HumanDex arrays holds the current artist's
                // resident and slot 1 holds the resident under StatusX.
                if (canvas_.CheckKeyPulse(0x100000) && (FormPageNow == 1))
                {
                    // The artist's human is mapped to its resident, and then back to a human
                    // index. HumanIndex therefore follows the resident that ZyuminIndex points at.
                    ZyuminIndex = HumanZyumin[ArtistHuman[ArtistIndex]];
                    HumanIndex = ZyuminHuman[ZyuminIndex];
                    HumanDexX[0] = 60;
                    HumanDexY[0] = 0x76;
                    HumanDexZyumin[0] = ZyuminIndex;
                    HumanDexSmile[0] = 0;
                    HumanDexX[1] = 160;
                    HumanDexY[1] = 0x76;
                    HumanDexZyumin[1] = ZyuminList[StatusX];
                    HumanDexSmile[1] = 0;
                    FormX = 0;
                    FormTime = 0;
                    // The inherited flags are sized by SyogoEnabled.Length but indexed up to
                    // SyogoMax, so SyogoMax must not exceed that length.
                    int[] inherited = new int[SyogoEnabled.Length];
                    TListMax = 0;
                    // TList collects every syogo at which the chosen resident has reached level 6
                    // or above. Only its count is used below.
                    for (i = 0; i < SyogoMax; i++)
                    {
                        if (ZyuminSyogoLevel[HumanDexZyumin[1]][i] >= 6)
                        {
                            TList[TListMax++] = i;
                        }
                    }
                    // Half of the level-6 syogo, rounded down, are marked as inherited, picked at
                    // random without repeats. Each pass rebuilds the candidates from the unmarked
                    // level-6 entries and marks one by a Rndm index. With 5 such syogo, 2 are
                    // marked; with 1, none is.
                    if ((TListMax / 2) > 0)
                    {
                        for (i = 0; i < (TListMax / 2); i++)
                        {
                            int candidateCount = 0;
                            int[] candidates = new int[SyogoEnabled.Length];
                            for (j = 0; j < SyogoMax; j++)
                            {
                                if ((inherited[j] == 0) && (ZyuminSyogoLevel[HumanDexZyumin[1]][j] >= 6))
                                {
                                    candidates[candidateCount++] = j;
                                }
                            }
                            if (candidateCount > 0)
                            {
                                inherited[candidates[Rndm(candidateCount)]] = 1;
                            }
                        }
                    }
                    // Only syogo above level 2 in slot 1 are copied, and lower ones leave slot 0's
                    // level as it was. A marked level-6 syogo copies as 6 and an unmarked one as
                    // 5. A level-4 syogo copies as 3.
                    for (i = 0; i < SyogoMax; i++)
                    {
                        if (ZyuminSyogoLevel[HumanDexZyumin[1]][i] > 2)
                        {
                            if (inherited[i] == 1)
                            {
                                ZyuminSyogoLevel[HumanDexZyumin[0]][i] = ZyuminSyogoLevel[HumanDexZyumin[1]][i];
                            }
                            else
                            {
                                ZyuminSyogoLevel[HumanDexZyumin[0]][i] = (sbyte) (ZyuminSyogoLevel[HumanDexZyumin[1]][i] - 1);
                            }
                        }
                    }
                    // i%4 and i&3 give the same value for these non-negative i, so the loop walks
                    // a 4 by 2 table. Each value is set to 70% of slot 1's value with integer
                    // division, so 250 becomes 175.
                    for (i = 0; i < 8; i++)
                    {
                        ZyuminNinki[HumanDexZyumin[0]][i % 4][i / 4] = (short) ((ZyuminNinki[HumanDexZyumin[1]][i & 3][i / 4] * 7) / 10);
                    }
                    // Moves to mode 0x24 without LoadForm, relying on FormX and FormTime being
                    // reset above.
                    ModeForm = 0x24;
                    return true;
                }
                return true;
            }
            // Mode 39 shows ListMax entries in pages of 6 rows. StatusY wraps over 0..5 and FormX
            // wraps over 0..(ListMax-1)/6. With ListMax 14 the pages are 0..2, and the last page
            // holds 2 entries.
            if (ModeForm == 39)
            {
                if (canvas_.CheckKeyRepeat(0x20000))
                {
                    StatusY = (sbyte) (StatusY - 1);
                    if (StatusY < 0)
                    {
                        StatusY = 5;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x80000))
                {
                    StatusY = (sbyte) (StatusY + 1);
                    if (StatusY > 5)
                    {
                        StatusY = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    FormX = FormX + 1;
                    if (FormX > ((ListMax - 1) / 6))
                    {
                        FormX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    FormX = FormX - 1;
                    if (FormX < 0)
                    {
                        FormX = (ListMax - 1) / 6;
                    }
                }
                // Back returns to mode 3 and restores its cursor. Confirm still runs in the same
                // frame if its key is also pressed.
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    ModeForm = 3;
                    LoadForm(ModeForm);
                }
                // Rows on a partial last page can lie past ListMax, so the flat index
                // FormX*6+StatusY is checked before List is read.
                if (canvas_.CheckKeyPulse(0x100000) && (((FormX * 6) + StatusY) < ListMax))
                {
                    EigyoIndex = List[(FormX * 6) + StatusY];
                    // If the human lacks the kiryoku this eigyo costs, a message is shown and
                    // nothing is spent or counted.
                    if (HumanKiryokuNow[HumanIndex] < EigyoKiryoku[EigyoIndex])
                    {
                        AddKaiwa("ちょっと気力がわかないんです…少し休ませて下さい。", ModeForm, 1, 14, 4, ZyuminName[ZyuminIndex], ZyuminGraph[ZyuminIndex]);
                        return true;
                    }
                    // HumanEigyoMax holds the uses left. Only positive counts go down, so a
                    // negative count is left unchanged and, being nonzero, stays in the list.
                    if (HumanEigyoMax[HumanIndex][EigyoIndex] > 0)
                    {
                        HumanEigyoMax[HumanIndex][EigyoIndex] = (sbyte) (HumanEigyoMax[HumanIndex][EigyoIndex] - 1);
                    }
                    // When the last use is spent, List is rebuilt from the eigyo with nonzero
                    // counts and the cursor steps back one row. From row 0 it moves to row 5 of
                    // the previous page, and it stays on page 0 if there is no previous page.
                    if (HumanEigyoMax[HumanIndex][EigyoIndex] == 0)
                    {
                        ListMax = 0;
                        for (i = 0; i < EigyoMax; i++)
                        {
                            if (HumanEigyoMax[HumanIndex][i] != 0)
                            {
                                List[ListMax++] = (byte) i;
                            }
                        }
                        StatusY = (sbyte) (StatusY - 1);
                        if (StatusY < 0)
                        {
                            StatusY = 5;
                            FormX = FormX - 1;
                            if (FormX < 0)
                            {
                                FormX = 0;
                            }
                        }
                    }
                    // SaveForm runs after the list rebuild, so it stores the adjusted cursor.
                    SaveForm(ModeForm);
                    // Kiryoku is reduced by the cost but kept at 1 or more, so 10 minus a cost of
                    // 12 leaves 1.
                    HumanKiryokuNow[HumanIndex] = (short) (HumanKiryokuNow[HumanIndex] - EigyoKiryoku[EigyoIndex]);
                    if (HumanKiryokuNow[HumanIndex] < 1)
                    {
                        HumanKiryokuNow[HumanIndex] = 1;
                    }
                    // SceneKekka starts at 1 and is raised below by what the eigyo finds.
                    SceneKekka = 1;
                    SceneThemaIndex = -1;
                    TListMax = 0;
                    // A theme qualifies when its category matches this eigyo's category, its level
                    // is 0, ThemaEnabled is 2, and the resident's level in the theme's syogo
                    // reaches ThemaSyogoLv.
                    for (i = 0; i < ThemaMax; i++)
                    {
                        if (((((EigyoHakkenCate[EigyoIndex] == ThemaCate[i]) && (ThemaLevel[i] == 0)) && (ThemaEnabled[i] == 2)) && (ZyuminSyogoLevel[ZyuminIndex][ThemaSyogoIndex[i]] >= ThemaSyogoLv[i])))
                        {
                            TList[TListMax++] = i;
                        }
                    }
                    if ((TListMax > 0) && (Rndm(3) <= 3))
                    {
                        // One qualifying theme is picked at random and set to level 1. The level-0
                        // test above then keeps that theme from being found again.
                        SceneThemaIndex = TList[Rndm(TListMax)];
                        ThemaLevel[SceneThemaIndex] = 1;
                        LogD("テーマ発見 " + ThemaName[SceneThemaIndex]);
                    }
                    SceneHakkenConcept = 0;
                    // A concept can be found only if no theme was found and KaishaData is at most
                    // 30 plus 4 times the human's fire value. Fire 2 gives a limit of 38. Any
                    // positive fire skips the Rndm(10) test.
                    if ((SceneThemaIndex == -1) && (KaishaData <= (30 + (HumanFire[HumanIndex] * 4))))
                    {
                        if ((Rndm(10) <= 3) || (HumanFire[HumanIndex] > 0))
                        {
                            // The base range 2+Rndm(3) stays only when fire is not 1 to 4. Fire
                            // values 1 to 4 each replace it with their own higher starting value.
                            SceneHakkenConcept = 2 + Rndm(3);
                            if (HumanFire[HumanIndex] == 1)
                            {
                                SceneHakkenConcept = 2 + Rndm(2);
                            }
                            else if (HumanFire[HumanIndex] == 2)
                            {
                                SceneHakkenConcept = 3 + Rndm(2);
                            }
                            else if (HumanFire[HumanIndex] == 3)
                            {
                                SceneHakkenConcept = 4 + Rndm(3);
                            }
                            else if (HumanFire[HumanIndex] == 4)
                            {
                                SceneHakkenConcept = 5 + Rndm(3);
                            }
                        }
                    }
                    // The result is chosen by priority: concept 4, then theme 3, then a random 2,
                    // otherwise the default 1.
                    if (SceneHakkenConcept > 0)
                    {
                        SceneKekka = 4;
                    }
                    else if (SceneThemaIndex >= 0)
                    {
                        SceneKekka = 3;
                    }
                    else if (Rndm(10) <= 2)
                    {
                        SceneKekka = 2;
                    }
                    SceneHousyu = EigyoHousyu[EigyoIndex];
                    SceneBonusHousyu = 0;
                    // A bonus is paid on result 2 or whenever fire is positive. Fire 0 to 2 earns
                    // the base reward again, 3 earns double and 4 earns triple, and other values
                    // leave the bonus at 0. With a reward of 500 and fire 3, the bonus is 1000.
                    if ((SceneKekka == 2) || (HumanFire[HumanIndex] > 0))
                    {
                        if (((HumanFire[HumanIndex] == 0) || (HumanFire[HumanIndex] == 1)) || (HumanFire[HumanIndex] == 2))
                        {
                            SceneBonusHousyu = EigyoHousyu[EigyoIndex];
                        }
                        else if (HumanFire[HumanIndex] == 3)
                        {
                            SceneBonusHousyu = EigyoHousyu[EigyoIndex] * 2;
                        }
                        else if (HumanFire[HumanIndex] == 4)
                        {
                            SceneBonusHousyu = EigyoHousyu[EigyoIndex] * 3;
                        }
                    }
                    // The eight fan columns are passed in four groups, each giving two plus values
                    // and then the two matching max values.
                    CallNinkiUp(HumanIndex, EigyoFanPlus[EigyoIndex][0], EigyoFanPlus[EigyoIndex][1], EigyoFanMax[EigyoIndex][0], EigyoFanMax[EigyoIndex][1], EigyoFanPlus[EigyoIndex][2], EigyoFanPlus[EigyoIndex][3], EigyoFanMax[EigyoIndex][2], EigyoFanMax[EigyoIndex][3], EigyoFanPlus[EigyoIndex][4], EigyoFanPlus[EigyoIndex][5], EigyoFanMax[EigyoIndex][4], EigyoFanMax[EigyoIndex][5], EigyoFanPlus[EigyoIndex][6], EigyoFanPlus[EigyoIndex][7], EigyoFanMax[EigyoIndex][6], EigyoFanMax[EigyoIndex][7]);
                    SceneTimeMax = EigyoTimeMax[EigyoIndex];
                    HumanPlayNow[HumanIndex] = 0;
                    HumanPlayMode[HumanIndex] = 0;
                    HumanPlayTime[HumanIndex] = 0;
                    OnpuTime = 6;
                    // Only a human with fire starts the speech bubble, set to 30 ticks with bubble
                    // index 13.
                    if (HumanFire[HumanIndex] > 0)
                    {
                        SceneFukiTime = 30;
                        SceneFukiIndex = 13;
                    }
                    FormX = 0;
                    FormTime = 0;
                    FormTime2 = 0;
                    // Moves to mode 0x12 without LoadForm after clearing its timers and FormX.
                    ModeForm = 0x12;
                    return true;
                }
                return true;
            }
            int variant;
            // Mode 40 acts on confirm only while FormUnload is 1. FormUnload is cleared at once,
            // so the message is built a single time.
            if (ModeForm == 40)
            {
                if (canvas_.CheckKeyPulse(0x100000) && (FormUnload == 1))
                {
                    FormUnload = 0;
                    message = string.Empty;
                    // Level 1 means the resident is starting this path, and other levels mean the
                    // path was changed to this one. The name used is entry 5 of SyogoName for this
                    // syogo.
                    if (ZyuminSyogoLevel[ZyuminIndex][ZyuminSyogoIndex[ZyuminIndex]] == 1)
                    {
                        message = "『" + SyogoName[ZyuminSyogoIndex[ZyuminIndex]][5] + "』への道を目指すことにしました。";
                    }
                    else
                    {
                        message = "目指す道を、|『" + SyogoName[ZyuminSyogoIndex[ZyuminIndex]][5] + "』への道に変更しました。";
                    }
                    // The level text uses SyogoName entry level-1, so level 1 names entry 0. Level
                    // 6 gets a mastered note and level 5 gets an extra near-mastery line.
                    if (ZyuminSyogoLevel[ZyuminIndex][ZyuminSyogoIndex[ZyuminIndex]] == 1)
                    {
                        message = message + "/まずは、|Lv.1「" + SyogoName[ZyuminSyogoIndex[ZyuminIndex]][ZyuminSyogoLevel[ZyuminIndex][ZyuminSyogoIndex[ZyuminIndex]] - 1] + "」からスタートのようです。頑張ってこの道を極めていきましょう!!";
                    }
                    else if (ZyuminSyogoLevel[ZyuminIndex][ZyuminSyogoIndex[ZyuminIndex]] == 6)
                    {
                        message = message + "/すでにこの道は極めていますが、一応さらに頑張ってみましょう。";
                    }
                    else
                    {
                        message = message + "/現在は、Lv." + ZyuminSyogoLevel[ZyuminIndex][ZyuminSyogoIndex[ZyuminIndex]] + "「" + SyogoName[ZyuminSyogoIndex[ZyuminIndex]][ZyuminSyogoLevel[ZyuminIndex][ZyuminSyogoIndex[ZyuminIndex]] - 1] + "」です。";
                        if (ZyuminSyogoLevel[ZyuminIndex][ZyuminSyogoIndex[ZyuminIndex]] == 5)
                        {
                            message = message + "あと一歩でマスターできそうですね!!";
                        }
                        else
                        {
                            message = message + "早くこの道を極められるよう頑張りましょう!!";
                        }
                    }
                    // HelpTalk[14] moves from 1 to 2, so the note about stored concept points is
                    // added only the first time.
                    if (HelpTalk[14] == 1)
                    {
                        HelpTalk[14] = 2;
                        message = message + "/なお今まで新曲時に割振ったコンセプトポイントは歌手に蓄積されています。/もしかするとこの後すぐに目指す道が進むかもしれませんよ。";
                    }
                    AddKaiwa(message, 0);
                }
                return true;
            }
            // Mode 0x29 has three rows. Adding 3 before the modulo keeps the upward step
            // non-negative, so row 0 goes to 2.
            if (ModeForm == 0x29)
            {
                if (canvas_.CheckKeyRepeat(0x20000))
                {
                    FormY = (FormY - 1 + 3) % 3;
                }
                if (canvas_.CheckKeyRepeat(0x80000))
                {
                    FormY = (FormY + 1) % 3;
                }
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    LoadForm(ModeForm = 3);
                }
                if (canvas_.CheckKeyPulse(0x100000))
                {
                    // Only row 2 acts. It lists the indexes of the human's CDs whose day value is
                    // above 0.
                    if (FormY == 2)
                    {
                        SaveForm(ModeForm);
                        ListMax = 0;
                        for (i = 0; i < HumanCDDay[HumanIndex].Length; i++)
                        {
                            if (HumanCDDay[HumanIndex][i] > 0)
                            {
                                List[ListMax++] = (byte) i;
                            }
                        }
                        // With no released CD the screen stays in this mode with a message.
                        // Otherwise it opens mode 0x2f with FormX 1, which tells 0x2f to return
                        // here.
                        if (ListMax == 0)
                        {
                            AddKaiwa("まだ" + ZyuminName[HumanZyumin[HumanIndex]] + "さんは一曲も発売していません。", ModeForm);
                        }
                        else
                        {
                            SaveForm(ModeForm);
                            FormX = 1;
                            ModeForm = 0x2f;
                        }
                    }
                    // The cursor is cleared after any confirm, including rows 0 and 1, which do
                    // nothing else.
                    StatusX = 0;
                    StatusY = 0;
                    FormY = 0;
                }
                return true;
            }
            // Mode 0x2a only toggles StatusX between 0 and 1.
            if (ModeForm == 0x2a)
            {
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    StatusX = (sbyte) (StatusX + 1);
                    if (StatusX > 1)
                    {
                        StatusX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    StatusX = (sbyte) (StatusX - 1);
                    if (StatusX < 0)
                    {
                        StatusX = 1;
                    }
                }
                return true;
            }
            // Mode 0x2b cycles StatusX through ZyuminListMax entries in the same way as mode 38.
            if (ModeForm == 0x2b)
            {
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    StatusX = (sbyte) (StatusX + 1);
                    if (StatusX > (ZyuminListMax - 1))
                    {
                        StatusX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    StatusX = (sbyte) (StatusX - 1);
                    if (StatusX < 0)
                    {
                        StatusX = (sbyte) (ZyuminListMax - 1);
                    }
                }
                // Declining records this mode in ModeFormBack, sets caption 200 with YesNoX 0, and
                // shows a message that moves to mode 15.
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    YesNoX = 0;
                    ModeFormBack = ModeForm;
                    ModeCaption = 200;
                    AddKaiwa("そうですか、今回は採用を見送りましょう。", 15);
                }
                if (canvas_.CheckKeyPulse(0x100000))
                {
                    // Hiring creates a human for ZyuminIndex and gives it the current artist slot.
                    // The three eigyo named by EigyoPointIndex are set to -1, which the use
                    // counting in mode 39 never decrements.
                    HumanIndex = AddHuman(ZyuminIndex, 0);
                    ArtistHuman[ArtistIndex] = HumanIndex;
                    LiveSelectSong[ArtistIndex] = 0;
                    HumanEigyoMax[HumanIndex][EigyoPointIndex[0]] = -1;
                    HumanEigyoMax[HumanIndex][EigyoPointIndex[1]] = -1;
                    HumanEigyoMax[HumanIndex][EigyoPointIndex[2]] = -1;
                    HumanGoalPoint[HumanIndex] = 4;
                    CallFuki(0, 0x25, 50, 0, HumanObjec[HumanIndex]);
                    BosyuSaiyoTime = 0;
                    message = string.Empty;
                    // choice picks one of three greetings. The office-name variants are used only
                    // when variant is 0 and KaishaOffice is at least 1.
                    choice = Rndm(3);
                    variant = Rndm(2);
                    if (choice == 0)
                    {
                        message = "しっかりレッスンをして早くデビューできるよう頑張ります!!";
                    }
                    else if (choice == 1)
                    {
                        if ((variant == 0) && (KaishaOffice >= 1))
                        {
                            message = OfficeName + "に所属するのが夢でした!!これから頑張っていきます。";
                        }
                        else
                        {
                            message = "ありがとうございます!!" + OfficeName + "の名を全国にとどろかせたいと思います!!";
                        }
                    }
                    else if (choice == 2)
                    {
                        if ((variant == 0) && (KaishaOffice >= 1))
                        {
                            message = "こんな立派な事務所に入れて嬉しいです。先輩達に負けない活躍をします!!";
                        }
                        else
                        {
                            message = "あら、これは嬉しいです。ステキな歌で人々の心を癒したいと思います。";
                        }
                    }
                    AddKaiwa(message, 0, 1, 14, 4, ZyuminName[ZyuminIndex], ZyuminGraph[ZyuminIndex]);
                    KaiwaNextAction = 6;
                }
                return true;
            }
            // Mode 0x2d pages through ListMax goods, 6 rows a page. StatusY wraps over all 6 rows
            // even on a partial last page, so confirm checks the flat index against ListMax.
            if (ModeForm == 0x2d)
            {
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    FormX = FormX + 1;
                    if (FormX > ((ListMax - 1) / 6))
                    {
                        FormX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    FormX = FormX - 1;
                    if (FormX < 0)
                    {
                        FormX = (ListMax - 1) / 6;
                    }
                }
                rowCount = 6;
                if (canvas_.CheckKeyRepeat(0x20000))
                {
                    StatusY = (sbyte) ((StatusY - 1 + rowCount) % rowCount);
                }
                if (canvas_.CheckKeyRepeat(0x80000))
                {
                    StatusY = (sbyte) ((StatusY + 1) % rowCount);
                }
                if (canvas_.CheckKeyPulse(0x100000) && (((StatusY + (FormX * 6)) < ListMax)))
                {
                    // GoodsIndex keeps the flat index, page*6+row, which mode 0x31 uses and later
                    // splits back into page and row.
                    GoodsIndex = StatusY + (FormX * 6);
                    SaveForm(ModeForm);
                    GotoForm(ModeForm = 0x31);
                    StatusX = 1;
                }
                return true;
            }
            // Mode 0x2e works like 0x2d, but the row count comes from StatusMax for the current
            // page. That count must be positive for the modulo to work.
            if (ModeForm == 0x2e)
            {
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    FormX = FormX + 1;
                    if (FormX > ((ListMax - 1) / 6))
                    {
                        FormX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    FormX = FormX - 1;
                    if (FormX < 0)
                    {
                        FormX = (ListMax - 1) / 6;
                    }
                }
                rowCount = StatusMax(ListMax, 6, FormX);
                if (canvas_.CheckKeyRepeat(0x20000))
                {
                    StatusY = (sbyte) ((StatusY - 1 + rowCount) % rowCount);
                }
                if (canvas_.CheckKeyRepeat(0x80000))
                {
                    StatusY = (sbyte) ((StatusY + 1) % rowCount);
                }
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    ModeForm = 4;
                    LoadForm(ModeForm);
                }
                // Confirm stores the chosen theme and its current level on the human's next CD and
                // returns to mode 4. SaveForm first keeps this screen's cursor.
                if (canvas_.CheckKeyPulse(0x100000) && (((FormX * 6) + StatusY) < ListMax))
                {
                    SaveForm(ModeForm);
                    HumanNewCDThemaIndex[HumanIndex] = List[(FormX * 6) + StatusY];
                    HumanNewCDThemaLevel[HumanIndex] = (short) ThemaLevel[List[(FormX * 6) + StatusY]];
                    ModeForm = 4;
                    LoadForm(ModeForm);
                }
                return true;
            }
            // Mode 0x2f wraps StatusX over 0..31. Here key 0x40000 decreases it, the reverse of
            // the other modes.
            if (ModeForm == 0x2f)
            {
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    StatusX = (sbyte) (StatusX - 1);
                    if (StatusX < 0)
                    {
                        StatusX = 0x1f;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    StatusX = (sbyte) (StatusX + 1);
                    if (StatusX > 0x1f)
                    {
                        StatusX = 0;
                    }
                }
                // Back goes to mode 3 or 0x29 depending on FormX. This branch does not return, so
                // control goes on to the later mode checks. The modes it can set match none of
                // them, so the call ends at the final return.
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    if (FormX == 0)
                    {
                        ModeForm = 3;
                    }
                    else if (FormX == 1)
                    {
                        ModeForm = 0x29;
                    }
                    LoadForm(ModeForm);
                }
            }
            // Mode 0x30 only cycles StatusX over 0..2.
            if (ModeForm == 0x30)
            {
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    StatusX = (sbyte) (StatusX + 1);
                    if (StatusX > 2)
                    {
                        StatusX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    StatusX = (sbyte) (StatusX - 1);
                    if (StatusX < 0)
                    {
                        StatusX = 2;
                    }
                }
                return true;
            }
            // Mode 50 is the item list. FormPageNow 0 uses an item and page 1 buys one, and
            // StatusX picks the entry of List.
            if (ModeForm == 50)
            {
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    StatusX = (sbyte) (StatusX + 1);
                    if (StatusX > (ListMax - 1))
                    {
                        StatusX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    StatusX = (sbyte) (StatusX - 1);
                    if (StatusX < 0)
                    {
                        StatusX = (sbyte) (ListMax - 1);
                    }
                }
                // Back on page 0 sets mode 0 without LoadForm. On other pages it shows a parting
                // message instead.
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    if (FormPageNow == 0)
                    {
                        ModeForm = 0;
                    }
                    else
                    {
                        AddKaiwa("毎度ありがとうございました。", 0, 1, 14, 4, "パンプキン商事", -36);
                    }
                }
                if (canvas_.CheckKeyPulse(0x100000))
                {
                    ItemIndex = List[StatusX];
                    if (FormPageNow == 0)
                    {
                        // Only items with ItemHeruka 1 lose a count when used. An item with
                        // ItemPoint 6 refills kiryoku to its maximum for every artist slot that
                        // has a human.
                        if (ItemHeruka[ItemIndex] == 1)
                        {
                            ItemHave[ItemIndex] = (byte) (ItemHave[ItemIndex] - 1);
                        }
                        message = ItemName[ItemIndex] + "を使いました。";
                        if (ItemPoint[ItemIndex] == 6)
                        {
                            for (i = 0; i < ArtistMax; i++)
                            {
                                if (ArtistHuman[i] >= 0)
                                {
                                    HumanKiryokuNow[ArtistHuman[i]] = HumanKiryokuMax[ArtistHuman[i]];
                                }
                            }
                            KaiwaNextAction = 14;
                        }
                        AddKaiwa(message, 0);
                        return true;
                    }
                    if (FormPageNow == 1)
                    {
                        // Buying checks funds, then the cap of 99 owned, and only then charges.
                        // CallItemHiyou is called both for the check and for the charge, so both
                        // use its current value.
                        if (Shikin < CallItemHiyou(ItemIndex))
                        {
                            ModeFormBack = ModeForm;
                            ModeForm = 15;
                            ModeCaption = 0x34;
                            return true;
                        }
                        if (ItemHave[ItemIndex] >= 99)
                        {
                            AddKaiwa("おっと、|" + ItemName[ItemIndex] + "はこれ以上所有できないようです。|ごめんなさい。", ModeForm, 1, 14, 4, "パンプキン商事", -36);
                            return true;
                        }
                        // The cost is charged through Calcu as a negative amount, and
                        // ItemKounyuMax drops by one per purchase.
                        Calcu(-CallItemHiyou(ItemIndex), 4);
                        ItemKounyuMax = (sbyte) (ItemKounyuMax - 1);
                        ItemHave[ItemIndex] = (byte) (ItemHave[ItemIndex] + 1);
                        AddKaiwa("はい、|" + ItemName[ItemIndex] + "ですね。|ありがとうございました。", 0, 1, 14, 4, "パンプキン商事", -36);
                        KaiwaNextAction = 13;
                    }
                }
                return true;
            }
            // Mode 0x31 has two rows, clamped to 0..1. Both rows step GoodsIndex, but only row 0
            // responds to confirm, where it tries a goods level-up.
            if (ModeForm == 0x31)
            {
                if (canvas_.CheckKeyRepeat(0x20000))
                {
                    FormY = FormY - 1;
                    if (FormY < 0)
                    {
                        FormY = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x80000))
                {
                    FormY = FormY + 1;
                    if (FormY > 1)
                    {
                        FormY = 1;
                    }
                }
                if (FormY == 0)
                {
                    if (canvas_.CheckKeyRepeat(0x40000))
                    {
                        // GoodsIndex wraps within ListMax, so ListMax must be nonzero. It holds
                        // the goods' place in List, page and row together.
                        GoodsIndex = (GoodsIndex + 1) % ListMax;
                    }
                    if (canvas_.CheckKeyRepeat(0x10000))
                    {
                        GoodsIndex = ((GoodsIndex - 1) + ListMax) % ListMax;
                    }
                    if (canvas_.CheckKeyPulse(0x100000))
                    {
                        // A level-up needs level below 10, GoodsExp at least nextExpTable_ for the
                        // current level, and Shikin at least goodsLvUpCost. When both of the last
                        // two fail, the sales message is shown, because it is tested first.
                        goodsNo = List[GoodsIndex];
                        if (GoodsLevel[goodsNo] >= 10)
                        {
                            AddKaiwa("これ以上レベルを上げることはできません。", 0x31);
                        }
                        else if ((GoodsExp[goodsNo] >= nextExpTable_[GoodsLevel[goodsNo]]) && (Shikin >= goodsLvUpCost))
                        {
                            // The cost is taken after the switch to mode 0x43, and SaveForm first
                            // keeps this screen's cursor.
                            SaveForm(ModeForm);
                            GotoForm(ModeForm = 0x43);
                            this.Shikin -= goodsLvUpCost;
                        }
                        else if (GoodsExp[goodsNo] < nextExpTable_[GoodsLevel[goodsNo]])
                        {
                            AddKaiwa("レベルアップするにはまだ販売個数が足りないようです…", 0x31);
                        }
                        else if (Shikin < goodsLvUpCost)
                        {
                            AddKaiwa("資金が足りません…", ModeForm);
                        }
                    }
                }
                else if (FormY == 1)
                {
                    if (canvas_.CheckKeyRepeat(0x40000))
                    {
                        GoodsIndex = (GoodsIndex + 1) % ListMax;
                    }
                    if (canvas_.CheckKeyRepeat(0x10000))
                    {
                        GoodsIndex = ((GoodsIndex - 1) + ListMax) % ListMax;
                    }
                }
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    // Back returns to 0x2d, or to 0x42 when GoodsInfoFlag is set. After LoadForm
                    // the cursor is overwritten to point at the last viewed goods. GoodsIndex 13
                    // gives page 2, row 1.
                    backForm = (GoodsInfoFlag == 0) ? 0x2d : 0x42;
                    GotoForm(ModeForm = backForm);
                    LoadForm(ModeForm);
                    scrollValue_ = 0;
                    StatusX = (sbyte) (GoodsIndex / 6);
                    FormX = GoodsIndex / 6;
                    StatusY = (sbyte) (GoodsIndex % 6);
                    GoodsInfoFlag = 0;
                }
            }
            // Mode 0x33 chooses one of three band members with StatusX and one of two actions with
            // StatusY. Either vertical key toggles StatusY.
            if (ModeForm == 0x33)
            {
                if (canvas_.CheckKeyRepeat(0x20000) || canvas_.CheckKeyRepeat(0x80000))
                {
                    StatusY = (sbyte) (StatusY + 1);
                    StatusY = (sbyte) (StatusY % 2);
                }
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    StatusX = (sbyte) (StatusX + 1);
                    if (StatusX > 2)
                    {
                        StatusX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    StatusX = (sbyte) (StatusX - 1);
                    if (StatusX < 0)
                    {
                        StatusX = 2;
                    }
                }
                // Back moves to mode 0x39 without LoadForm and passes the member position through
                // StatusY.
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    ModeForm = 0x39;
                    StatusY = StatusX;
                }
                if (canvas_.CheckKeyPulse(0x100000))
                {
                    SaveForm(ModeForm);
                    BandIndex = StatusX;
                    ZyuminIndex = BandZyumin[BandIndex];
                    // Action 0 clears lvupFlag before calling lvupSet and returns.
                    if (StatusY == 0)
                    {
                        lvupFlag = 0;
                        lvupSet();
                        return true;
                    }
                    // Action 1 builds the replacement list, with the current member first so it
                    // can be recognised in mode 0x34. It adds residents with ZyuminEnabled 2,
                    // ZyuminSyurui 1 or 2 and a rank within KaishaStar, or ZyuminEnabled 5, as
                    // long as UnitCheck_ returns -1.
                    if (StatusY == 1)
                    {
                        StatusX = 0;
                        StatusY = 0;
                        FormX = 0;
                        FormY = 0;
                        ZyuminListMax = 0;
                        ZyuminList[ZyuminListMax++] = BandZyumin[BandIndex];
                        for (i = 0; i < ZyuminMax; i++)
                        {
                            if ((((ZyuminEnabled[i] == 2) && ((ZyuminSyurui[i] == 1) || (ZyuminSyurui[i] == 2))) && (ZyuminRank[i] <= KaishaStar)) || (ZyuminEnabled[i] == 5))
                            {
                                if (UnitCheck_(i) == -1)
                                {
                                    ZyuminList[ZyuminListMax++] = (byte) i;
                                }
                            }
                        }
                        ModeForm = 0x34;
                    }
                }
                return true;
            }
            // Mode 0x34 scrolls a window of up to 6 rows. FormY is the first shown entry and
            // StatusY the row within the window, so the selection is FormY+StatusY.
            if (ModeForm == 0x34)
            {
                int lastRow = (ZyuminListMax > 6) ? 5 : (ZyuminListMax - 1);
                // Moving up past the first entry wraps to the last. With 10 entries, lastRow is 5
                // and FormY becomes 4, which shows entries 4..9 with the cursor on 9.
                if (canvas_.CheckKeyRepeat(0x20000))
                {
                    StatusY = (sbyte) (StatusY - 1);
                    if (StatusY < 0)
                    {
                        StatusY = 0;
                        FormY = FormY - 1;
                        if (FormY < 0)
                        {
                            StatusY = (sbyte) lastRow;
                            FormY = (ZyuminListMax - lastRow) - 1;
                            if (FormY < 0)
                            {
                                FormY = 0;
                            }
                        }
                    }
                }
                // Moving down past the bottom row scrolls the window. Once FormY passes
                // ZyuminListMax-6 it wraps to the top. With 10 entries FormY stops at 4, and the
                // next step resets it to 0.
                if (canvas_.CheckKeyRepeat(0x80000))
                {
                    StatusY = (sbyte) (StatusY + 1);
                    if (StatusY > lastRow)
                    {
                        StatusY = (sbyte) lastRow;
                        FormY = FormY + 1;
                        if (FormY > ((ZyuminListMax - 5) - 1))
                        {
                            StatusY = 0;
                            FormY = 0;
                        }
                    }
                }
                if (canvas_.CheckKeyRepeat(0x40000))
                {
                    StatusX = (sbyte) (StatusX + 1);
                    if (StatusX > 1)
                    {
                        StatusX = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(0x10000))
                {
                    StatusX = (sbyte) (StatusX - 1);
                    if (StatusX < 0)
                    {
                        StatusX = 1;
                    }
                }
                // Back returns to mode 0x33, restoring the cursor saved before this list was
                // built.
                if (canvas_.CheckKeyPulse(0x400000))
                {
                    ModeForm = 0x33;
                    LoadForm(ModeForm);
                    scrollValue_ = 0;
                }
                // Picking the current member only shows a message. A resident whose contract fee
                // exceeds Shikin leads to mode 15 with caption 0x34, and otherwise mode 15 asks
                // with caption 0xff. Both record this mode in ModeFormBack.
                if (canvas_.CheckKeyPulse(0x100000) && ((FormY + StatusY) < ZyuminListMax))
                {
                    if (ZyuminList[FormY + StatusY] == BandZyumin[BandIndex])
                    {
                        AddKaiwa("すでに現在" + ZyuminName[ZyuminList[FormY + StatusY]] + "さんと契約中です。", ModeForm);
                    }
                    else if (Shikin < ZyuminKeiyaku[ZyuminList[FormY + StatusY]])
                    {
                        ModeFormBack = ModeForm;
                        ModeForm = 15;
                        ModeCaption = 0x34;
                        scrollValue_ = 0;
                    }
                    else
                    {
                        YesNoX = 0;
                        ModeFormBack = ModeForm;
                        ModeCaption = 0xff;
                        scrollValue_ = 0;
                        ModeForm = 15;
                    }
                }
                return true;
            }
            return true;
        }
    }
}
