/*
 * Holds one game's listing data per language and store, with checks for whether it has been
 * released on Android or iOS.
 */
namespace bririlin.unity.system.appli
{
    public struct GameAppli
    {
        /// <summary>不変の言語ID</summary>
        public int Pid;

        /// <summary>ゲームの言語</summary>
        public string Language;

        /// <summary>ゲーム名</summary>
        public string Name;

        /// <summary>パッケージ名</summary>
        public string AndPkg;

        /// <summary>価額</summary>
        public int AndPrice;

        /// <summary>リリース日</summary>
        public int AndDate;

        /// <summary>パッケージ名</summary>
        public string IOSPkg;

        /// <summary>ID</summary>
        public string IOSId;

        /// <summary>価額</summary>
        public int IOSPrice;

        /// <summary>リリース日</summary>
        public int IOSDate;

        /// <summary>アンドロイドにリリースしていることを時</summary>
        public bool IsReleaseAndroid()
        {
            // Release is read from the date alone: only -1 means unreleased, so 0 or any other
            // value counts as released.
            return AndDate != -1;
        }

        /// <summary>アイオス上にリリースしていることを時</summary>
        public bool IsReleaseIOS()
        {
            // Same rule for iOS; the price, package and ID fields play no part.
            return IOSDate != -1;
        }
    }
}
