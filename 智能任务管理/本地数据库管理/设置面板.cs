using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using 智能任务管理_阉割版_.DAL;

namespace 智能任务管理_阉割版_.本地数据库管理
{
    /// <summary>
    /// Adds a task when Operation.Id is 0, otherwise edits that row of renwu. However it closes,
    /// it clears Operation.Sf and Operation.Id, so the main list refreshes and the next 新增任务
    /// opens empty.
    /// </summary>
    public partial class 设置面板 : Form
    {
        SQLiteDBHelper db = new SQLiteDBHelper(Operation.path);
        public 设置面板()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Operation.Id is read here, not in the constructor: the main form sets it after creating
        /// the panel.
        /// </summary>
        private void 设置面板_Load(object sender, EventArgs e)
        {
            shengxiaoriqi.SelectedIndex = 0;
            cishu.SelectedIndex = 0;
            leixing.SelectedIndex = 0;
            if (Operation.Id == 0) return;//新增任务
            var row = db.ExecuteDataTable("select * from renwu where ID=@ID", new[] { new SQLiteParameter("@ID", Operation.Id) }).Rows[0];
            mingcheng.Text = row["任务名称"].ToString();
            // A given day is stored as yyyy-MM-dd/time.
            string riqiText = row["生效日期"].ToString();
            if (riqiText.Contains("/"))
            {
                shengxiaoriqi.SelectedItem = "指定日期";
                riqi.Value = Convert.ToDateTime(riqiText.Split('/')[0]);
            }
            else shengxiaoriqi.SelectedItem = riqiText;
            shijian.Value = Convert.ToDateTime(row["执行时间"].ToString());
            cishu.Text = row["执行次数"].ToString();
            leixing.SelectedItem = row["执行类型"].ToString();
            mingling.Text = row["执行命令"].ToString();
        }

        /// <summary>
        /// The time is stored as ToShortTimeString gives it, which is what the scheduler compares
        /// with the clock. An edit keeps the row's 任务状态.
        /// </summary>
        private void baocun_Click(object sender, EventArgs e)
        {
            string time = shijian.Value.ToShortTimeString();
            string date = shengxiaoriqi.Text == "指定日期" ? riqi.Value.ToString("yyyy-MM-dd") + "/" + time : shengxiaoriqi.Text;
            var parameters = new List<SQLiteParameter>
            {
                new SQLiteParameter("@mingcheng", mingcheng.Text),
                new SQLiteParameter("@riqi", date),
                new SQLiteParameter("@shijian", time),
                new SQLiteParameter("@cishu", cishu.Text),
                new SQLiteParameter("@leixing", leixing.Text),
                new SQLiteParameter("@mingling", mingling.Text)
            };
            if (Operation.Id == 0)
            {
                db.ExecuteNonQuery("insert into renwu(任务名称,生效日期,任务状态,执行时间,执行次数,执行类型,执行命令) values(@mingcheng,@riqi,'执行中',@shijian,@cishu,@leixing,@mingling)", parameters.ToArray());
            }
            else
            {
                parameters.Add(new SQLiteParameter("@ID", Operation.Id));
                db.ExecuteNonQuery("update renwu set 任务名称=@mingcheng,生效日期=@riqi,执行时间=@shijian,执行次数=@cishu,执行类型=@leixing,执行命令=@mingling where ID=@ID", parameters.ToArray());
            }
            Close();
        }

        private void 设置面板_FormClosed(object sender, FormClosedEventArgs e)
        {
            Operation.Sf = false;//编辑结束，主界面刷新列表
            Operation.Id = 0;
        }
    }
}
