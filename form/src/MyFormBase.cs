/*
 * The mutable half of MyFormBase. Static fields form the system record, shared by all instances.
 * Instance fields hold the host's view and images, the cursor, the talk, the office, talents,
 * contracted humans, the scene and debug state. Most groups are parallel arrays sized by the Max
 * constants of the data tables, so one index reads across a group. The constructor allocates the
 * jagged rows and puts -1 in link slots; GameMain then assigns the view, data and images before
 * the first frame.
 */
using bririlin.unity.resource;
using bririlin.unity.ui;
using image;

namespace form
{
    /// <summary>The game's state, its master data and the helpers that the forms share.</summary>
    public partial class MyFormBase
    {
        /// <summary>
        /// HumanMax sizes every Human* array together with UnitZyumin, UnitName, HanbaiTime and
        /// HanbaiChart; ArtistMax sizes ArtistHuman and LiveSelectSong.
        /// </summary>
        public const int HumanMax = 8;
        public const int ArtistMax = 4;

        // The system record (GameForm.Serialize_sys).
        public static int SaveVersion = 1;
        public static int ResourceVersion = 1;
        public static int KirokuLoad;
        public static int KidouKaisuu;
        /// <summary>
        /// Two volume slots, both starting at 5.
        /// </summary>
        public static int[] SoundVolume = { 5, 5 };
        /// <summary>
        /// Two record slots, read across KirokuName, KirokuSuzi and KirokuTouroku by the same
        /// index.
        /// </summary>
        public static string[] KirokuName = { "", "" };
        public static int[] KirokuSuzi = new int[2];
        public static int[] KirokuTouroku = new int[2];
        /// <summary>
        /// One entry per title path and per theme, sized by SyogoMax and ThemaMax.
        /// </summary>
        public static int[] KirokuSyogoEnabled = new int[SyogoMax];
        public static int[] KirokuThemaLevel = new int[ThemaMax];

        // The host's parts, set by GameMain.
        public GameView canvas_;
        public AppData apdat_;
        public Image imgMain, imgNum, imgEvent, imgInterface, imgIrai, imgYorokobi;
        /// <summary>
        /// One slot per graph index, matching GraphSeibetu; every slot starts null.
        /// </summary>
        public Image[] imgHuman = new Image[GraphMax];

        // The form and its cursor.
        public int ModeForm, ModeFormBack, ModeCaption, FormTime, FormTime2, FormPageNow, FormUnload;
        public sbyte StatusX, StatusY;
        public int FormX, FormY, scrollValue_, YesNoX, KeyAnimeT, UnitStatusX;
        /// <summary>
        /// Fixed buffers that never grow: List and TList hold 32 entries and ZyuminList 16, so the
        /// counts kept beside them must stay within those sizes.
        /// </summary>
        public byte[] List = new byte[32];
        public int ListMax;
        public int[] TList = new int[32];
        public int TListMax;
        public byte[] ZyuminList = new byte[16];
        public int ZyuminListMax;
        /// <summary>
        /// The constructor fills it with 0 to 7 in order, and its count starts at ZyuminMax.
        /// </summary>
        public int[] ZyuminAllList = new int[ZyuminMax];
        public int ZyuminAllListMax = ZyuminMax;
        public int SyogoListMax;

        // The talk.
        public string[] KaiwaLine = new string[64];
        public int KaiwaMax, KaiwaPage, KaiwaNextAction;
        /// <summary>
        /// GameMain reads KaiwaOn: at 1 the talk takes the frame's update and is drawn over the
        /// form.
        /// </summary>
        public int KaiwaOn, KaiwaNextForm, KaiwaPageLine, KaiwaGraph;
        public string KaiwaName = "";
        public int[] HelpTalk = new int[15];

