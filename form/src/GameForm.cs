/*
 * Writes system save data to a stream as a fixed sequence of ints and strings: versions, counters,
 * two volume levels, two names, then per-index array values; a reader must consume them in this
 * exact order.
 */
using image;
using java.io;
using bririlin.unity.util;

namespace form {
    public partial class GameForm : MyFormBase {
        /// <exception cref="java.io.IOException"></exception>
        public static void Serialize_sys(OutputStream os) {
            StreamUtil.WriteInt(os, SaveVersion);

            StreamUtil.WriteInt(os, ResourceVersion);
            StreamUtil.WriteInt(os, KirokuLoad);
            StreamUtil.WriteInt(os, KidouKaisuu);
            StreamUtil.WriteInt(os, SoundVolume[0]);
            StreamUtil.WriteInt(os, SoundVolume[1]);

            StreamUtil.WriteString(os, KirokuName[0]);
            StreamUtil.WriteString(os, KirokuName[1]);

            // Each index writes a Suzi/Touroku pair, so KirokuSuzi must be at least as long as
            // KirokuTouroku.
            for (var c = 0; c < KirokuTouroku.Length; c++) {
                StreamUtil.WriteInt(os, KirokuSuzi[c]);
                StreamUtil.WriteInt(os, KirokuTouroku[c]);
            }

            // No array lengths are written, so the reader must already know them.
            for (var c = 0; c < KirokuSyogoEnabled.Length; c++) {
                StreamUtil.WriteInt(os, KirokuSyogoEnabled[c]);
            }

            for (var c = 0; c < KirokuThemaLevel.Length; c++) {
                StreamUtil.WriteInt(os, KirokuThemaLevel[c]);
            }
        }
    }
}
