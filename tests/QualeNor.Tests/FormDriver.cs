using QualeNor;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QualeNor.Tests
{
    // Runs a test on a thread of its own with a MainForm shown, as the program runs it, in a fresh working directory
    // (where the INI file lives). Message boxes that the form opens are closed and their texts kept; folder dialogs
    // are answered OK, with the folder that the form proposes.
    class FormDriver
    {
        public MainForm Form { get; private set; }
        public List<string> Messages { get; } = new List<string>();
        public string Directory { get; private set; }

        /// <summary>
        /// Blocks until the test has run on the shared thread, then rethrows its failure here.
        /// </summary>
        public static void Run(Action<FormDriver> test, string ini = null)
        {
            FormDriver driver = new FormDriver();
            // Each test gets a new directory, so neither its INI file nor its saved files reach
            // other tests.
            driver.Directory = Path.Combine(Path.GetTempPath(), "QualeNorTest" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(driver.Directory);
            if (ini != null)
            {
                File.WriteAllText(Path.Combine(driver.Directory, "QualeNor.ini"), ini);
            }
            Exception failure = null;
            Action run = () =>
            {
                string old = Environment.CurrentDirectory;
                // The form finds the INI file relative to the working directory. The old directory
                // is restored in finally.
                Environment.CurrentDirectory = driver.Directory;
                try
                {
                    driver.Open();
                    test(driver);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                finally
                {
                    // Closing in finally keeps a failed test's form from staying open on the
                    // thread that later tests share.
                    driver.Close();
                    Environment.CurrentDirectory = old;
                }
            };
            m_tests.Add(run);
            // One token per run. Test parallelization is off, so the token always belongs to this
            // run.
            m_done.Take();
            if (failure != null)
            {
                // The original exception is kept as the inner one, with its stack.
                throw new Exception(failure.Message, failure);
            }
        }

        private System.Windows.Forms.Timer m_closer;

        // Windows Forms under Mono posts every callback to the thread that first used it: all tests share one thread
        private static readonly BlockingCollection<Action> m_tests = new BlockingCollection<Action>();
        private static readonly BlockingCollection<bool> m_done = new BlockingCollection<bool>();

        static FormDriver()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action run in m_tests.GetConsumingEnumerable())
                {
                    run();
                    m_done.Add(true);
                }
            });
            // Background, so the test process can exit while the thread waits for work.
            thread.IsBackground = true;
            // Windows Forms needs STA, and the apartment must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public void Open()
        {
            Form = new MainForm();
            Form.Show();
            m_closer = new System.Windows.Forms.Timer();
            // The timer still ticks while a modal dialog runs its own message loop, which is how
            // the dialog gets closed.
            m_closer.Interval = 50;
            m_closer.Tick += (s, e) =>
            {
                // Copied with ToList because closing forms changes OpenForms.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (dialog is MessageBoxForm)
                    {
                        Messages.Add(Field<Label>(dialog, "messageLabel").Text);
                        dialog.Close();
                    }
                    else
                    {
                        // Throws if a modal dialog other than a message box has no OK button.
                        dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    }
                }
            };
            m_closer.Start();
            // Lets the form finish showing before the test reads its controls.
            Application.DoEvents();
        }

        public void Close()
        {
            if (Form != null)
            {
                m_closer.Stop();
                Form.Close();
                Form.Dispose();
                Form = null;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // Controls are non-public fields. A wrong name makes GetField return null, and this
            // line then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public T Get<T>(string name)
        {
            return Field<T>(Form, name);
        }

        // a button can be pressed when its tab is the one shown
        public void Click(string name)
        {
            Button button = Get<Button>(name);
            Control page = button.Parent;
            // Throws when the button is not inside a TabPage.
            while (!(page is TabPage))
            {
                page = page.Parent;
            }
            Get<TabControl>("tabControl").SelectedTab = (TabPage)page;
            button.PerformClick();
        }

        public object Call(string method, params object[] args)
        {
            // Only non-public instance methods, such as event handlers.
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        // pumps the form's messages until the condition holds; false after the timeout
        public bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                // The sleep keeps the wait from spinning.
                Thread.Sleep(10);
            }
            return true;
        }

        public string Ini()
        {
            return File.ReadAllText(Path.Combine(Directory, "QualeNor.ini"));
        }
    }
}
