using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DB;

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
            return (F)typeof(T).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected object Invoke(string name, params object[] args)
        {
            return typeof(T).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Adds a user function (type 1) or forecast model (type 2) with the statements FrmSet's
        /// 添加 runs, then re-registers the functions as FrmSet does.
        /// </summary>
        protected void AddFunc(string title, string name, string parm, string body, int type)
        {
            Db db = new Db();
            int fvalue = db.FuncId() + 1;
            db.Cmd("Insert into func(title,funcname,funcvalue,sort,exp,use,txt,type) values(@title,@funcname,@funcvalue,@sort,@exp,@use,@txt,@type)");
            db.Parm("title", 50, title);
            db.Parm("funcname", 50, name);
            db.Parm("funcvalue", fvalue);
            db.Parm("sort", name.Length);
            db.Parm("exp", 50, "");
            db.Parm("use", 250, "");
            db.Parm("txt", "");
            db.Parm("type", type);
            db.Execute();
            db.Cmd("Insert into CustomFunc(id,parm,expression,line) values(@id,@parm,@expression,@line)");
            db.Parm("id", fvalue);
            db.Parm("parm", 50, parm);
            db.Parm("expression", body);
            db.Parm("line", body.Split('\n').Length);
            db.Execute();
            InitFunc();
        }
    }
}
