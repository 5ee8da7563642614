using System.Globalization;
using bririlin.unity.surface;
using image;
using UnityEngine;

namespace form
{
    /// <summary>The helpers that the forms call.</summary>
    public partial class MyFormBase
    {
        /// <summary>Uniform in 0..n-1.</summary>
        public int Rndm(int n)
        {
            return random_.Next(n);
        }

        public void LogD(string s)
        {
            Debug.Log(s);
        }

        /// <summary>Keeps form m's cursor and list, for LoadForm to give back.</summary>
        public void SaveForm(int m)
        {
            formSave_[m] = new int[] { StatusX, StatusY, FormX, FormY, scrollValue_, ListMax };
            formSaveList_[m] = (byte[]) List.Clone();
        }

        public void LoadForm(int m)
        {
            if (formSave_[m] == null)
            {
                return;
            }
            StatusX = (sbyte) formSave_[m][0];
            StatusY = (sbyte) formSave_[m][1];
            FormX = formSave_[m][2];
            FormY = formSave_[m][3];
            scrollValue_ = formSave_[m][4];
            ListMax = formSave_[m][5];
            formSaveList_[m].CopyTo(List, 0);
        }

        /// <summary>Form m starts afresh.</summary>
        public void GotoForm(int m)
        {
            ModeForm = m;
            StatusX = 0;
            StatusY = 0;
            FormX = 0;
            FormY = 0;
            FormTime = 0;
            FormPageNow = 0;
            FormUnload = 0;
        }

        /// <summary>How many of count entries stand on page, perPage a page.</summary>
        public int StatusMax(int count, int perPage, int page)
        {
            int n = count - perPage * page;
            if (n > perPage)
            {
                n = perPage;
            }
            return (n < 0) ? 0 : n;
        }

        /// <summary>A talk of 14 characters a line, 4 lines a page, with no speaker.</summary>
        public void AddKaiwa(string msg, int next)
        {
            AddKaiwa(msg, next, 1, 14, 4);
        }

        public void AddKaiwa(Graphics g, string msg, int next, int show, int width, int lines)
        {
            AddKaiwa(msg, next, show, width, lines);
        }

        /// <summary>
        /// Lays msg out into KaiwaLine: '/' starts a page, '|' a line, and a line longer than width
        /// characters wraps; each page has lines lines. show 1 also opens the talk window, which goes
        /// to form next when it closes.
        /// </summary>
        public void AddKaiwa(string msg, int next, int show, int width, int lines, string name = "", int graph = -1)
        {
            string line = "";
            KaiwaMax = 0;
            for (int i = 0; i <= msg.Length; i++)
            {
                char c = (i < msg.Length) ? msg[i] : '/';
                if (c == '/' || c == '|' || line.Length == width)
                {
                    KaiwaLine[KaiwaMax++] = line;
                    line = "";
                }
                if (c == '/')
                {
                    while (KaiwaMax % lines != 0)
                    {
                        KaiwaLine[KaiwaMax++] = "";
                    }
                }
                else if (c != '|')
                {
                    line += c;
                }
            }
            for (int i = KaiwaMax; i < KaiwaLine.Length; i++)
            {
                KaiwaLine[i] = "";
            }
            if (show == 1)
            {
                KaiwaOn = 1;
                KaiwaPage = 0;
                KaiwaPageLine = lines;
                KaiwaNextForm = next;
                KaiwaName = name;
                KaiwaGraph = graph;
            }
        }

        /// <summary>The open talk takes the keys: ok turns the page, and after the last one closes it.</summary>
        public void UpdateKaiwa()
        {
            if (canvas_.CheckKeyPulse(0x100000))
            {
                KaiwaPage++;
                if (KaiwaPage * KaiwaPageLine >= KaiwaMax)
                {
                    KaiwaOn = 0;
                    KaiwaPage = 0;
                    ModeForm = KaiwaNextForm;
                }
            }
        }

        /// <summary>The talk window over the form: the speaker, the page's lines and the blinking close mark.</summary>
        public void DrawKaiwa(Graphics g)
        {
            int h = 16 * KaiwaPageLine + 8;
            int y = 232 - h;
            if (KaiwaGraph >= 0)
            {
                DrawHuman(g, 200, y - 32, KaiwaGraph, 3);
            }
            if (KaiwaName != "")
            {
                g.SetColor(60, 100, 200);
                g.FillRect(8, y - 16, g.GetFont(null).StringWidth(KaiwaName) + 12, 16);
                g.SetColor(255, 255, 255);
                g.DrawString(KaiwaName, 14, y - 14);
            }
            g.SetColor(60, 100, 200);
            g.FillRect(8, y, 224, h);
            g.SetColor(255, 255, 255);
            g.FillRect(10, y + 2, 220, h - 4);
            g.SetColor(30, 30, 30);
            for (int a = 0; a < KaiwaPageLine; a++)
            {
                g.DrawString(KaiwaLine[KaiwaPage * KaiwaPageLine + a], 16, y + 4 + 16 * a);
            }
            if (KeyAnimeT / 6 % 2 == 0)
            {
                g.DrawImage(imgMain, 220, y + h - 7, 60, 0, 6, 3);
            }
        }

