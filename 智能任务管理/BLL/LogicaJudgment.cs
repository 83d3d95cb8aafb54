/*
 * Runs the scheduled tasks stored in the SQLite table renwu. Judgment is the entry point: each
 * call first refreshes the weekly 单双休 flag through Danshuangxiu, and only while the clock's second
 * is 3 does it trim memory and walk every row whose status is 执行中. For each such row,
 * ImplementDate filters by the 生效日期 day rule, Implement by time and count rule, and SameTime by
 * day or month interval. ImplementType then runs a cmd.exe command, starts a program, or shows a
 * Barrage text alarm. All steps share one db helper and the static fields on the DAL Operation
 * class.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FeaturesBLL.Public;
using 智能任务管理_阉割版_.DAL;
using Operation = 智能任务管理_阉割版_.DAL.Operation;

namespace 智能任务管理_阉割版_.BLL
{
    class LogicaJudgment
    {
        /// <summary>
        /// Win32 call used by ClearMemory to trim the working set of this process.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        /// <summary>
        /// Bound to Operation.path; every query in this class goes through this one helper.
        /// </summary>
        readonly SQLiteDBHelper db = new SQLiteDBHelper(Operation.path);

        public void Judgment()
        {
            Danshuangxiu();

            // Tasks are checked only while the second is 3. GetTime has minute precision, so one
            // pass in each minute is enough to hit a stored time. Several calls within that second
            // would each scan the table.
            if (DateTime.Now.Second != 3)
                return;

            ClearMemory();

            var dt = db.ExecuteDataTable("select * from renwu", null);

            // Rows with any other status are skipped. Every column is read as a string and passed
            // on unchanged.
            for (var i = 0; i < dt.Rows.Count; i++)
                if (dt.Rows[i]["任务状态"].ToString() == "执行中")
                {
                    var id = dt.Rows[i]["ID"].ToString();
                    var shijian = dt.Rows[i]["执行时间"].ToString();
                    var cishu = dt.Rows[i]["执行次数"].ToString();
                    var leixing = dt.Rows[i]["执行类型"].ToString();
                    var mingling = dt.Rows[i]["执行命令"].ToString();
                    var riqi = dt.Rows[i]["生效日期"].ToString();
                    ImplementDate(id, riqi, shijian, cishu, mingling, leixing);
                }
        }

        void Implement(string id, string shijian, string cishu, string mingling, string leixing)
        {
            // An "N分" count runs as soon as N equals Operation.minute, before and regardless of
            // the time check below. It then zeroes Operation.second.
            if (cishu.EndsWith("分"))
            {
                if (Convert.ToInt32(cishu.Replace("分", "")) == Operation.minute)
                {
                    ImplementType(id, mingling, leixing);
                    Operation.second = 0;
                }
            }

            // GetTime uses the current culture's short time format, so 执行时间 must be stored in that
            // same form to match.
            if (shijian != GetTime()) return;

            // An N分 count that gets past the time check lands in default and goes to SameTime,
            // which acts only on 天 and 月 suffixes.
            switch (cishu)
            {
                case "NULL":
                    break;
                case "单次":
                    ImplementType(id, mingling, leixing);
                    // After its one run the row is set to 停止任务, so Judgment skips it from then on.
                    db.ExecuteNonQuery("update renwu set 任务状态='停止任务' where ID= " + id, null);
                    break;
                case "循环":
                    ImplementType(id, mingling, leixing);
                    break;
                default:
                    SameTime(id, shijian, cishu, mingling, leixing);
                    break;
            }
        }

        /// <summary>
        /// Reads 生效日期 again from the database by ID rather than taking it from the caller. The part
        /// before the first '/' is reduced to yyMMdd by dropping dashes and the first two year
        /// digits. For N天 the result of FeaturesBLL's GetDate is compared with today, and for N月
        /// the result of GetplusMonth is compared with today. Only an exact match on today runs the
        /// task.
        /// </summary>
        void SameTime(string id, string shijian, string cishu, string mingling, string leixing)
        {
            var riqi = db.ExecuteScalar("select 生效日期 from renwu where ID=" + id, "生效日期").ToString();

            var dateParts = riqi.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);

            var f1 = new FeaturesBLL.Public.Operation();

            if (cishu.EndsWith("天"))
                if (f1.GetDate(dateParts[0].Replace("-", "").Substring(2), Convert.ToInt32(cishu.Replace("天", ""))) == GetToday())
                    ImplementType(id, mingling, leixing);

            if (cishu.EndsWith("月"))
                if (GetplusMonth(dateParts[0].Replace("-", "").Substring(2), Convert.ToInt32(cishu.Replace("月", ""))) == GetToday())
                    ImplementType(id, mingling, leixing);
        }

        /// <summary>
        /// Adds figure months to a yyMMdd date and returns yyMMdd, with the century fixed to 20.
        /// AddMonths clamps to the month's last day, so 170131 with 1 gives 170228.
        /// </summary>
        string GetplusMonth(string date, int figure)
        {
            var year = date.Substring(0, 2);
            var month = date.Substring(2, 2);
            var day = date.Substring(4, 2);
            var sdate = Convert.ToDateTime("20" + year + "-" + month + "-" + day + " 0:00:00");

            sdate = sdate.AddMonths(figure);

            return sdate.ToString("yyyyMMdd").Substring(2);
        }

        /// <summary>
        /// Any 执行类型 other than the three listed does nothing. A text alarm builds a new Barrage on
        /// each run, hands it the command text through GetValue, then shows it.
        /// </summary>
        void ImplementType(string id, string mingling, string leixing)
        {
            switch (leixing)
            {
                case "CMD命令":
                    CMD(mingling);
                    break;
                case "程序执行":
                    OpenPrograms(mingling);
                    break;
                case "文字闹钟":
                    var barrage = new Barrage();
                    barrage.GetValue(mingling);
                    barrage.Show();
                    break;
            }
        }

        /// <summary>
        /// Unlisted values are read as "date/time": "2017-07-30/9:05" gives "170730", and "9:05"
        /// replaces the stored time. Fewer than two parts throws. Such a task runs on that day
        /// only, but an N天 or N月 count goes on every day to SameTime, which picks its day.
        /// </summary>
        void ImplementDate(string id, string riqi, string shijian, string cishu, string mingling, string leixing)
        {
            switch (riqi)
            {
                case "工作日":
                    // 工作日 means Monday to Friday. The time is checked here before Implement, so
                    // under this rule an N分 count also needs the stored time to match.
                    if (GetWeek() != "星期日" && GetWeek() != "星期六")
                        if (shijian == GetTime())
                            Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "周末":
                    if (GetWeek() == "星期日" || GetWeek() == "星期六")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "单休":
                    if (GetWeek() == "星期日")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "轮休":
                    // 轮休 follows the flag that Danshuangxiu flips each week: in a 双 week only
                    // Sunday runs, otherwise both Saturday and Sunday do.
                    if (db.ExecuteScalar("select 单双休 from config where ID=1", "单双休").ToString() == "双")
                    {
                        if (GetWeek() == "星期日")
                            Implement(id, shijian, cishu, mingling, leixing);
                    }
                    else
                        if (GetWeek() == "星期日" || GetWeek() == "星期六")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "星期一":
                    if (GetWeek() == "星期一")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "星期二":
                    if (GetWeek() == "星期二")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "星期三":
                    if (GetWeek() == "星期三")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "星期四":
                    if (GetWeek() == "星期四")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "星期五":
                    if (GetWeek() == "星期五")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "星期六":
                    if (GetWeek() == "星期六")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "星期日":
                    if (GetWeek() == "星期日")
                        Implement(id, shijian, cishu, mingling, leixing);
                    break;
                case "每天":
                    Implement(id, shijian, cishu, mingling, leixing);
                    break;
                default:
                    var dateParts = riqi.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                    if (GetToday() == dateParts[0].Replace("-", "").Substring(2) || cishu.EndsWith("天") || cishu.EndsWith("月"))
                        Implement(id, dateParts[1], cishu, mingling, leixing);
                    break;
            }
        }

        /// <summary>
        /// Flips the config 单双休 flag once per week and mirrors it into Operation.Ds, which is true
        /// for 单. The week key is the yyMMdd of a Sunday. On a Wednesday, DayOfWeek 3 gives 3 - 1 +
        /// 7 = 9 days back, which is last week's Monday, and six days later is the Sunday just
        /// past. On a Sunday, 0 - 1 + 7 = 6 gives this week's Monday, and six days later is today.
        /// So the key changes each Sunday and holds through Saturday.
        /// </summary>
        void Danshuangxiu()
        {
            var now = DateTime.Now;
            var monday = now.AddDays(-((int)now.DayOfWeek - 1 + 7));
            var sunday = monday.AddDays(6);
            var week = sunday.ToString("yyyy-MM-dd").Replace("-", "").Substring(2);

            // A stored key equal to this week's means the flag was already flipped for this week,
            // so only Ds is refreshed.
            if (db.ExecuteScalar("SELECT 写入日期 from config where ID=1 ", "写入日期").ToString() == week)
            {
                Operation.Ds = db.ExecuteScalar("select 单双休 from config where ID=1", "单双休").ToString() == "单";
            }
            else
            {
                if (db.ExecuteScalar("select 单双休 from config where ID=1", "单双休").ToString() == "单")
                {
                    // There is no WHERE clause, so every config row is written; AddTable seeds
                    // just one.
                    db.ExecuteNonQuery($"update config set 写入日期='{week}', 单双休='双'", null);
                    Operation.Ds = false;
                }
                else
                {
                    db.ExecuteNonQuery($"update config set 写入日期='{week}', 单双休='单'", null);
                    Operation.Ds = true;
                }
            }
        }

        /// <summary>
        /// The array is indexed by DayOfWeek, where Sunday is 0, so it starts with 星期日. These names
        /// must match the 生效日期 values that ImplementDate compares against.
        /// </summary>
        string GetWeek()
        {
            string[] weekarr = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            return weekarr[(int)DateTime.Now.DayOfWeek];
        }

        string GetTime()
        {
            return DateTime.Now.ToShortTimeString();
        }

        string GetToday()
        {
            return DateTime.Now.ToString("yyyy-MM-dd").Replace("-", "").Substring(2);
        }

        public static void CMD(string cmd)
        {
            var p = new Process
            {
                StartInfo = { FileName = "cmd.exe", UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true }
            };
            p.Start();
            p.BeginErrorReadLine();
            // "&exit" ends cmd.exe after the command, so the read below can reach end of stream.
            // Stderr is drained in the background and stdout before WaitForExit, so a full pipe
            // cannot block the child. This blocks the caller until the command finishes.
            p.StandardInput.WriteLine(cmd + "&exit");
            // Setting AutoFlush to true flushes the buffered line, and that is what sends the
            // command to cmd.exe.
            p.StandardInput.AutoFlush = true;
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();
        }

        /// <summary>
        /// A failure to start throws to the caller. The result is always true, and ImplementType
        /// ignores it.
        /// </summary>
        bool OpenPrograms(string path)
        {
            Process.Start(path);
            return true;
        }

        /// <summary>
        /// Forces a full collection and runs pending finalizers. It then passes -1 for both sizes,
        /// which asks Windows to trim the process working set. Judgment calls it before each table
        /// scan.
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
        }
    }
}
