using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MathTool.Tests
{
    /// <summary>
    /// Opens a screen as the program does: a fresh copy of dll/db.dll as the working folder and the
    /// functions registered by InitFunc (as FrmStart does). Needs an X display (xvfb-run).
    /// </summary>
    public abstract class ScreenTest<T> : IDisposable where T : MainClass, new()
    {
        readonly string cwd = Environment.CurrentDirectory;
        protected readonly string dir;
        protected T form;

        protected ScreenTest()
        {
            dir = Path.Combine(Path.GetTempPath(), typeof(T).Name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "dll"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dll", "db.dll"), Path.Combine(dir, "dll", "db.dll"));
            Environment.CurrentDirectory = dir;
            typeof(MainClass).GetField("pb", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new ProgressBar());
            form = new T();
            InitFunc();
        }

        public void Dispose()
        {
            form.Dispose();
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }

        protected void InitFunc()
        {
            typeof(MainClass).GetMethod("InitFunc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        protected F Field<F>(string name)
        {
            return Field<F>(form, name);
        }

        static F Field<F>(object obj, string name)
        {
            return (F)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        protected object Invoke(string name, params object[] args)
        {
            return typeof(T).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Runs the form's event handler name as a click does.
        /// </summary>
        protected void Handler(string name)
        {
            Invoke(name, form, EventArgs.Empty);
        }

        /// <summary>
        /// Adds a user function (type 1) or forecast model (type 2) through the settings screen's
        /// 添加 button, then re-registers the functions as FrmSet does.
        /// </summary>
        protected void AddFunc(string title, string name, string parm, string body, int type)
        {
            using (FrmSet set = new FrmSet())
            {
                foreach (var box in new[] { new[] { "textBoxFuncNewName", title }, new[] { "textBoxFuncNewLogo", name },
                    new[] { "textBoxFuncNewParm", parm }, new[] { "textBoxFuncNewBody", body } })
                    Field<TextBox>(set, box[0]).Text = box[1];
                Field<ComboBox>(set, "cmbtype").Text = Field<string[]>(set, "typ")[type];
                typeof(FrmSet).GetMethod("buttonFuncNew_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(set, new object[] { null, EventArgs.Empty });
            }
            InitFunc();
        }
    }
}
