using System;
using System.Windows.Forms;

namespace 智能任务管理_阉割版_
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool 是否重复运行;
            // The named mutex is the single-instance guard: a second copy sees the flag false and
            // only shows the notice. The check works while this process still has the mutex open,
            // even though ownership is released at once, so GC.KeepAlive keeps it from being
            // collected, and its handle closed, until the form is closed.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, "zhinengrenwuguanli", out 是否重复运行);
            if (是否重复运行)
            {
                mutex.ReleaseMutex();
                //正常的程式执行
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new 智能任务管理());
                GC.KeepAlive(mutex);
            }
            else { MessageBox.Show("智能任务管理已经打开，请勿重复打开！", "温馨提示"); }
        }
    }
}