        /// <summary>
        /// Raises the fans of human h's talent. The values come in fours: the gains of fan groups 2i
        /// and 2i+1, then their caps; a group grows by its gain but not past its cap.
        /// </summary>
        public void CallNinkiUp(int h, params int[] v)
        {
            int z = HumanZyumin[h];
            for (int k = 0; k < 8; k++)
            {
                int gain = v[4 * (k / 2) + k % 2];
                int cap = v[4 * (k / 2) + 2 + k % 2];
                int n = ZyuminNinki[z][k % 4][k / 4] + gain;
                if (n > cap)
                {
                    n = cap;
                }
                if (n > ZyuminNinki[z][k % 4][k / 4])
                {
                    ZyuminNinki[z][k % 4][k / 4] = (short) n;
                }
            }
        }

        /// <summary>Puts talent z under contract in the first free human slot and returns it.</summary>
        public int AddHuman(int z, int record)
        {
            int h = 0;
            while (HumanZyumin[h] != -1)
            {
                h++;
            }
            HumanZyumin[h] = (short) z;
            ZyuminHuman[z] = (short) h;
            ZyuminEnabled[z] = 3;
            HumanRecord[h] = record;
            HumanKiryokuMax[h] = 100;
            HumanKiryokuNow[h] = HumanKiryokuMax[h];
            HumanFire[h] = 0;
            HumanCDDay[h] = new int[32];
            HumanHanbai[h] = -1;
            HumanObjec[h] = HumanSceneMax++;
            HumanSceneGraph[HumanObjec[h]] = ZyuminGraph[z];
            HumanSceneAnime[HumanObjec[h]] = 3;
            HumanSceneX[HumanObjec[h]] = (60 + 20 * h) * 10;
            HumanSceneY[HumanObjec[h]] = 1300;
            return h;
        }

        /// <summary>A speech bubble over scene figure figure.</summary>
        public void CallFuki(int mode, int index, int time, int y, int figure)
        {
            HumanSceneFukiMode[figure] = mode;
            HumanSceneFukiIndex[figure] = index;
            HumanSceneFukiTime[figure] = time;
            HumanSceneFukiY[figure] = y;
        }

        /// <summary>Adds amount, negative for a cost, to the funds.</summary>
        public void Calcu(int amount, int account)
        {
            Shikin += amount;
        }

        public int CallItemHiyou(int i)
        {
            return ItemHiyou[i];
        }

        /// <summary>Opens the level-up form 55 for ZyuminIndex with the points that one level-up gives.</summary>
        public void lvupSet()
        {
            for (int a = 0; a < BandUpParaNow.Length; a++)
            {
                BandUpParaNow[a] = 0;
            }
            BandUpParaMax = 5;
            StatusY = 0;
            FormTime = 0;
            ModeForm = 55;
        }

        /// <summary>The slot of talent z in the unit of HumanIndex, else -1.</summary>
        public int UnitCheck(int z)
        {
            for (int b = 0; b < UnitZyumin[HumanIndex].Length; b++)
            {
                if (UnitZyumin[HumanIndex][b] == z)
                {
                    return b;
                }
            }
            return -1;
        }

        /// <summary>The human whose unit holds talent z, else -1.</summary>
        public int UnitCheck_(int z)
        {
            for (int h = 0; h < HumanMax; h++)
            {
                for (int b = 0; b < UnitZyumin[h].Length; b++)
                {
                    if (UnitZyumin[h][b] == z)
                    {
                        return h;
                    }
                }
            }
            return -1;
        }

        public int CallZyuminParaNow(int z, int p)
        {
            return ZyuminPara[z][p];
        }

        public int CallGraphSeibetu(int graph)
        {
            return GraphSeibetu[graph];
        }

        /// <summary>Digits grouped by three: "12,345".</summary>
        public string Unit(long n)
        {
            return n.ToString("#,0", CultureInfo.InvariantCulture);
        }

        public string YEN(string unit, long n)
        {
            return Unit(n) + unit;
        }

