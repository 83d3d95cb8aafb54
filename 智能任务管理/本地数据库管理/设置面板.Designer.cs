namespace 智能任务管理_阉割版_.本地数据库管理
{
    partial class 设置面板
    {
        private System.Windows.Forms.Label mingcheng_biaoqian;
        private System.Windows.Forms.TextBox mingcheng;
        private System.Windows.Forms.Label shengxiaoriqi_biaoqian;
        private System.Windows.Forms.ComboBox shengxiaoriqi;
        private System.Windows.Forms.Label riqi_biaoqian;
        private System.Windows.Forms.DateTimePicker riqi;
        private System.Windows.Forms.Label shijian_biaoqian;
        private System.Windows.Forms.DateTimePicker shijian;
        private System.Windows.Forms.Label cishu_biaoqian;
        private System.Windows.Forms.ComboBox cishu;
        private System.Windows.Forms.Label leixing_biaoqian;
        private System.Windows.Forms.ComboBox leixing;
        private System.Windows.Forms.Label mingling_biaoqian;
        private System.Windows.Forms.TextBox mingling;
        private System.Windows.Forms.Button baocun;
        private System.ComponentModel.IContainer components = null;

        //清理所有正在使用的资源。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        //设计器支持所需的方法 - 不要
        //使用代码编辑器修改此方法的内容。
        private void InitializeComponent()
        {
            this.mingcheng_biaoqian = new System.Windows.Forms.Label();
            this.mingcheng = new System.Windows.Forms.TextBox();
            this.shengxiaoriqi_biaoqian = new System.Windows.Forms.Label();
            this.shengxiaoriqi = new System.Windows.Forms.ComboBox();
            this.riqi_biaoqian = new System.Windows.Forms.Label();
            this.riqi = new System.Windows.Forms.DateTimePicker();
            this.shijian_biaoqian = new System.Windows.Forms.Label();
            this.shijian = new System.Windows.Forms.DateTimePicker();
            this.cishu_biaoqian = new System.Windows.Forms.Label();
            this.cishu = new System.Windows.Forms.ComboBox();
            this.leixing_biaoqian = new System.Windows.Forms.Label();
            this.leixing = new System.Windows.Forms.ComboBox();
            this.mingling_biaoqian = new System.Windows.Forms.Label();
            this.mingling = new System.Windows.Forms.TextBox();
            this.baocun = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mingcheng_biaoqian
            // 
            this.mingcheng_biaoqian.AutoSize = true;
            this.mingcheng_biaoqian.Location = new System.Drawing.Point(12, 19);
            this.mingcheng_biaoqian.Name = "mingcheng_biaoqian";
            this.mingcheng_biaoqian.Text = "任务名称：";
            // 
            // mingcheng
            // 
            this.mingcheng.Location = new System.Drawing.Point(90, 15);
            this.mingcheng.Name = "mingcheng";
            this.mingcheng.Size = new System.Drawing.Size(200, 21);
            this.mingcheng.TabIndex = 0;
            // 
            // shengxiaoriqi_biaoqian
            // 
            this.shengxiaoriqi_biaoqian.AutoSize = true;
            this.shengxiaoriqi_biaoqian.Location = new System.Drawing.Point(12, 51);
            this.shengxiaoriqi_biaoqian.Name = "shengxiaoriqi_biaoqian";
            this.shengxiaoriqi_biaoqian.Text = "生效日期：";
            // 
            // shengxiaoriqi
            // 
            this.shengxiaoriqi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shengxiaoriqi.Items.AddRange(new object[] {
            "每天",
            "工作日",
            "周末",
            "单休",
            "轮休",
            "星期一",
            "星期二",
            "星期三",
            "星期四",
            "星期五",
            "星期六",
            "星期日",
            "指定日期"});
            this.shengxiaoriqi.Location = new System.Drawing.Point(90, 47);
            this.shengxiaoriqi.Name = "shengxiaoriqi";
            this.shengxiaoriqi.Size = new System.Drawing.Size(200, 21);
            this.shengxiaoriqi.TabIndex = 1;
            // 
            // riqi_biaoqian
            // 
            this.riqi_biaoqian.AutoSize = true;
            this.riqi_biaoqian.Location = new System.Drawing.Point(12, 83);
            this.riqi_biaoqian.Name = "riqi_biaoqian";
            this.riqi_biaoqian.Text = "指定日期：";
            // 
            // riqi
            // 
            this.riqi.CustomFormat = "yyyy-MM-dd";
            this.riqi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.riqi.Location = new System.Drawing.Point(90, 79);
            this.riqi.Name = "riqi";
            this.riqi.Size = new System.Drawing.Size(200, 21);
            this.riqi.TabIndex = 2;
            // 
            // shijian_biaoqian
            // 
            this.shijian_biaoqian.AutoSize = true;
            this.shijian_biaoqian.Location = new System.Drawing.Point(12, 115);
            this.shijian_biaoqian.Name = "shijian_biaoqian";
            this.shijian_biaoqian.Text = "执行时间：";
            // 
            // shijian
            // 
            this.shijian.CustomFormat = "HH:mm";
            this.shijian.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.shijian.ShowUpDown = true;
            this.shijian.Location = new System.Drawing.Point(90, 111);
            this.shijian.Name = "shijian";
            this.shijian.Size = new System.Drawing.Size(200, 21);
            this.shijian.TabIndex = 3;
            // 
            // cishu_biaoqian
            // 
            this.cishu_biaoqian.AutoSize = true;
            this.cishu_biaoqian.Location = new System.Drawing.Point(12, 147);
            this.cishu_biaoqian.Name = "cishu_biaoqian";
            this.cishu_biaoqian.Text = "执行次数：";
            // 
            // cishu
            // 
            this.cishu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cishu.Items.AddRange(new object[] {
            "单次",
            "循环"});
            this.cishu.Location = new System.Drawing.Point(90, 143);
            this.cishu.Name = "cishu";
            this.cishu.Size = new System.Drawing.Size(200, 21);
            this.cishu.TabIndex = 4;
            // 
            // leixing_biaoqian
            // 
            this.leixing_biaoqian.AutoSize = true;
            this.leixing_biaoqian.Location = new System.Drawing.Point(12, 179);
            this.leixing_biaoqian.Name = "leixing_biaoqian";
            this.leixing_biaoqian.Text = "执行类型：";
            // 
            // leixing
            // 
            this.leixing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.leixing.Items.AddRange(new object[] {
            "CMD命令",
            "程序执行",
            "文字闹钟"});
            this.leixing.Location = new System.Drawing.Point(90, 175);
            this.leixing.Name = "leixing";
            this.leixing.Size = new System.Drawing.Size(200, 21);
            this.leixing.TabIndex = 5;
            // 
            // mingling_biaoqian
            // 
            this.mingling_biaoqian.AutoSize = true;
            this.mingling_biaoqian.Location = new System.Drawing.Point(12, 211);
            this.mingling_biaoqian.Name = "mingling_biaoqian";
            this.mingling_biaoqian.Text = "执行命令：";
            // 
            // mingling
            // 
            this.mingling.Location = new System.Drawing.Point(90, 207);
            this.mingling.Name = "mingling";
            this.mingling.Size = new System.Drawing.Size(200, 21);
            this.mingling.TabIndex = 6;
            // 
            // baocun
            // 
            this.baocun.Location = new System.Drawing.Point(215, 239);
            this.baocun.Name = "baocun";
            this.baocun.Size = new System.Drawing.Size(75, 25);
            this.baocun.TabIndex = 7;
            this.baocun.Text = "保存";
            this.baocun.Click += new System.EventHandler(this.baocun_Click);
            // 
            // 设置面板
            // 
            this.AcceptButton = this.baocun;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 276);
            this.Controls.Add(this.mingcheng_biaoqian);
            this.Controls.Add(this.mingcheng);
            this.Controls.Add(this.shengxiaoriqi_biaoqian);
            this.Controls.Add(this.shengxiaoriqi);
            this.Controls.Add(this.riqi_biaoqian);
            this.Controls.Add(this.riqi);
            this.Controls.Add(this.shijian_biaoqian);
            this.Controls.Add(this.shijian);
            this.Controls.Add(this.cishu_biaoqian);
            this.Controls.Add(this.cishu);
            this.Controls.Add(this.leixing_biaoqian);
            this.Controls.Add(this.leixing);
            this.Controls.Add(this.mingling_biaoqian);
            this.Controls.Add(this.mingling);
            this.Controls.Add(this.baocun);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "设置面板";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "任务设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.设置面板_FormClosed);
            this.Load += new System.EventHandler(this.设置面板_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
