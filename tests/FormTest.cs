/*
 * Drives a live FrmMain from NUnit: SetUp builds it with a fresh temp folder and both device
 * connections saved as off, and TearDown releases its ports, the script processes and the folder.
 * Run clicks a menu item while a WinForms timer, which also ticks inside modal dialog loops,
 * offers the newest open form to a queue of steps built by Message, Dialog, Choose and the helpers
 * on top of them. Private fields of forms and dialogs are read by reflection through Get.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using SKScaner;

namespace Kasbi_03_Property.Tests
{
    /// <summary>
    /// FrmMain as Program creates it; modal dialogs are answered by a timer in their own loop.
    /// </summary>
    public class FormTest
    {
        protected static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
        protected FrmMain _main;
        protected List<string> _messages;
        protected string _tmp;
        private List<Process> _stubs;

        [SetUp]
        public void StartMain()
        {
            _tmp = Path.Combine(Path.GetTempPath(), "kasbi_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_tmp);
            _messages = new List<string>();
            _stubs = new List<Process>();
            // Saved as false so the new form does not reconnect a device left saved by an earlier
            // test.
            SaveSetting("KKMIsConnect", false);
            SaveSetting("ScanerIsConnect", false);
            _main = new FrmMain();
            _main.Show();
            Application.DoEvents();
        }

        [TearDown]
        public void StopMain()
        {
            if (!_main.IsDisposed)
            {
                // The port and the scanner's reader thread are released before Dispose so neither
                // outlives the test.
                Get<PortManager>(_main, "_portManager").ClosePort();
                Scaner scaner = Get<Scaner>(_main, "_scaner");
                if (scaner != null) scaner.StopScan();
                _main.Dispose();
            }
            foreach (Process p in _stubs)
                if (!p.HasExited) p.Kill();
            Directory.Delete(_tmp, true);
        }

        protected static void SaveSetting(string name, object value)
        {
            Type type = typeof(FrmMain).Assembly.GetType("Kasbi_03_Property.Properties.Settings");
            ApplicationSettingsBase settings = (ApplicationSettingsBase)Activator.CreateInstance(type, true);
            settings[name] = value;
            settings.Save();
        }

        protected static T Get<T>(object o, string name)
        {
            // GetField does not return private fields declared on a base type, so each type up the
            // chain is searched; a name found nowhere throws MissingFieldException.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        protected DataTable Table
        {
            get { return Get<DataTable>(_main, "_dt_GoodTable"); }
        }

        protected string Label(string name)
        {
            return Get<ToolStripItem>(_main, name).Text;
        }

        /// <summary>
        /// Clicks a menu item; each step is offered the newest open form until it returns true.
        /// A form that no step takes is closed and counted in the messages.
        /// </summary>
        protected void Run(string item, params Func<Form, bool>[] steps)
        {
            Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(steps);
            DateTime end = DateTime.Now.AddSeconds(30);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // The newest visible form other than the main one; with none open the tick does
                // nothing.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != _main && f.Visible);
                if (top == null) return;
                // A form no step expects, or any form after 30 s, is cancelled and recorded with
                // its title, so the test fails on its asserts instead of hanging in a modal loop.
                if (queue.Count == 0 || DateTime.Now > end)
                {
                    _messages.Add("unexpected " + top.Text);
                    top.DialogResult = DialogResult.Cancel;
                    top.Close();
                }
                else if (queue.Peek()(top)) queue.Dequeue();
            };
            timer.Start();
            // PerformClick returns only after the handler and every modal dialog it opened have
            // closed, so the queue check below sees all steps done.
            try { Get<ToolStripItem>(_main, item).PerformClick(); }
            finally { timer.Dispose(); }
            Assert.AreEqual(0, queue.Count, "steps left; messages: " + string.Join(" | ", _messages));
        }

        /// <summary>A message box: its text is kept, and it is answered.</summary>
        protected Func<Form, bool> Message(DialogResult answer)
        {
            return f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return false;
                _messages.Add(Get<string>(f, "msgbox_text"));
                // Setting DialogResult ends the box's modal loop with that answer.
                f.DialogResult = answer;
                return true;
            };
        }

        /// <summary>A dialog of type T: the action runs in the dialog's own loop.</summary>
        protected static Func<Form, bool> Dialog<T>(Action<T> action) where T : Form
        {
            return f =>
            {
                T dialog = f as T;
                if (dialog == null) return false;
                // Posted so the action runs after this tick returns, inside the dialog's own loop;
                // the action may open further dialogs that later steps answer.
                f.BeginInvoke(new MethodInvoker(() => action(dialog)));
                return true;
            };
        }

        /// <summary>A file or folder dialog, answered with a path.</summary>
        protected static Func<Form, bool> Choose(string path, Action<CommonDialog> check = null)
        {
            return f =>
            {
                // File and folder dialogs show as forms whose private owner field holds the
                // CommonDialog; a form without it is left for the next step.
                FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                if (owner == null) return false;
                CommonDialog dialog = (CommonDialog)owner.GetValue(f);
                if (check != null) check(dialog);
                FolderBrowserDialog folder = dialog as FolderBrowserDialog;
                if (folder != null)
                {
                    folder.SelectedPath = path;
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                // A file dialog is answered by typing the path and clicking its open or save
                // button, posted to run after the tick.
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                f.BeginInvoke(new MethodInvoker(Get<Button>(dialog, "openSaveButton").PerformClick));
                return true;
            };
        }

        protected static Func<Form, bool> Good(string code, string name, int dept, double price)
        {
            return Dialog<Frm_GoogManager>(g =>
            {
                g.tb_Code.Text = code;
                g.tb_Name.Text = name;
                g.nud_Dept.Value = dept;
                g.tb_Price.Text = price.ToString();
                // Apply leaves the dialog open, so several goods go in one run and AddGoods closes
                // it at the end.
                g.btn_Apply.PerformClick();
            });
        }

        protected static Func<Form, bool> CloseDialog<T>() where T : Form
        {
            return Dialog<T>(f => f.Close());
        }

        protected static void Click(Form f, string button)
        {
            Get<Button>(f, button).PerformClick();
        }

        /// <summary>Starts a stand-in from stubs/ on a pty linked at a path in the test folder.</summary>
        protected string StartStub(string script, out Process process, params string[] args)
        {
            string link = Path.Combine(_tmp, script + ".tty");
            ProcessStartInfo info = new ProcessStartInfo("python3",
                "\"" + Path.Combine(Root, "stubs", script + ".py") + "\" \"" + link + "\" " + string.Join(" ", args));
            info.UseShellExecute = false;
            // Standard input is kept so a test can feed the script, as GoodsTest does with a
            // scanned code.
            info.RedirectStandardInput = true;
            process = Process.Start(info);
            _stubs.Add(process);
            // Waits up to 100 × 50 ms = 5 s for the script to create the link.
            for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
            Assert.IsTrue(File.Exists(link), script + " did not start");
            return link;
        }

        protected void ConnectKkm(string port, params Func<Form, bool>[] answers)
        {
            List<Func<Form, bool>> steps = new List<Func<Form, bool>>();
            steps.Add(Dialog<Frm_Settingth>(f => { Get<ComboBox>(f, "cb_Port").Text = port; Click(f, "btn_Connect"); }));
            steps.AddRange(answers);
            steps.Add(CloseDialog<Frm_Settingth>());
            Run("tsmi_ConnectKKM", steps.ToArray());
        }

        protected void AddGoods(params Func<Form, bool>[] goods)
        {
            Run("tsmi_AddGood", goods.Concat(new[] { CloseDialog<Frm_GoogManager>() }).ToArray());
        }

        protected string[] Rows()
        {
            // ItemArray order is number, code, name, department, price, sold, so a new row reads
            // "1;4600000000017;Хлеб;1;10.5;0" with the culture's decimal separator.
            return Table.Rows.Cast<DataRow>().Select(r => string.Join(";", r.ItemArray)).ToArray();
        }
    }
}
