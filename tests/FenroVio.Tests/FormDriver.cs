using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FTDI_Interface_Class;

namespace FenroVio.Tests
{
    /// <summary>
    /// Drives the real program for the tests: one main window for the whole run, on a UI thread of its
    /// own and connected to the stand-in board. Calls go to that thread; a click whose handler opens a
    /// modal dialog is sent without waiting, and the dialog is then answered from the test.
    /// </summary>
    static class FormDriver
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "FenroVio.Tests." + Guid.NewGuid().ToString("N"));
        static readonly string readingsFile = Path.Combine(Folder, "readings.txt");
        static readonly Lazy<Main> main = new Lazy<Main>(Start);

        /// <summary>The main window the tests share.</summary>
        public static Main Main => main.Value;

        /// <summary>The main window's title and current operation once it had connected.</summary>
        public static string TitleAtStart, OperationAtStart;

        /// <summary>
        /// Starts the program's main window and waits until it has connected to the programmer.
        /// </summary>
        static Main Start()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("FENROVIO_READINGS", readingsFile);
            // The program's settings start from their defaults, in a folder of the tests.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
            Main created = null;
            var shown = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // Under load, Mono's X11 driver now and then fails to open the display when the
                // program's first window starts it, and Windows Forms can't start in this process
                // after that. The driver is started here first, with a retry.
                MethodInfo x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")?.GetMethod("GetInstance");
                for (int attempt = 1; x11 != null; attempt++)
                {
                    try { x11.Invoke(null, null); break; }
                    catch (TargetInvocationException) when (attempt < 10) { Thread.Sleep(500); }
                }
                created = new Main();
                created.Shown += (sender, e) => shown.Set();
                Application.Run(created);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!shown.Wait(TimeSpan.FromSeconds(60))) throw new TimeoutException("The main window did not open");
            WaitFor(() => created.MassCalibratorStatus == FTDI_Interface.FTDI_Info.OK, created);
            // The poll that saw the connection goes on to read the start channel and select it.
            Thread.Sleep(1000);
            // The trace window is paused, as a user can: once shown, under Mono it takes about a
            // second to show each command's trace.
            created.Invoke((Action)(() => ((CheckBox)created.DebugTrace.Controls.Find("PauseButton", true).Single()).Checked = true));
            TitleAtStart = (string)created.Invoke((Func<string>)(() => created.Text));
            OperationAtStart = (string)created.Invoke((Func<string>)(() => created.Controls.Find("CurrentOpertion_TextBox", true).Single().Text));
            return created;
        }

        /// <summary>The stand-in board's next bridge, temperature and common-mode readings.</summary>
        public static void Readings(int bridge, int temperature, int cmv = 0)
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("FENROVIO_READINGS", readingsFile);
            // The program's settings start from their defaults, in a folder of the tests.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
            File.WriteAllText(readingsFile, $"bridge = {bridge}\ntemperature = {temperature}\ncmv = {cmv}\n");
        }

        public static void Ui(Action action) => Main.Invoke(action);

        public static T Ui<T>(Func<T> function) => (T)Main.Invoke(function);

        /// <summary>Shows a screen as the menu does and gives it.</summary>
        public static Form Show(string name)
        {
            return Ui(() =>
            {
                Main.ShowForm(name);
                return Main.ActiveForms.Find(f => f.Name == name);
            });
        }

        /// <summary>The control of that name anywhere below the parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return Ui(() => (T)parent.Controls.Find(name, true).Single());
        }

        /// <summary>Clicks without waiting for the handler, which may open a modal dialog or run on.</summary>
        public static void Click(Control button)
        {
            Main.BeginInvoke((Action)(() => ((Button)button).PerformClick()));
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        public static void WaitFor(Func<bool> condition, Control on = null, int milliseconds = 20000)
        {
            on = on ?? Main;
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!(bool)on.Invoke(condition))
            {
                if (DateTime.Now > end) throw new TimeoutException("The program did not get there in time");
                Thread.Sleep(20);
            }
        }

        static Form WaitForDialog(string type)
        {
            Form dialog = null;
            WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name == type)) != null);
            return dialog;
        }

        /// <summary>Answers the file dialog that opens next with the path, as a user typing it and pressing Save or Open.</summary>
        public static void AnswerFileDialog(string path)
        {
            Form dialog = WaitForDialog("DialogForm");
            Ui(() =>
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        /// <summary>Closes the message box that opens next with its first button and gives its text.</summary>
        public static string AnswerMessageBox()
        {
            Form box = WaitForDialog("MessageBoxForm");
            return Ui(() =>
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().First().PerformClick();
                return text;
            });
        }
    }
}