        // The office.
        public long Shikin = 1000;
        /// <summary>
        /// In this multiple declaration only KaishaStar gets 1; KaishaData and KaishaOffice start
        /// at 0.
        /// </summary>
        public int KaishaData, KaishaOffice, KaishaStar = 1;
        public sbyte ItemKounyuMax = 10;
        /// <summary>
        /// One byte count per shop item, so each count holds 0 to 255.
        /// </summary>
        public byte[] ItemHave = new byte[ItemMax];
        public int ItemIndex, GoodsIndex, GoodsInfoFlag, BosyuSaiyoTime;
        public int[] GoodsLevel = new int[GoodsMax];
        public int[] GoodsExp = new int[GoodsMax];

        // The talents.
        public int ZyuminIndex;
        /// <summary>2 hireable, 3 under contract, 4 in the back band, 5 free: the talent book shows 3 to 5.</summary>
        public int[] ZyuminEnabled = { 2, 2, 2, 2, 2, 4, 4, 4 };
        /// <summary>
        /// The constructor sets this to -1 for every talent.
        /// </summary>
        public short[] ZyuminHuman = new short[ZyuminMax];
        public sbyte[][] ZyuminSyogoLevel = new sbyte[ZyuminMax][];
        /// <summary>
        /// Each talent gets four pairs of shorts, allocated by the constructor.
        /// </summary>
        public short[][][] ZyuminNinki = new short[ZyuminMax][][];
        public int[] ZyuminCDMax = new int[ZyuminMax];
        public int[] ZyuminCDAllHanbai = new int[ZyuminMax];
        public int[] ZyuminTopRank = new int[ZyuminMax];
        public int[] SyogoEnabled = new int[SyogoMax];
        public int[] ThemaEnabled = { 2, 2, 2, 2 };
        public int[] ThemaLevel = new int[ThemaMax];

        // The humans: the talents under contract.
        public int HumanIndex;
        /// <summary>
        /// Every slot starts with HumanZyumin and HumanHanbai at -1.
        /// </summary>
        public short[] HumanZyumin = new short[HumanMax];
        public short[] HumanKiryokuNow = new short[HumanMax];
        public short[] HumanKiryokuMax = new short[HumanMax];
        public sbyte[] HumanFire = new sbyte[HumanMax];
        /// <summary>
        /// Each human's rows get one entry per job, so a job index reads the Eigyo tables and these
        /// rows alike; HumanCDDay rows get 32 entries.
        /// </summary>
        public sbyte[][] HumanEigyoMax = new sbyte[HumanMax][];
        public int[][] HumanEigyoWait = new int[HumanMax][];
        public int[][] HumanEigyoNew = new int[HumanMax][];
        public int[][] HumanCDDay = new int[HumanMax][];
        public int[] HumanHanbai = new int[HumanMax];
        public int[] HumanRecord = new int[HumanMax];
        public int[] HumanObjec = new int[HumanMax];
        public int[] HumanGoalPoint = new int[HumanMax];
        public int[] HumanPlayNow = new int[HumanMax];
        public int[] HumanPlayMode = new int[HumanMax];
        public int[] HumanPlayTime = new int[HumanMax];
        public short[] HumanNewCDThemaIndex = new short[HumanMax];
        public short[] HumanNewCDThemaLevel = new short[HumanMax];
        /// <summary>
        /// Each unit gets four -1 entries and an empty name.
        /// </summary>
        public int[][] UnitZyumin = new int[HumanMax][];
        public string[] UnitName = new string[HumanMax];
        public int[] HanbaiTime = new int[HumanMax];
        public int[][] HanbaiChart = new int[HumanMax][];
        /// <summary>
        /// Every slot starts at -1.
        /// </summary>
        public int[] ArtistHuman = new int[ArtistMax];
        public int ArtistIndex;
        public int[] LiveSelectSong = new int[ArtistMax];
        public int[] HumanDexX = new int[2];
        public int[] HumanDexY = new int[2];
        public int[] HumanDexZyumin = new int[2];
        public int[] HumanDexSmile = new int[2];

        // The back band and its level-up.
        public byte[] BandZyumin = { 5, 6, 7 };
        public int BandIndex, BandUpParaMax, lvupFlag;
        public int[] BandUpParaNow = new int[4];

