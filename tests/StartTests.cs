/*
 * Checks the start-up path and the system record: Program.Main driven by scripted console input,
 * the exact bytes GameForm.Serialize_sys writes, the store release checks of GameAppli, and how
 * the cursor forms step and wrap under pressed and held keys. Tests that swap Console streams, an
 * environment variable or MyFormBase statics put them back in finally blocks. The assembly
 * attribute in Game.cs turns off parallel tests, so these process-wide swaps never overlap.
 */
using System;
using System.IO;
using bririlin.unity.system.appli;
using bririlin.unity.util;
using form;
using java.io;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void PlayerRunsFramesAndQuitWritesTheSystemRecord()
        {
            // A Guid-named temp folder per run keeps this run's sys.dat apart from any other. The
            // environment variable sends the save there, and the test reads the record back from
            // it.
            string folder = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
            TextReader keyboard = Console.In;
            TextWriter screen = Console.Out;
            StringWriter printed = new StringWriter();
            try
            {
                // Three input lines are fed, and the assertion expects "frame 3" in the printed
                // output. The last line holds ok and cancel together.
                Console.SetIn(new StringReader("right\n\nok cancel\n"));
                Console.SetOut(printed);
                Program.Main();
            }
            finally
            {
                Console.SetIn(keyboard);
                Console.SetOut(screen);
                // Clearing the variable keeps later tests from saving into this temp folder.
                Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
            }
            Assert.Contains("frame 3", printed.ToString());
            byte[] record = File.ReadAllBytes(Path.Combine(folder, "sys.dat"));
            // The record opens with the big-endian int 1, the same first field as the layout
            // checked in the next test.
            Assert.Equal(new byte[] { 0, 0, 0, 1 }, record[..4]);
            // The expected size counts four bytes for each of twelve fixed fields, plus four for
            // each of the SyogoMax and ThemaMax entries.
            Assert.Equal(4 * 6 + 4 * 2 + 4 * 4 + 4 * MyFormBase.SyogoMax + 4 * MyFormBase.ThemaMax, record.Length);
        }

        [Fact]
        public void SystemRecordWritesItsFieldsInOrder()
        {
            // These are process-wide statics. They are saved here and restored in finally so other
            // tests see the same values.
            int[] volume = MyFormBase.SoundVolume;
            string[] name = MyFormBase.KirokuName;
            int[] suzi = MyFormBase.KirokuSuzi;
            int[] touroku = MyFormBase.KirokuTouroku;
            int[] syogo = MyFormBase.KirokuSyogoEnabled;
            int[] thema = MyFormBase.KirokuThemaLevel;
            int kidou = MyFormBase.KidouKaisuu;
            MemoryStream bytes = new MemoryStream();
            try
            {
                // 0x01020304 gives each byte a distinct value, so a swapped byte order would show
                // up.
                MyFormBase.KidouKaisuu = 0x01020304;
                MyFormBase.SoundVolume = new int[] { 7, -2 };
                MyFormBase.KirokuName = new string[] { "A", "曲" };
                MyFormBase.KirokuSuzi = new int[] { 300, 400, 999 };
                MyFormBase.KirokuTouroku = new int[] { 5, 6 };
                MyFormBase.KirokuSyogoEnabled = new int[] { 8 };
                MyFormBase.KirokuThemaLevel = new int[] { 9, 10 };
                GameForm.Serialize_sys(new OutputStream(bytes));
            }
            finally
            {
                MyFormBase.SoundVolume = volume;
                MyFormBase.KirokuName = name;
                MyFormBase.KirokuSuzi = suzi;
                MyFormBase.KirokuTouroku = touroku;
                MyFormBase.KirokuSyogoEnabled = syogo;
                MyFormBase.KirokuThemaLevel = thema;
                MyFormBase.KidouKaisuu = kidou;
            }
            MemoryStream expected = new MemoryStream();
            // The record starts with 1, 1, 0, KidouKaisuu and both volumes, each a big-endian int,
            // high byte first. For example, -2 becomes FF FF FF FE.
            foreach (int v in new int[] { 1, 1, 0, 0x01020304, 7, -2 })
            {
                expected.Write(new byte[] { (byte) (v >> 24), (byte) (v >> 16), (byte) (v >> 8), (byte) v });
            }
            // Each name is a four-byte length followed by its UTF-8 bytes: "A" takes one byte and
            // "曲" takes three.
            expected.Write(new byte[] { 0, 0, 0, 1, (byte) 'A', 0, 0, 0, 3, 0xe6, 0x9b, 0xb2 });
            // Suzi and touroku alternate by index over two pairs only, so the third KirokuSuzi
            // value 999 is never written. The syogo and thema values follow.
            foreach (int v in new int[] { 300, 5, 400, 6, 8, 9, 10 })
            {
                // The top two bytes are zero because every value here is below 65536.
                expected.Write(new byte[] { 0, 0, (byte) (v >> 8), (byte) v });
            }
            Assert.Equal(expected.ToArray(), bytes.ToArray());
        }

        [Fact]
        public void AppIsReleasedOnAStoreUnlessItsDateIsMinusOne()
        {
            // Only -1 means the app is not released on that store. Any other date counts as
            // released, including 0, as the second object shows.
            GameAppli appli = new GameAppli { AndDate = -1, IOSDate = 20240101 };
            Assert.False(appli.IsReleaseAndroid());
            Assert.True(appli.IsReleaseIOS());
            appli = new GameAppli { AndDate = 0, IOSDate = -1 };
            Assert.True(appli.IsReleaseAndroid());
            Assert.False(appli.IsReleaseIOS());
        }

        [Fact]
        public void CursorFormsMoveAndWrapOnHeldKeys()
        {
            Game game = new Game();
            // The forms are paired by index with list sizes: 37 has 5 rows, 0x2a has 2 and 0x30
            // has 3.
            int[] forms = { 37, 0x2a, 0x30 };
            int[] counts = { 5, 2, 3 };
            for (int f = 0; f < forms.Length; f++)
            {
                game.Form.ModeForm = forms[f];
                game.Form.ListMax = counts[f];
                game.Form.StatusX = 0;
                // Left from row 0 wraps to the last row, and Right from there wraps back to 0.
                game.Press(KeyCode.LeftArrow);
                Assert.Equal(counts[f] - 1, game.Form.StatusX);
                game.Press(KeyCode.RightArrow);
                Assert.Equal(0, game.Form.StatusX);
                // Held: a step on the first frame, none until the delay passes, then one at each beat.
                game.Hold(12, KeyCode.RightArrow);
                // 12 held frames give only the first-frame step: 1 % 5, 1 % 2 and 1 % 3 are all 1.
                Assert.Equal(1 % counts[f], game.Form.StatusX);
                game.Hold(17, KeyCode.RightArrow);
                // Hold lets go after each run, so the delay starts over. 17 frames give three
                // steps, for a total of 4: row 4 of 5, row 0 of 2, row 1 of 3.
                Assert.Equal(4 % counts[f], game.Form.StatusX);
            }
        }
    }
}
