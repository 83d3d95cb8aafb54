namespace 智能任务管理_阉割版_
{
    partial class 智能任务管理
    {
        private System.Windows.Forms.ListView xianshikuang;
        private System.Windows.Forms.ColumnHeader renwuid;
        private System.Windows.Forms.ColumnHeader mingcheng;
        private System.Windows.Forms.ColumnHeader shengxiaoriqi;
        private System.Windows.Forms.ColumnHeader zhuangtai;
        private System.Windows.Forms.ColumnHeader zhixingleixing;
        private System.Windows.Forms.ContextMenuStrip cms_菜单;
        private System.Windows.Forms.ToolStripMenuItem 设置为ToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader zhixingcishu;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停止此任务ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新增任务ToolStripMenuItem;
        private System.Windows.Forms.Timer shizhong;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.NotifyIcon nco_tuopancaidan;
        private System.Windows.Forms.ContextMenuStrip caidan2;
        private System.Windows.Forms.ToolStripMenuItem xianshi;
        private System.Windows.Forms.ToolStripMenuItem quxiaokaiji;
        private System.Windows.Forms.ToolStripSeparator fengefu;
        private System.Windows.Forms.ToolStripMenuItem guanyu;
        private System.Windows.Forms.ToolStripMenuItem tuichu;
        private System.Windows.Forms.ToolStripMenuItem danshuangxiu;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(智能任务管理));
            this.xianshikuang = new System.Windows.Forms.ListView();
            this.renwuid = new System.Windows.Forms.ColumnHeader();
            this.mingcheng = new System.Windows.Forms.ColumnHeader();
            this.shengxiaoriqi = new System.Windows.Forms.ColumnHeader();
            this.zhuangtai = new System.Windows.Forms.ColumnHeader();
            this.zhixingcishu = new System.Windows.Forms.ColumnHeader();
            this.zhixingleixing = new System.Windows.Forms.ColumnHeader();
            this.cms_菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新增任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置为ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停止此任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shizhong = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.nco_tuopancaidan = new System.Windows.Forms.NotifyIcon(this.components);
            this.caidan2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.xianshi = new System.Windows.Forms.ToolStripMenuItem();
            this.quxiaokaiji = new System.Windows.Forms.ToolStripMenuItem();
            this.fengefu = new System.Windows.Forms.ToolStripSeparator();
            this.guanyu = new System.Windows.Forms.ToolStripMenuItem();
            this.danshuangxiu = new System.Windows.Forms.ToolStripMenuItem();
            this.tuichu = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_菜单.SuspendLayout();
            this.caidan2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xianshikuang
            // 
            this.xianshikuang.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.renwuid,
            this.mingcheng,
            this.shengxiaoriqi,
            this.zhuangtai,
            this.zhixingcishu,
            this.zhixingleixing});
            this.xianshikuang.ContextMenuStrip = this.cms_菜单;
            this.xianshikuang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xianshikuang.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xianshikuang.FullRowSelect = true;
            this.xianshikuang.GridLines = true;
            this.xianshikuang.Location = new System.Drawing.Point(0, 0);
            this.xianshikuang.MultiSelect = false;
            this.xianshikuang.Name = "xianshikuang";
            this.xianshikuang.Size = new System.Drawing.Size(473, 483);
            this.xianshikuang.TabIndex = 1;
            this.xianshikuang.UseCompatibleStateImageBehavior = false;
            this.xianshikuang.View = System.Windows.Forms.View.Details;
            this.xianshikuang.DoubleClick += new System.EventHandler(this.xianshikuang_DoubleClick);
            // 
            // renwuid
            // 
            this.renwuid.Text = "ID";
            this.renwuid.Width = 40;
            // 
            // mingcheng
            // 
            this.mingcheng.Text = "任务名称";
            this.mingcheng.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mingcheng.Width = 75;
            // 
            // shengxiaoriqi
            // 
            this.shengxiaoriqi.Text = "生效日期";
            this.shengxiaoriqi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.shengxiaoriqi.Width = 94;
            // 
            // zhuangtai
            // 
            this.zhuangtai.Text = "任务状态";
            this.zhuangtai.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.zhuangtai.Width = 70;
            // 
            // zhixingcishu
            // 
            this.zhixingcishu.Text = "执行次数";
            this.zhixingcishu.Width = 80;
            // 
            // zhixingleixing
            // 
            this.zhixingleixing.Text = "执行类型";
            this.zhixingleixing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.zhixingleixing.Width = 110;
            // 
            // cms_菜单
            // 
            this.cms_菜单.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新增任务ToolStripMenuItem,
            this.设置为ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.停止此任务ToolStripMenuItem,
            this.刷新列表ToolStripMenuItem});
            this.cms_菜单.Name = "cms_菜单";
            this.cms_菜单.Size = new System.Drawing.Size(125, 114);
            this.cms_菜单.Opened += new System.EventHandler(this.cms_菜单_Opened);
            // 
            // 新增任务ToolStripMenuItem
            // 
            this.新增任务ToolStripMenuItem.Name = "新增任务ToolStripMenuItem";
            this.新增任务ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.新增任务ToolStripMenuItem.Text = "新增任务";
            this.新增任务ToolStripMenuItem.Click += new System.EventHandler(this.新增任务ToolStripMenuItem_Click);
            // 
            // 设置为ToolStripMenuItem
            // 
            this.设置为ToolStripMenuItem.Name = "设置为ToolStripMenuItem";
            this.设置为ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.设置为ToolStripMenuItem.Text = "修改任务";
            this.设置为ToolStripMenuItem.Click += new System.EventHandler(this.设置为ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除ToolStripMenuItem.Text = "删除任务";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 停止此任务ToolStripMenuItem
            // 
            this.停止此任务ToolStripMenuItem.Name = "停止此任务ToolStripMenuItem";
            this.停止此任务ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.停止此任务ToolStripMenuItem.Text = "停止任务";
            this.停止此任务ToolStripMenuItem.Click += new System.EventHandler(this.停止此任务ToolStripMenuItem_Click);
            // 
            // 刷新列表ToolStripMenuItem
            // 
            this.刷新列表ToolStripMenuItem.Name = "刷新列表ToolStripMenuItem";
            this.刷新列表ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.刷新列表ToolStripMenuItem.Text = "刷新列表";
            this.刷新列表ToolStripMenuItem.Click += new System.EventHandler(this.刷新列表ToolStripMenuItem_Click);
            // 
            // shizhong
            // 
            this.shizhong.Enabled = true;
            this.shizhong.Interval = 1000;
            this.shizhong.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // nco_tuopancaidan
            // 
            this.nco_tuopancaidan.ContextMenuStrip = this.caidan2;
            this.nco_tuopancaidan.Icon = ((System.Drawing.Icon)(resources.GetObject("nco_tuopancaidan.Icon")));
            this.nco_tuopancaidan.Text = "智能任务助手V1.0";
            this.nco_tuopancaidan.Visible = true;
            this.nco_tuopancaidan.DoubleClick += new System.EventHandler(this.nco_tuopancaidan_DoubleClick);
            // 
            // caidan2
            // 
            this.caidan2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xianshi,
            this.quxiaokaiji,
            this.fengefu,
            this.guanyu,
            this.danshuangxiu,
            this.tuichu});
            this.caidan2.Name = "cms_菜单";
            this.caidan2.Size = new System.Drawing.Size(190, 120);
            this.caidan2.Opened += new System.EventHandler(this.caidan2_Opened);
            // 
            // xianshi
            // 
            this.xianshi.Name = "xianshi";
            this.xianshi.Size = new System.Drawing.Size(189, 22);
            this.xianshi.Text = "显示/隐藏";
            this.xianshi.Click += new System.EventHandler(this.xianshi_Click);
            // 
            // quxiaokaiji
            // 
            this.quxiaokaiji.Name = "quxiaokaiji";
            this.quxiaokaiji.Size = new System.Drawing.Size(189, 22);
            this.quxiaokaiji.Text = "取消开机启动";
            this.quxiaokaiji.Click += new System.EventHandler(this.quxiaokaiji_Click);
            // 
            // fengefu
            // 
            this.fengefu.Name = "fengefu";
            this.fengefu.Size = new System.Drawing.Size(186, 6);
            // 
            // guanyu
            // 
            this.guanyu.Name = "guanyu";
            this.guanyu.Size = new System.Drawing.Size(189, 22);
            this.guanyu.Text = "关于及联系我";
            this.guanyu.Click += new System.EventHandler(this.guanyu_Click);
            // 
            // danshuangxiu
            // 
            this.danshuangxiu.Name = "danshuangxiu";
            this.danshuangxiu.Size = new System.Drawing.Size(189, 22);
            this.danshuangxiu.Text = "轮休切换（上周）-单";
            this.danshuangxiu.Click += new System.EventHandler(this.danshuangxiu_Click);
            // 
            // tuichu
            // 
            this.tuichu.Name = "tuichu";
            this.tuichu.Size = new System.Drawing.Size(189, 22);
            this.tuichu.Text = "彻底退出";
            this.tuichu.Click += new System.EventHandler(this.tuichu_Click);
            // 
            // 智能任务管理
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(473, 483);
            this.Controls.Add(this.xianshikuang);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "智能任务管理";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智能任务管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.智能任务管理_FormClosing);
            this.Load += new System.EventHandler(this.智能任务管理_Load);
            this.cms_菜单.ResumeLayout(false);
            this.caidan2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
