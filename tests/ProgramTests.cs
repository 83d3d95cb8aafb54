/*
 * Drives the program end to end against a fresh SQLite file for each test. The constructor resets
 * the static state in Operation. Helpers insert rows into renwu and read single columns back, and
 * they reach the main form's ListView, its context menu and the private tray menu. The tests cover
 * database creation, listing and refreshing, stop, start and delete, adding and editing through
 * 设置面板, the weekly rotation flag, close-to-tray, and one timed Judgment pass. Every test depends
 * on the constructor running first, because path, Sf and Id are static.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FeaturesBLL.Public;
using Microsoft.Win32;
using 智能任务管理_阉割版_.BLL;
using 智能任务管理_阉割版_.DAL;
using 智能任务管理_阉割版_.本地数据库管理;
using Xunit;
using Operation = 智能任务管理_阉割版_.DAL.Operation;

namespace 智能任务管理_阉割版_.Tests
{
    /// <summary>
    /// Each test points Operation.path at a new database file, then drives the program's own
    /// classes as the main form joins them. Needs a display (Xvfb) and stubs/ on PATH.
    /// </summary>
    public class ProgramTests
    {
        public ProgramTests()
        {
            // A new GUID-named file means EstablishDb always meets a file that does not exist yet,
            // so every test starts from an empty database.
            Operation.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // Sf and Id are static and are changed by the settings panel (Sf is true while adding,
            // Id is 0 after an edit is saved). Resetting them keeps one test's panel mode from
            // leaking into the next.
            Operation.Sf = false;
            Operation.Id = 0;
        }

        /// <summary>
        /// A new helper is built on every access, so it always follows the current Operation.path.
        /// </summary>
        static SQLiteDBHelper Db => new SQLiteDBHelper(Operation.path);

        static void AddTask(string name, string date, string status, string time, string count, string type, string command)
        {
            // Passing NULL for ID lets SQLite assign ids in insertion order, so the first task is
            // ID 1 and the second ID 2. The seven values fill 任务名称, 生效日期, 任务状态, 执行时间, 执行次数, 执行类型
            // and 执行命令 in that order.
            Db.ExecuteNonQuery("insert into renwu values(NULL,@a,@b,@c,@d,@e,@f,@g)", new[]
            {
                new SQLiteParameter("@a", name), new SQLiteParameter("@b", date), new SQLiteParameter("@c", status),
                new SQLiteParameter("@d", time), new SQLiteParameter("@e", count), new SQLiteParameter("@f", type),
                new SQLiteParameter("@g", command)
            });
        }

        /// <summary>
        /// ExecuteScalar takes a column name and returns that column of the row matched by ID.
        /// </summary>
        static string Task(int id, string column) =>
            Db.ExecuteScalar("select * from renwu where ID=" + id, column).ToString();

        static 智能任务管理 StartForm()
        {
            // Showing the form runs its load code, which registers the Run entry and fills the
            // list.
            var form = new 智能任务管理();
            form.Show();
            return form;
        }

        /// <summary>
        /// Relies on the ListView being the form's first control.
        /// </summary>
        static ListView List(Form form) => (ListView)form.Controls[0];

        static void ClickListMenu(Form form, string item) => List(form).ContextMenuStrip.Items[item].PerformClick();

        /// <summary>
        /// The tray menu is not among the form's controls, so reflection reads the private field
        /// caidan2 to reach it.
        /// </summary>
        static ContextMenuStrip Tray(Form form) =>
            (ContextMenuStrip)typeof(智能任务管理).GetField("caidan2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static void Select(Form form, int index)
        {
            // Clearing first ensures the menu handlers see only the intended row as selected.
            List(form).SelectedItems.Clear();
            List(form).Items[index].Selected = true;
        }

        [Fact]
        public void EstablishDbBuildsTablesAndSeedRowOnlyForANewFile()
        {
            new Operation().EstablishDb();
            // A new file gets the config seed row, with 写入日期 170730 and 单双休 双.
            Assert.Equal("170730", Db.ExecuteScalar("select * from config where ID=1", "写入日期"));
            Assert.Equal("双", Db.ExecuteScalar("select * from config where ID=1", "单双休"));
            AddTask("保留", "每天", "执行中", "9:00", "循环", "CMD命令", "true");

            // A second call on an existing file leaves the data alone: the added task survives and
            // the count stays 1.
            new Operation().EstablishDb();
            Assert.Equal(1, new Operation().SelectCount());
        }

        [Fact]
        public void StartRegistersRunEntryAndListsTasksRefreshShowsNewOnesTrayCancelsBootStart()
        {
            new Operation().EstablishDb();
            AddTask("甲", "2030-01-02/9:00", "执行中", "9:00", "3", "CMD命令", "true");
            using (var form = StartForm())
            {
                var run = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                Assert.Equal(Application.ExecutablePath, run.GetValue("智能任务管理"));
                // The list shows only the date part before the slash of 2030-01-02/9:00, and shows
                // count 3 as 3/次.
                var row = List(form).Items[0];
                Assert.Equal(new[] { "1", "甲", "2030-01-02", "执行中", "3/次", "CMD命令" },
                    row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                AddTask("乙", "每天", "执行中", "9:00", "单次", "文字闹钟", "起床");
                ClickListMenu(form, "刷新列表ToolStripMenuItem");
                Assert.Equal(2, List(form).Items.Count);

                // quxiaokaiji deletes the value written at startup, so the reopened key no longer
                // has it.
                Tray(form).Items["quxiaokaiji"].PerformClick();
                run = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                Assert.Null(run.GetValue("智能任务管理"));
            }
        }

        [Fact]
        public void DeleteAndStopStartActOnTheSelectedRow()
        {
            new Operation().EstablishDb();
            AddTask("甲", "每天", "执行中", "9:00", "循环", "CMD命令", "true");
            AddTask("乙", "每天", "执行中", "9:00", "循环", "CMD命令", "true");
            using (var form = StartForm())
            {
                var menu = List(form).ContextMenuStrip;
                Select(form, 1);
                // Stop changes only the selected row (ID 2), both in the database and in list
                // column 3. Row 1 stays 执行中.
                ClickListMenu(form, "停止此任务ToolStripMenuItem");
                Assert.Equal("停止任务", Task(2, "任务状态"));
                Assert.Equal("停止任务", List(form).Items[1].SubItems[3].Text);
                Assert.Equal("执行中", Task(1, "任务状态"));

                Select(form, 1);
                // Opening the menu runs its opening handler, which relabels the item to 启动任务 for a
                // stopped row. Clicking the item again restores 执行中.
                menu.Show(List(form), Point.Empty);
                Assert.Equal("启动任务", menu.Items["停止此任务ToolStripMenuItem"].Text);
                menu.Close();
                ClickListMenu(form, "停止此任务ToolStripMenuItem");
                Assert.Equal("执行中", Task(2, "任务状态"));

                Select(form, 0);
                // Deleting row 0 removes ID 1, and the reloaded list holds only ID 2.
                ClickListMenu(form, "删除ToolStripMenuItem");
                Assert.Equal(1, new Operation().SelectCount());
                Assert.Equal("2", List(form).Items.Cast<ListViewItem>().Single().Text);
            }
        }

        [Fact]
        public void PanelAddsANewTaskAndEditsOnlyItsOwnRow()
        {
            new Operation().EstablishDb();
            AddTask("甲", "每天", "停止任务", "9:00", "循环", "CMD命令", "true");
            using (var form = StartForm())
            {
                // 新增 sets Sf and opens exactly one 设置面板.
                ClickListMenu(form, "新增任务ToolStripMenuItem");
                Assert.True(Operation.Sf);
                var panel = Application.OpenForms.OfType<设置面板>().Single();
                var time = new DateTime(2030, 1, 2, 7, 30, 0);
                panel.Controls["mingcheng"].Text = "备份";
                ((ComboBox)panel.Controls["shengxiaoriqi"]).SelectedItem = "指定日期";
                ((DateTimePicker)panel.Controls["riqi"]).Value = time;
                ((DateTimePicker)panel.Controls["shijian"]).Value = time;
                // cishu is an editable DropDown, so free text such as 3天 is accepted besides its
                // listed items.
                panel.Controls["cishu"].Text = "3天";
                ((ComboBox)panel.Controls["leixing"]).SelectedItem = "文字闹钟";
                panel.Controls["mingling"].Text = "该备份了";
                ((Button)panel.Controls["baocun"]).PerformClick();

                Assert.False(Operation.Sf);
                // With 指定日期 selected, 生效日期 stores the picker date as yyyy-MM-dd, a slash, then the
                // short time. 执行时间 holds the short time alone, and a new task starts 执行中.
                Assert.Equal("2030-01-02/" + time.ToShortTimeString(), Task(2, "生效日期"));
                Assert.Equal(time.ToShortTimeString(), Task(2, "执行时间"));
                Assert.Equal("执行中", Task(2, "任务状态"));
                Assert.Equal("3天", Task(2, "执行次数"));
                Assert.Equal("文字闹钟", Task(2, "执行类型"));
                Assert.Equal("该备份了", Task(2, "执行命令"));

                // 修改任务 on row 1 opens its values; saving keeps its status and leaves row 2.
                form.F5();
                Select(form, 0);
                // 设置为 opens the panel filled with the selected row's values.
                ClickListMenu(form, "设置为ToolStripMenuItem");
                panel = Application.OpenForms.OfType<设置面板>().Single();
                Assert.Equal("甲", panel.Controls["mingcheng"].Text);
                Assert.Equal("循环", panel.Controls["cishu"].Text);
                panel.Controls["mingcheng"].Text = "甲改";
                ((Button)panel.Controls["baocun"]).PerformClick();

                // Saving an edit resets Id to 0 and rewrites only row 1, keeping its 生效日期 and
                // 任务状态. Row 2 is untouched.
                Assert.Equal(0, Operation.Id);
                Assert.Equal("甲改", Task(1, "任务名称"));
                Assert.Equal("每天", Task(1, "生效日期"));
                Assert.Equal("停止任务", Task(1, "任务状态"));
                Assert.Equal("备份", Task(2, "任务名称"));
            }
        }

        [Fact]
        public void RotationFlipsOnceAWeekAndTheTrayItemWritesTheOtherFlag()
        {
            new Operation().EstablishDb();
            // The first Judgment after seeding changes 双 to 单. A second call in the same week
            // leaves it at 单 and leaves Ds true.
            new LogicaJudgment().Judgment();
            Assert.Equal("单", Db.ExecuteScalar("select * from config where ID=1", "单双休"));
            new LogicaJudgment().Judgment();
            Assert.Equal("单", Db.ExecuteScalar("select * from config where ID=1", "单双休"));
            Assert.True(Operation.Ds);

            using (var form = StartForm())
            {
                var tray = Tray(form);
                // The menu text is set when the menu opens, showing the current flag. Clicking the
                // item then writes the other flag.
                tray.Show(Point.Empty);
                Assert.Equal("轮休切换（上周）-单", tray.Items["danshuangxiu"].Text);
                tray.Close();
                tray.Items["danshuangxiu"].PerformClick();
                Assert.Equal("双", Db.ExecuteScalar("select * from config where ID=1", "单双休"));
            }
        }

        [Fact]
        public void CloseBoxOnlyHidesTheWindowAndTheTrayItemShowsIt()
        {
            new Operation().EstablishDb();
            using (var form = StartForm())
            {
                // Closing only hides the form and does not dispose it. xianshi makes it visible
                // again.
                form.Close();
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);
                Tray(form).Items["xianshi"].PerformClick();
                Assert.True(form.Visible);
            }
        }

        /// <summary>
        /// Waits for second 3 of a minute once and checks several tasks in that one evaluation.
        /// </summary>
        [Fact]
        public void JudgmentAtSecondThreeRunsDueTasksOnly()
        {
            new Operation().EstablishDb();
            var now = DateTime.Now;
            // Targets 300 ms past second 3 of this minute, or of the next minute once second 3 has
            // passed. For example, at 10:15:40 the target is 10:16:03.300, and at 10:15:01 it is
            // 10:15:03.300.
            var at = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 3, 300).AddMinutes(now.Second >= 3 ? 1 : 0);
            string time = at.ToShortTimeString();
            // Each CMD task writes its own marker file. ran is deleted so that its existence
            // proves the command ran.
            string ran = Path.GetTempFileName(), otherDay = ran + ".other", threeDays = ran + ".3天", oneMonth = ran + ".1月", twoDays = ran + ".2天";
            File.Delete(ran);
            string Started(DateTime day) => day.ToString("yyyy-MM-dd") + "/" + time;
            // Expected results: a due 单次 task runs and becomes 停止任务. A date-bound task started
            // yesterday does not run. A 3天 task runs after 3 days but not after 2. A 1月 task runs
            // when a month later lands on today. The stopped alarm stays silent.
            AddTask("命令", "每天", "执行中", time, "单次", "CMD命令", "echo ok > " + ran);
            AddTask("昨天", Started(at.AddDays(-1)), "执行中", time, "循环", "CMD命令", "echo ok > " + otherDay);
            AddTask("闹钟", "每天", "执行中", time, "循环", "文字闹钟", "开会了");
            AddTask("停止的", "每天", "停止任务", time, "循环", "文字闹钟", "不该出现");
            AddTask("三天", Started(at.AddDays(-3)), "执行中", time, "3天", "CMD命令", "echo ok > " + threeDays);
            AddTask("一月", Started(at.AddMonths(-1)), "执行中", time, "1月", "CMD命令", "echo ok > " + oneMonth);
            AddTask("还差一天", Started(at.AddDays(-2)), "执行中", time, "3天", "CMD命令", "echo ok > " + twoDays);

            Thread.Sleep(at - DateTime.Now);
            new LogicaJudgment().Judgment();

            Assert.True(File.Exists(ran));
            Assert.Equal("停止任务", Task(1, "任务状态"));
            Assert.False(File.Exists(otherDay));
            Assert.True(File.Exists(threeDays));
            // On the 29th to 31st a month ago may be clamped to an earlier day, which plus a month is not today.
            Assert.Equal(at.AddMonths(-1).AddMonths(1).Day == at.Day, File.Exists(oneMonth));
            Assert.False(File.Exists(twoDays));
            // Single() proves that only the running alarm opened a Barrage, and its label carries
            // the command text.
            var barrage = Application.OpenForms.OfType<Barrage>().Single();
            Assert.Equal("开会了", barrage.Controls[0].Text);
            barrage.Close();

            // A command that writes more to stderr than its pipe holds still ends.
            var noisy = ran + ".stderr";
            // The command writes 200000 bytes to stderr. Running it on a task with a 30-second
            // Wait makes a hang fail the test instead of blocking it.
            Assert.True(System.Threading.Tasks.Task.Run(() => LogicaJudgment.CMD("head -c 200000 /dev/zero >&2; echo ok > " + noisy)).Wait(30000));
            Assert.True(File.Exists(noisy));
        }
    }
}
