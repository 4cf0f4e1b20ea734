using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Sollemex.Tests
{
    /// <summary>
    /// Drives the libraries' modal dialogs as a user would: waits for the dialog to show, works
    /// its controls, then presses one of its buttons.
    /// </summary>
    static class Ui
    {
        static DateTime lastAnswer = DateTime.Now;

        static Ui()
        {
            // A dialog that no test answers would wait for ever: end the run when none has been
            // answered for a minute (a whole run takes well under that).
            System.Threading.Thread watchdog = new System.Threading.Thread(() =>
            {
                while (DateTime.Now - lastAnswer < TimeSpan.FromMinutes(1))
                    System.Threading.Thread.Sleep(1000);
                Console.Error.WriteLine("Test run stopped: a dialog was left open.");
                Environment.Exit(3);
            });
            watchdog.IsBackground = true;
            watchdog.Start();
        }

        /// <summary>
        /// When the next visible form of type T shows, runs act on it. act presses the button that
        /// closes the dialog.
        /// </summary>
        public static void OnNextDialog<T>(Action<T> act) where T : Form
        {
            OnNextDialog(act, form => true);
        }

        static void OnNextDialog<T>(Action<T> act, Func<T, bool> match) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 20;
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                lastAnswer = DateTime.Now;
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// When the next common dialog of type T (a file or colour dialog) shows, runs act on it.
        /// </summary>
        public static void OnNextCommonDialog<T>(Action<T> act) where T : CommonDialog
        {
            OnNextDialog<Form>(form => act((T)Get<CommonDialog>(form, "owner")), form => form.GetType().Name == "DialogForm");
        }

        /// <summary>
        /// Types a name into the next file dialog and presses its Open or Save button.
        /// </summary>
        public static void AnswerFileDialog(string fileName)
        {
            OnNextCommonDialog<FileDialog>(dlg =>
            {
                Get<ComboBox>(dlg, "fileNameComboBox").Text = fileName;
                Get<Button>(dlg, "openSaveButton").PerformClick();
            });
        }

        /// <summary>
        /// Presses the button of the next message box that gives the answer.
        /// </summary>
        public static void AnswerMessageBox(DialogResult answer)
        {
            OnNextDialog<Form>(box => box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer.ToString()).PerformClick(),
                box => box.GetType().Name == "MessageBoxForm");
        }

        /// <summary>
        /// Makes dir the folder that Mono's file dialog opens in when the caller gives it none (the
        /// folder it last showed). A test that answers a file dialog keeps it on a folder of its
        /// own with no images: Mono's dialog hangs when pressed while it makes thumbnails.
        /// </summary>
        public static void FileDialogLastFolder(string dir)
        {
            Type config = typeof(FileDialog).Assembly.GetType("System.Windows.Forms.MWFConfig");
            config.GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(null, new object[] { "FileDialog", "LastFolder", dir });
        }

        /// <summary>
        /// True when the middle of the control, where a user clicks, shows in the form's client area
        /// and no other control lies over it.
        /// </summary>
        public static bool Shows(Form form, Control control)
        {
            System.Drawing.Point middle = control.PointToScreen(new System.Drawing.Point(control.Width / 2, control.Height / 2));
            if (!form.ClientRectangle.Contains(form.PointToClient(middle)))
                return false;
            Control at = form;
            for (Control child = form; child != null; child = at.GetChildAtPoint(at.PointToClient(middle), GetChildAtPointSkip.Invisible))
                at = child;
            return at == control;
        }

        public static bool OKAndCancelShow(Form dialog)
        {
            return Shows(dialog, Get<Button>(dialog, "btOK")) && Shows(dialog, Get<Button>(dialog, "btCancel"));
        }

        public static void PressOK(Form dialog)
        {
            Get<Button>(dialog, "btOK").PerformClick();
        }

        public static void PressCancel(Form dialog)
        {
            Get<Button>(dialog, "btCancel").PerformClick();
        }

        /// <summary>
        /// A designer field of the control, such as a text box.
        /// </summary>
        public static T Get<T>(object owner, string field, Type declaringType = null)
        {
            for (Type t = declaringType ?? owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return (T)fi.GetValue(owner);
            }
            throw new ArgumentException(field);
        }

        /// <summary>
        /// Pumps messages until done is true or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int milliseconds)
        {
            DateTime giveUp = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < giveUp)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }
    }
}
