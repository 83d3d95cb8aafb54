/*
 * Shows the tasks stored in the SQLite table renwu in a list, and lets the user add, edit, delete,
 * stop or restart them from a right-click menu. A one-second timer counts elapsed time and runs
 * the due-task check on every tick. Adding or editing happens in a separate settings panel.
 * Operation.Sf is set true when that panel opens, and timer2 waits for it to go back to false
 * before reloading the list. Closing the window only hides it. The tray icon's menu shows or hides
 * it, removes the startup entry, switches the single/double rest setting in table config, or
 * exits.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using Microsoft.Win32;
using 智能任务管理_阉割版_.DAL;
namespace 智能任务管理_阉割版_
{
    public partial class 智能任务管理 : Form
    {
        /// <summary>
        /// on creates the database and deletes tasks; db runs the single-value queries and updates;
        /// both use the file at Operation.path.
        /// </summary>
        Operation on = new Operation();
        SQLiteDBHelper db = new SQLiteDBHelper(Operation.path);
        public 智能任务管理()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The registry Run entry is written after the database is set up and the list loaded, as
        /// its message box lets the clock tick. A failure to write it (no administrator rights)
        /// only shows its message; a failure in setup or the list load disables the clock.
        /// </summary>
        private void 智能任务管理_Load(object sender, EventArgs e)//启动模块
        {
            try
            {
                //初始化：
                on.EstablishDb();
                F5();
                try { Opening(true); }//添加开机运行
                catch (Exception ex) { MessageBox.Show(ex.Message, "错误提示"); }
            }
            catch (Exception ex)
            {
                shizhong.Enabled = false;
                MessageBox.Show(ex.Message, "错误提示");
            }
        }
        /// <summary>
        /// The list is cleared before Select because Select only appends rows, so skipping the
        /// clear would show every task twice after a refresh.
        /// </summary>
        public void F5()//更新菜单（刷新）
        {
            xianshikuang.Items.Clear();
            Select();
        }





        //--------------------------------------------方法------------------------------------------------
        public void Opening(bool bo)//设置开机启动项函数，bool参数：为真则待启动，为否则取消开机启动
        {
            // Both branches write under HKEY_LOCAL_MACHINE, which fails without administrator
            // rights; every caller here catches that and shows the message. Adding and removing
            // use the same value name, so removal finds the entry that was added.
            if (bo == true)
            {
                string str = Application.ExecutablePath;//获取执行文件路径(当前程序所在的完整路径)
                RegistryKey rkLocalEntry = Registry.LocalMachine;
                // CreateSubKey opens the key for writing, creating it if absent, which SetValue
                // needs.
                RegistryKey rk = rkLocalEntry.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                rk.SetValue("智能任务管理", str);
                rk.Close();
                rkLocalEntry.Close();
            }
            else//取消开机启动
            {
                RegistryKey rkLocalEntry = Registry.LocalMachine;
                RegistryKey rk = rkLocalEntry.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                // The false argument makes removal succeed quietly when the value was never
                // written.
                rk.DeleteValue("智能任务管理", false);
                rk.Close();
                rkLocalEntry.Close();
            }
        }
        public void Select()//查询并到信息到列表中
        {
            //使用system.data.sqlite.dll提供支持
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Operation.path))
            {
                // The builder rebuilds the connection string from Operation.path, replacing the
                // one given to the constructor before the connection opens.
                SQLiteConnectionStringBuilder conn_string = new SQLiteConnectionStringBuilder();
                conn_string.DataSource = Operation.path;
                conn.ConnectionString = conn_string.ToString();
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT * FROM renwu";//查找全部任务
                cmd.Connection = conn;
                using (SQLiteDataReader dr = cmd.ExecuteReader())//读取数据
                {
                    while (dr.Read())
                    {
                        // Reader columns used: 0 ID, 1 name, 2 date, 3 status, 5 count, 6 type;
                        // column 4 is not shown. The ID text becomes the row's first cell, which
                        // the other handlers read back as the key.
                        ListViewItem xj1 = new ListViewItem(dr.GetInt32(0).ToString());//任务编号
                        xj1.SubItems.Add(dr.GetString(1));//任务名称
                        // Values longer than ten characters are cut, so a 16-character value shows
                        // only its first 10.
                        if (dr.GetString(2).Length > 10) { xj1.SubItems.Add(dr.GetString(2).Substring(0, 10)); }
                        else { xj1.SubItems.Add(dr.GetString(2)); }
                        
                        xj1.SubItems.Add(dr.GetString(3));//任务状态
                        // A count such as "3" is shown as "3/次"; the values 单次 and 循环 are shown
                        // unchanged.
                        if (dr.GetString(5) != "单次" & dr.GetString(5) != "循环")//显示任务次数
                        {
                            xj1.SubItems.Add(dr.GetString(5) + "/次");
                        }
                        else xj1.SubItems.Add(dr.GetString(5));
                        xj1.SubItems.Add(dr.GetString(6));//执行类型
                       

                        xianshikuang.Items.Add(xj1);
                    }
                }
            }
        }
        private void 新增任务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            本地数据库管理.设置面板 sz = new 本地数据库管理.设置面板();
            // While Sf is true a panel is already open, so this click does nothing and only one
            // panel is open at a time.
            if (Operation.Sf == false)
            {
                Operation.Sf = true;
                sz.Show();
            }
        }
        private void 设置为ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            本地数据库管理.设置面板 sz = new 本地数据库管理.设置面板();
            if (Operation.Sf == false)
            {
                if (xianshikuang.SelectedItems.Count > 0)
                {
                    Operation.Sf = true;
                    // The selected row's first cell holds the ID, so the panel receives the task's
                    // primary key through Operation.Id.
                    Operation.Id = Convert.ToInt32(xianshikuang.SelectedItems[0].Text);//任务主键
                    sz.Show();
                }
            }
        }

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xianshikuang.SelectedItems.Count > 0)
            {
                on.DELETE(Convert.ToInt32(xianshikuang.SelectedItems[0].Text));
                F5();
            }
        }

        private void 停止此任务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xianshikuang.SelectedItems.Count > 0)
            {
                // The status flips: 执行中 becomes 停止任务, and any other status becomes 执行中.
                string str = db.ExecuteScalar("select 任务状态 from renwu where ID=" + Convert.ToInt32(xianshikuang.SelectedItems[0].Text), "任务状态").ToString();
                if (str == "执行中")
                {
                    db.ExecuteNonQuery("update renwu set 任务状态='停止任务' where ID=" + Convert.ToInt32(xianshikuang.SelectedItems[0].Text), null);
                }
                else
                {
                    db.ExecuteNonQuery("update renwu set 任务状态='执行中' where ID=" + Convert.ToInt32(xianshikuang.SelectedItems[0].Text), null);
                }
                
            }
            // The list reloads even when nothing was selected.
            F5();
        }

        private void 刷新列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F5();
        }

        private void xianshikuang_DoubleClick(object sender, EventArgs e)
        {
            本地数据库管理.设置面板 sz = new 本地数据库管理.设置面板();
            if (Operation.Sf == false)
            {
                if (xianshikuang.SelectedItems.Count > 0)
                {
                    Operation.Sf = true;
                    Operation.Id = Convert.ToInt32(xianshikuang.SelectedItems[0].Text);//任务主键
                    sz.Show();
                }
            }
        }

        /// <summary>
        /// Fires every second from shizhong. Operation.second counts ticks since start and minute
        /// is whole minutes, so 125 ticks give minute 2. Due-task checks run on every tick. Any
        /// exception turns the clock off, so nothing is checked until restart.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                Operation.second++;
                Operation.minute = Operation.second / 60;
                // timer2 is started once an edit panel is open, so the list reloads when editing
                // ends.
                if (Operation.Sf == true) timer2.Enabled = true;//如果有任务开始编辑，启用循环
                BLL.LogicaJudgment panduan = new BLL.LogicaJudgment();
                panduan.Judgment();
            }
            catch (Exception ex)
            {
                shizhong.Enabled = false;
                MessageBox.Show(ex.Message, "错误提示");
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Once editing has ended the list reloads one time and timer2 stops itself, so it does
            // not reload every second until the next edit starts it again.
            if (Operation.Sf == false)//如果修改完任务
            {
                F5();
                timer2.Enabled = false;//关闭循环
            }
        }

        private void cms_菜单_Opened(object sender, EventArgs e)
        {
            if (xianshikuang.SelectedItems.Count > 0)
            {
                // The item's label is set from the stored status each time the menu opens, so it
                // always names the action the click handler will take.
                string xz = db.ExecuteScalar("select 任务状态 from renwu where ID=" + Convert.ToInt32(xianshikuang.SelectedItems[0].Text), "任务状态").ToString();//获取某任务的状态
                if (xz == "执行中") 停止此任务ToolStripMenuItem.Text = "停止任务";
                else 停止此任务ToolStripMenuItem.Text = "启动任务";
            }
        }

        private void 智能任务管理_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is hidden in every case. User, owner and MDI closes are cancelled, so the
            // close button sends the program to the tray. Application.Exit and Task Manager closes
            // go ahead; None keeps the default.
            this.Visible = false;
            switch (e.CloseReason)
            {
                //如果是程序调用退出  
                case CloseReason.ApplicationExitCall:
                    e.Cancel = false;//不取消关闭事件  
                    break;
                //如果是所有者窗体关闭  
                case CloseReason.FormOwnerClosing:
                    e.Cancel = true;//取消关闭事件  
                    break;
                case CloseReason.MdiFormClosing:
                    e.Cancel = true;//取消关闭事件  
                    break;
                case CloseReason.None:
                    break;
                case CloseReason.TaskManagerClosing:
                    e.Cancel = false;//不取消关闭事件  
                    break;
                case CloseReason.UserClosing:
                    e.Cancel = true;//不能关闭  
                    break;
            }  
        }

        private void xianshi_Click(object sender, EventArgs e)
        {
            if (this.Visible == false) this.Visible = true;
            else this.Visible = false;
        }

        private void quxiaokaiji_Click(object sender, EventArgs e)
        {
            try { Opening(false); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "错误提示"); }
        }

        private void tuichu_Click(object sender, EventArgs e)
        {
            // The tray icon is disposed before exiting so it leaves the notification area at once.
            nco_tuopancaidan.Dispose();
            Application.Exit();
        }

        private void guanyu_Click(object sender, EventArgs e)
        {
            MessageBox.Show("本软件是出于更加方便的管理各个任务所开发的.\n如果您在使用的过程后发现一些问题\n或者您有关于软件一些好的意见\n请告诉我，本人将十分感谢！\n吾爱破解论坛ID：示例作者 | 唯一联系QQ：12345678","关于我们");
        }
        private void danshuangxiu_Click(object sender, EventArgs e)
        {
            // The label set in caidan2_Opened decides the new value: a label ending in 单 writes 双,
            // and any other label writes 单. This flips the stored setting each click.
            if (danshuangxiu.Text == "轮休切换（上周）-单") db.ExecuteNonQuery("update config set 单双休='双' where ID=1",null);
            else db.ExecuteNonQuery("update config set 单双休='单' where ID=1",null);
        }

        private void caidan2_Opened(object sender, EventArgs e)
        {
            // Reading config row 1 each time the menu opens keeps the label in line with the
            // database for the toggle above.
            if (db.ExecuteScalar("select 单双休 from config where ID=1", "单双休").ToString() == "单")//查询应该检查哪种类型的轮休
            {
                danshuangxiu.Text = "轮休切换（上周）-单";
            }
            else
            {
                danshuangxiu.Text = "轮休切换（上周）-双";
            }
        }

        /// <summary>
        /// Double-clicking the tray icon does the same show/hide toggle as the 显示/隐藏 menu item.
        /// </summary>
        private void nco_tuopancaidan_DoubleClick(object sender, EventArgs e)
        {
            if (this.Visible == false) this.Visible = true;
            else this.Visible = false;
        }
    }
}
