/*
 * The fixed master tables, kept as parallel arrays: each array in a group holds one entry per
 * talent, title, theme, job or item, and one index reads across the whole group. The Max constants
 * give those counts and also size the state arrays in the other half of this partial class. A
 * table and its constant must therefore change together, or an index valid for one will run past
 * the other.
 */
namespace form
{
    /// <summary>The master data: a few entries a table.</summary>
    public partial class MyFormBase
    {
        /// <summary>
        /// ZyuminMax counts the talents: every Zyumin table holds eight entries, and MyFormBase
        /// sizes its per-talent state and ZyuminAllList with it.
        /// </summary>
        public const int ZyuminMax = 8;
        /// <summary>
        /// SyogoMax counts the title paths, the rows of SyogoName, and every ZyuminSyogoIndex,
        /// ThemaSyogoIndex and EigyoZSyogoIndex value stays below it.
        /// </summary>
        public const int SyogoMax = 3;
        public const int ThemaMax = 4;
        public const int EigyoMax = 7;
        public const int ItemMax = 3;
        public const int GoodsMax = 7;
        /// <summary>
        /// GraphMax counts the figure graphics: GraphSeibetu has one entry for each, and imgHuman
        /// has one slot for each.
        /// </summary>
        public const int GraphMax = 40;

        public string OfficeName = "スターライト芸能";
        /// <summary>
        /// A graph index below GraphMax, like those in ZyuminGraph.
        /// </summary>
        public int HelpaAboutGraph = 38;
        /// <summary>
        /// Six names, while each ZyuminPara row has eleven columns, so only the first six columns
        /// are named here.
        /// </summary>
        public string[] ParaName = { "歌唱", "ﾙｯｸｽ", "ﾀﾞﾝｽ", "ﾄｰｸ", "作詞", "作曲" };
        public int[] WalkAnime = { 0, 1, 0, 2 };
        /// <summary>0 for a male figure, 1 for a female one.</summary>
        public int[] GraphSeibetu = { 1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 0, 0 };
        public string[] NewsTitle = { "新人歌手が続々デビュー", "音楽賞の候補が発表" };

        // Talents.
        public string[] ZyuminName = { "春野さくら", "秋月ゆうき", "青井あおい", "日向ひなた", "黒川れん", "南みなみ", "大空そら", "海野かいと" };
        /// <summary>
        /// Graph indexes below GraphMax; talent 4 uses graph 14, and since GraphSeibetu repeats 1,
        /// 1, 0, 0 every four graphs, its entry there is 0.
        /// </summary>
        public short[] ZyuminGraph = { 0, 2, 6, 5, 14, 20, 21, 17 };
        /// <summary>0 singer, 1 player, 2 both.</summary>
        public int[] ZyuminSyurui = { 0, 0, 2, 0, 1, 1, 2, 1 };
        public int[] ZyuminRank = { 1, 1, 2, 2, 1, 2, 3, 3 };
        public int[] ZyuminKeiyaku = { 100, 120, 150, 180, 80, 90, 110, 130 };
        /// <summary>
        /// Picks a row of SyogoName for each talent, so talent 2 reads row 2.
        /// </summary>
        public int[] ZyuminSyogoIndex = { 0, 1, 2, 0, 1, 2, 0, 1 };
        /// <summary>The eleven parameters of each talent.</summary>
        public int[][] ZyuminPara =
        {
            new int[] { 40, 50, 30, 20, 10, 10, 5, 5, 5, 10, 20 },
            new int[] { 30, 40, 20, 40, 20, 10, 5, 5, 5, 15, 25 },
            new int[] { 20, 30, 50, 10, 30, 30, 5, 5, 5, 40, 30 },
            new int[] { 50, 20, 20, 30, 10, 20, 5, 5, 5, 20, 35 },
            new int[] { 10, 20, 30, 10, 20, 40, 5, 5, 5, 50, 20 },
            new int[] { 20, 30, 20, 20, 40, 20, 5, 5, 5, 45, 30 },
            new int[] { 30, 10, 40, 30, 30, 30, 5, 5, 5, 35, 40 },
            new int[] { 10, 40, 10, 20, 20, 50, 5, 5, 5, 55, 25 },
        };

        // Titles: the paths a talent can master, six ranks each.
        public string[][] SyogoName =
        {
            new string[] { "見習い歌手", "新人歌手", "実力派歌手", "人気歌手", "スター歌手", "歌姫" },
            new string[] { "見習いﾀﾞﾝｻｰ", "新人ﾀﾞﾝｻｰ", "実力派ﾀﾞﾝｻｰ", "人気ﾀﾞﾝｻｰ", "ｽﾀｰﾀﾞﾝｻｰ", "ﾀﾞﾝｽの神" },
            new string[] { "見習い作家", "新人作家", "実力派作家", "人気作家", "ヒット作家", "作曲の巨匠" },
        };

        // Themes of a new record.
        public string[] ThemaName = { "恋", "友情", "夏", "旅" };
        public int[] ThemaCate = { 0, 0, 1, 1 };
        /// <summary>
        /// ThemaSyogoIndex picks a SyogoName row and ThemaSyogoLv a level in it, so theme 3 pairs
        /// row 2 with level 2.
        /// </summary>
        public int[] ThemaSyogoIndex = { 0, 0, 1, 2 };
        public int[] ThemaSyogoLv = { 0, 1, 0, 2 };