        // The scene: its figures, bubbles and text.
        public int[] HumanSceneX = new int[16];
        public int[] HumanSceneY = new int[16];
        public int[] HumanSceneGraph = new int[16];
        public int[] HumanSceneAnime = new int[16];
        public int[] HumanSceneFukiMode = new int[16];
        public int[] HumanSceneFukiIndex = new int[16];
        public int[] HumanSceneFukiTime = new int[16];
        public int[] HumanSceneFukiY = new int[16];
        public int HumanSceneMax;
        public int SceneMode, SceneTimeNow, SceneTimeMax, SceneKekka, SceneThemaIndex, SceneHakkenConcept;
        public int SceneHousyu, SceneBonusHousyu, SceneFukiTime, SceneFukiIndex;
        public string SceneStringMemo = "";
        /// <summary>
        /// Only EventYesNo starts at -1 here; the other three fields start at 0.
        /// </summary>
        public int SceneStringMode, SceneStringTime, EventStringCenter, EventYesNo = -1;
        public string FanService = "";
        public int serviceEffect, PosY, EigyoIndex;
        /// <summary>
        /// Eight parallel slots, read across by one index.
        /// </summary>
        public int[] OnpuEnabled = new int[8];
        public int[] OnpuX = new int[8];
        public int[] OnpuY = new int[8];
        public int[] OnpuJump = new int[8];
        public int[] OnpuSyurui = new int[8];
        public int OnpuTime;

        // Goods development (form 61).
        public int ChosenTime, ChosenData, ChosenSuccessPer, ChosenSuccessOK, ChosenBomb;

        // Debug pages.
        public int[] DM_On = new int[5];
        public int DebugFormY, DebugStatusY, DebugZougakuX, DebugEventX, DebugAddEigyoPoint, DebugNewsX, kiryokuDebug;
        public int DebugGraphIndex, DebugHumanSmile, DebugHumanMask, DebugHumanDirec, DebugVisKage, DebugVisNumber;
        public int DebugTargetPaint, DebugTargetX, DebugTargetY;
        /// <summary>
        /// TargetMax starts at 8, the length of TargetX and TargetY.
        /// </summary>
        public int TargetMax = 8;
        public int[] TargetX = new int[8];
        public int[] TargetY = new int[8];

        /// <summary>
        /// One generator per instance, so successive draws come from a single sequence.
        /// </summary>
        private readonly System.Random random_ = new System.Random();
        /// <summary>
        /// 256 slots each, and every row is null until something assigns it.
        /// </summary>
        private readonly int[][] formSave_ = new int[256][];
        private readonly byte[][] formSaveList_ = new byte[256][];

        public MyFormBase()
        {
            // Each talent gets its own title-level row and four fresh pairs, so no two talents
            // share an array.
            for (int z = 0; z < ZyuminMax; z++)
            {
                ZyuminHuman[z] = -1;
                ZyuminSyogoLevel[z] = new sbyte[SyogoMax];
                ZyuminNinki[z] = new short[4][];
                for (int k = 0; k < 4; k++)
                {
                    ZyuminNinki[z][k] = new short[2];
                }
                ZyuminAllList[z] = z;
            }
            for (int h = 0; h < HumanMax; h++)
            {
                HumanZyumin[h] = -1;
                HumanHanbai[h] = -1;
                HumanEigyoMax[h] = new sbyte[EigyoMax];
                HumanEigyoWait[h] = new int[EigyoMax];
                HumanEigyoNew[h] = new int[EigyoMax];
                HumanCDDay[h] = new int[32];
                UnitZyumin[h] = new int[] { -1, -1, -1, -1 };
                UnitName[h] = "";
                HanbaiChart[h] = new int[2];
            }
            for (int a = 0; a < ArtistMax; a++)
            {
                ArtistHuman[a] = -1;
            }
            for (int i = 0; i < KaiwaLine.Length; i++)
            {
                KaiwaLine[i] = "";
            }
        }
    }
}