        public void SoundPlay(int channel, int id)
        {
            AudioSource.PlayClipAtPoint(Resources.Load<AudioClip>("sound" + id), Vector3.zero, SoundVolume[channel] / 10f);
        }

        /// <summary>imgEvent becomes event picture kind/index.</summary>
        public void EventGChange(int kind, int index)
        {
            string name = "event" + kind + "_" + index;
            if (imgEvent == null || imgEvent.Texture.name != name)
            {
                imgEvent = new Image(name);
            }
        }

        /// <summary>A w x h window centred below the screen's top 20 px (kept on the screen), its title at the top.</summary>
        public void DrawWindow(Graphics g, int w, int h, int style, string title)
        {
            int x = (240 - w) / 2;
            int y = System.Math.Min(20 + (220 - h) / 2, 240 - h);
            if (style == 0)
            {
                g.SetColor(70, 84, 79);
            }
            else
            {
                g.SetColor(60, 100, 200);
            }
            g.FillRect(x, y, w, h);
            g.SetColor(255, 255, 255);
            g.FillRect(x + 2, y + 18, w - 4, h - 20);
            g.DrawString(title, 120, y + 3, 2);
        }

        /// <summary>The inner panel between two corners.</summary>
        public void DrawBox(Graphics g, int x1, int y1, int x2, int y2)
        {
            g.SetColor(200, 210, 230);
            g.FillRect(x1, y1, x2 - x1, y2 - y1);
            g.SetColor(250, 250, 255);
            g.FillRect(x1 + 1, y1 + 1, x2 - x1 - 2, y2 - y1 - 2);
        }

        /// <summary>
        /// value in imgNum's 10x11 digits, at least set of them, ending at x; mode 2 puts a '+'
        /// before it, colour 2 takes the emphasised row.
        /// </summary>
        public void DrawYen(Graphics g, int x, int y, int value, int mode, int set, int colour = 0)
        {
            string s = value.ToString(CultureInfo.InvariantCulture).PadLeft(set, '0');
            if (mode == 2)
            {
                s = "+" + s;
            }
            for (int i = 0; i < s.Length; i++)
            {
                int d = (s[i] == '+') ? 10 : s[i] - '0';
                g.DrawImage(imgNum, x - 10 * (s.Length - i), y, 10 * d, (colour == 2) ? 11 : 0, 10, 11);
            }
        }

        /// <summary>Figure graph in pose anime (16x32 cells), the row of its smile, its mask over it, raised by jump; fire adds an aura behind.</summary>
        public void DrawHuman(Graphics g, int x, int y, int graph, int anime, int fire = 0, int smile = 0, int mask = 0, int jump = 0)
        {
            if (imgHuman[graph] == null)
            {
                imgHuman[graph] = new Image("human" + graph);
            }
            if (fire > 0)
            {
                g.DrawImage(imgInterface, x - 4, y - jump - 4, 24 * (fire - 1), 208, 24, 40);
            }
            g.DrawImage(imgHuman[graph], x, y - jump, 16 * (anime % 16), 32 * (anime / 16) + 64 * smile, 16, 32);
            if (mask > 0)
            {
                g.DrawImage(imgHuman[graph], x, y - jump, 16 * (mask - 1), 224, 16, 32);
            }
        }

        /// <summary>Bubble icon index centred on x, its top at y.</summary>
        public void DrawFuki2(Graphics g, int x, int y, int index)
        {
            g.DrawImage(imgInterface, x - 12, y, 24 * (index % 10), 24 * (index / 10), 24, 24);
        }

        /// <summary>A bar whose thumb shows which shown of total rows, from first, are visible.</summary>
        public void DrawScrollBarY(Graphics g, int x, int y, int h, int shown, int first, int total)
        {
            int th = h;
            int ty = y;
            if (total > shown)
            {
                th = h * shown / total;
                ty = y + (h - th) * ((first < total - shown) ? first : total - shown) / (total - shown);
            }
            g.SetColor(200, 210, 230);
            g.FillRect(x, y, 4, h);
            g.SetColor(60, 100, 200);
            g.FillRect(x, ty, 4, th);
        }

        /// <summary>A bar filled value/max.</summary>
        public void DrawProcess(Graphics g, int x, int y, int w, int value, int max, int style)
        {
            g.SetColor(70, 84, 79);
            g.FillRect(x, y, w, 8);
            if (style == 1)
            {
                g.SetColor(255, 179, 207);
            }
            else
            {
                g.SetColor(159, 189, 255);
            }
            g.FillRect(x + 1, y + 1, (w - 2) * value / max, 6);
        }
    }
}
