/*
 * Test helpers: runs the program's own Main on a UI thread of its own with the given arguments,
 * reaches the screen it opens and its controls, and starts the web stand-in of stubs/ as the
 * system's proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WebStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SocialAutoBot.Tests
{
    public sealed class Screen : IDisposable
    {
        public readonly Form Form;
        private readonly Thread uiThread;

        public Screen(params string[] args)
        {
            uiThread = new Thread(() => typeof(frmProxy).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            Assert.True(WaitFor(() => Application.OpenForms.Count > 0 && Application.OpenForms[0].IsHandleCreated, 30));
            Form = Application.OpenForms[0];
        }

        public T Get<T>(string name)
        {
            return (T)Form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Do(Action action)
        {
            Form.Invoke(action);
        }

        public void Click(string buttonName)
        {
            Do(() => Get<Button>(buttonName).PerformClick());
        }

        public List<string> Log(string listBoxName)
        {
            List<string> lines = null;
            Do(() => lines = Get<ListBox>(listBoxName).Items.Cast<object>().Select(item => item.ToString()).ToList());
            return lines;
        }

        /// <summary>
        /// Every control on the form, nested ones included.
        /// </summary>
        public static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(Controls(control)));
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(100);
            }
            return true;
        }

        public void Dispose()
        {
            Do(() => Form.Close());
            uiThread.Join(10000);
        }

        /// <summary>
        /// Starts the stand-in on a free port with the given data lines and makes it the proxy of
        /// every request that names none.
        /// </summary>
        public static StandInServer StartWeb(params string[] dataLines)
        {
            string dataFile = Path.GetTempFileName();
            File.WriteAllLines(dataFile, dataLines);
            StandInServer server = new StandInServer(dataFile, 0);
            server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
            return server;
        }
    }
}