        // Jobs.
        public string[] EigyoName = { "ショップ挨拶", "ラジオ出演", "雑誌取材", "路上ライブ", "テレビ出演", "握手会", "CM撮影" };
        public int[] EigyoKiryoku = { 10, 15, 15, 20, 30, 20, 40 };
        public int[] EigyoHousyu = { 5, 10, 12, 3, 30, 15, 50 };
        public int[] EigyoHakkenCate = { 0, 1, 0, 1, 0, 1, 0 };
        public int[] EigyoTimeMax = { 60, 90, 90, 120, 120, 90, 150 };
        public int[] EigyoPointIndex = { 4, 5, 6 };
        /// <summary>Fan gains and caps of the eight fan groups.</summary>
        public int[][] EigyoFanPlus =
        {
            new int[] { 5, 5, 0, 0, 2, 2, 0, 0 },
            new int[] { 8, 0, 8, 0, 3, 0, 3, 0 },
            new int[] { 0, 8, 0, 8, 0, 3, 0, 3 },
            new int[] { 10, 10, 5, 5, 0, 0, 0, 0 },
            new int[] { 20, 20, 20, 20, 10, 10, 10, 10 },
            new int[] { 15, 15, 0, 0, 15, 15, 0, 0 },
            new int[] { 30, 30, 30, 30, 30, 30, 30, 30 },
        };
        /// <summary>
        /// Same shape as EigyoFanPlus, one row per job and one column per fan group: job 0 adds 5
        /// to groups 0 and 1 up to 50 and 2 to groups 4 and 5 up to 20. Every zero gain is paired
        /// with a zero cap.
        /// </summary>
        public int[][] EigyoFanMax =
        {
            new int[] { 50, 50, 0, 0, 20, 20, 0, 0 },
            new int[] { 80, 0, 80, 0, 30, 0, 30, 0 },
            new int[] { 0, 80, 0, 80, 0, 30, 0, 30 },
            new int[] { 100, 100, 50, 50, 0, 0, 0, 0 },
            new int[] { 300, 300, 300, 300, 200, 200, 200, 200 },
            new int[] { 200, 200, 0, 0, 200, 200, 0, 0 },
            new int[] { 500, 500, 500, 500, 500, 500, 500, 500 },
        };
        public string[] EigyoMemo = { "お店の方に|ご挨拶。", "ラジオ番組に|ゲスト出演。", "雑誌の取材を|受ける。", "駅前で歌う。", "歌番組に出演。/大きなチャンス。", "ファンと握手。", "CMの撮影。" };
        public string[] EigyoClient = { "町のCD店", "FMミュージック", "月刊オンガク", "駅前商店街", "テレビ歌番組", "ファンクラブ", "飲料メーカー" };
        public int[] EigyoInsideGraph = { 1, 2, 3, 4, 15, 5, 16 };
        public int[] EigyoIraiGraph = { 0, 1, 2, 3, 12, 13, 14 };
        // The conditions under which a job is offered (debug page 96).
        public int[] EigyoZKakuritu = { 2, 3, 3, 2, 5, 4, 6 };
        public int[] EigyoZBairitu = { 1, 1, 1, 1, 2, 2, 2 };
        public int[] EigyoZChart = { 0, 0, 50, 0, 10, 30, 5 };
        /// <summary>
        /// Maps each job to its own index, 0 to 6.
        /// </summary>
        public int[] EigyoZFanIndex = { 0, 1, 2, 3, 4, 5, 6 };
        public int[] EigyoZFanHuman = { 0, 10, 10, 0, 100, 50, 200 };
        public int[] EigyoZCDMax = { 0, 1, 1, 0, 3, 2, 5 };
        public int[] EigyoZSyozoku = { 0, 0, 1, 0, 2, 1, 3 };
        public int[] EigyoZSyogoMax = { 0, 0, 2, 0, 6, 3, 9 };
        /// <summary>
        /// Rows of SyogoName, paired with the levels in EigyoZSyogoLevel, so job 6 pairs row 0 with
        /// level 4.
        /// </summary>
        public int[] EigyoZSyogoIndex = { 0, 1, 2, 0, 1, 2, 0 };
        public int[] EigyoZSyogoLevel = { 0, 0, 1, 0, 3, 2, 4 };

        // Promotions, in 万.
        public string[] SendenName = { "チラシ配り", "ポスター", "ラジオCM", "雑誌広告", "テレビCM", "街頭ビジョン", "全国ツアー広告" };
        /// <summary>
        /// Costs grow steeply, from 5 for the first promotion to 25000 for the last.
        /// </summary>
        public int[] SendenHiyou = { 5, 10, 50, 80, 300, 1200, 25000 };

        // Items of the shop, in 万.
        public string[] ItemName = { "栄養ドリンク", "のど飴", "スタミナ弁当" };
        public int[] ItemHiyou = { 10, 5, 30 };
        public int[] ItemHeruka = { 1, 1, 1 };
        /// <summary>
        /// All three arrays follow ItemName order, and ItemHave in MyFormBase keeps one count per
        /// item.
        /// </summary>
        public int[] ItemPoint = { 1, 2, 6 };

        // Goods: the sales each level needs, and the cost of a level-up.
        public int[] nextExpTable_ = { 10, 20, 40, 80, 160, 320, 640, 1280, 2560, 5120 };
        /// <summary>
        /// nextExpTable_ doubles at each step, entry n being 10 × 2^n, so its last level needs
        /// 5120; this cost is one fixed amount for every level-up.
        /// </summary>
        public int goodsLvUpCost = 50;
    }
}
