using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IBridge;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IBridge.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived STA thread, as Windows Forms wants, and answers the
    /// modal windows a job opens with a timer that ticks inside their message loop.
    /// </summary>
    public static class CUi
    {
        private static Thread s_oThread;
        private static readonly AutoResetEvent s_evWork = new AutoResetEvent(false);
        private static readonly AutoResetEvent s_evDone = new AutoResetEvent(false);
        private static Action s_oWork;
        private static Exception s_oError;
        private static bool s_bStuck;

        public static void Run(Action oWork)
        {
            Assert.False(s_bStuck, "an earlier test left the UI thread blocked");
            if (s_oThread == null)
            {
                s_oThread = new Thread(MLoop) { IsBackground = true };
                s_oThread.SetApartmentState(ApartmentState.STA);
                s_oThread.Start();
            }
            s_oWork = oWork;
            s_evWork.Set();
            s_bStuck = !s_evDone.WaitOne(TimeSpan.FromMinutes(2));
            Assert.False(s_bStuck, "UI work timed out");
            if (s_oError != null)
                throw new Exception("UI work failed", s_oError);
        }

        private static void MLoop()
        {
            while (true)
            {
                s_evWork.WaitOne();
                s_oError = null;
                string sUnanswered = null;
                var oSeen = new System.Collections.Generic.Dictionary<Form, DateTime>();
                // A modal window that no answer takes within three seconds is closed, so a failing
                // test never blocks the ones after it.
                var oWatchdog = new System.Windows.Forms.Timer { Interval = 500 };
                oWatchdog.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o.Visible && o.Modal).ToList())
                    {
                        if (!oSeen.ContainsKey(f))
                            oSeen[f] = DateTime.Now;
                        else if ((DateTime.Now - oSeen[f]).TotalSeconds > 3)
                        {
                            sUnanswered = sUnanswered ?? f.GetType().Name + " \"" + f.Text + "\"";
                            f.Close();
                        }
                    }
                };
                oWatchdog.Start();
                try { s_oWork(); }
                catch (Exception e) { s_oError = e; }
                oWatchdog.Dispose();
                if (sUnanswered != null && s_oError == null)
                    s_oError = new Exception("unanswered window " + sUnanswered);
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Dispose();
                s_evDone.Set();
            }
        }

        /// <summary> Lets the windows handle what is waiting </summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Answers the next modal windows in order: each answer gets the newest open window whose
        /// type name or caption holds its key and does what the user would. Unused answers fail.
        /// </summary>
        public static void Answer(Action oAction, params Tuple<string, Action<Form>>[] aoAnswers)
        {
            int iNext = 0;
            Exception oError = null;
            var oTimer = new System.Windows.Forms.Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                if (iNext >= aoAnswers.Length || oError != null)
                    return;
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o.Modal
                    && (o.GetType().Name.Contains(aoAnswers[iNext].Item1) || o.Text.Contains(aoAnswers[iNext].Item1)));
                if (f == null)
                    return;
                try { aoAnswers[iNext++].Item2(f); }
                catch (Exception ex)
                {
                    // A failed answer must not leave a modal window open, or the thread blocks.
                    oError = ex;
                    foreach (Form o in Application.OpenForms.Cast<Form>().Where(o => o.Modal).ToList())
                        o.Close();
                }
            };
            oTimer.Start();
            try { oAction(); }
            finally { oTimer.Stop(); oTimer.Dispose(); }
            if (oError != null)
                throw new Exception("Answer failed", oError);
            Assert.Equal(aoAnswers.Length, iNext);
        }

        public static Tuple<string, Action<Form>> On(string sKey, Action<Form> oAction)
        {
            return Tuple.Create(sKey, oAction);
        }

        /// <summary> Clicks the button of the window whose text is sText </summary>
        public static Action<Form> Click(string sText)
        {
            return f => MFindAll<Button>(f).First(b => b.Text.Replace("&", "") == sText).PerformClick();
        }

        /// <summary> Checks the message box's text and answers it with the button sButton </summary>
        public static Tuple<string, Action<Form>> Msg(string sExpected, string sButton)
        {
            return On("MessageBoxForm", f =>
            {
                Assert.Contains(sExpected, Field<string>(f, "msgbox_text"));
                Click(sButton)(f);
            });
        }

        /// <summary> Types sText into a name dialog (CInputWnd) and presses OK </summary>
        public static Tuple<string, Action<Form>> Input(string sText)
        {
            return On("CInputWnd", f =>
            {
                Find<TextBox>(f, "tbxText").Text = sText;
                Click("OK")(f);
            });
        }

        /// <summary> Types the path into a file dialog and presses its Save or Open button </summary>
        public static Tuple<string, Action<Form>> File(string sPath)
        {
            return On("DialogForm", f =>
            {
                object oDialog = Field<object>(f, "owner");
                Field<ComboBox>(oDialog, "fileNameComboBox").Text = sPath;
                Field<Button>(oDialog, "openSaveButton").PerformClick();
            });
        }

        public static T Find<T>(Control oParent, string sName) where T : Control
        {
            return (T)oParent.Controls.Find(sName, true).Single();
        }

        public static System.Collections.Generic.IEnumerable<T> MFindAll<T>(Control oParent) where T : Control
        {
            foreach (Control c in oParent.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T t in MFindAll<T>(c))
                    yield return t;
            }
        }

        /// <summary> A private field of the object, for what the user reaches only by a right click </summary>
        public static T Field<T>(object o, string sName)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo oField = t.GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance);
                if (oField != null)
                    return (T)oField.GetValue(o);
            }
        }
    }
}
