/*
 * A Unity component that builds a SubForm with its view, data and images, then drives it every
 * frame. Update refreshes keys, advances two counters and runs either the talk or the form. OnGUI
 * draws the form with the talk on top, and quitting writes the system record.
 */
using System.IO;
using bririlin.unity.resource;
using bririlin.unity.surface;
using bririlin.unity.ui;
using image;
using java.io;
using UnityEngine;

namespace form
{
    /// <summary>The game's start component: Unity creates it and calls it every frame.</summary>
    public class GameMain : MonoBehaviour
    {
        public SubForm form;
        private Graphics g;

        public void Start()
        {
            form = new SubForm();
            form.canvas_ = new GameView();
            form.apdat_ = new AppData();
            form.imgMain = new Image("main");
            form.imgNum = new Image("num");
            form.imgInterface = new Image("interface");
            form.imgIrai = new Image("irai");
            form.imgYorokobi = new Image("yorokobi");
            // EventGChange(0, 0) runs only after the view, data and images are all set.
            form.EventGChange(0, 0);
            g = new Graphics();
        }

        /// <summary>This frame's keys go to the open talk, else to the form.</summary>
        public void Update()
        {
            // Keys are refreshed before the counters and the branch, so this frame's logic reads
            // this frame's input.
            form.canvas_.UpdateKey();
            form.KeyAnimeT++;
            form.FormTime++;
            if (form.KaiwaOn == 1)
            {
                form.UpdateKaiwa();
            }
            else
            {
                form.Update4();
            }
        }

        public void OnGUI()
        {
            // Unity may call OnGUI several times a frame, so touch state is cleared at the start
            // of every pass, before drawing.
            GameView.ClearTouch();
            form.Draw(g);
            if (form.KaiwaOn == 1)
            {
                form.DrawKaiwa(g);
            }
        }

        /// <summary>Writes the system record.</summary>
        public void OnApplicationQuit()
        {
            // File.Create replaces any earlier sys.dat, and the using block closes the stream even
            // if serializing throws.
            using (FileStream file = File.Create(Application.persistentDataPath + "/sys.dat"))
            {
                GameForm.Serialize_sys(new OutputStream(file));
            }
        }
    }
}
