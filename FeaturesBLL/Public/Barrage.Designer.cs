namespace FeaturesBLL.Public
{
    partial class Barrage
    {
        private System.Windows.Forms.Label wenzi;
        private System.Windows.Forms.Timer yidong;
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wenzi = new System.Windows.Forms.Label();
            this.yidong = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // wenzi
            // 
            this.wenzi.AutoSize = true;
            this.wenzi.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wenzi.ForeColor = System.Drawing.Color.Yellow;
            this.wenzi.Location = new System.Drawing.Point(0, 0);
            this.wenzi.Name = "wenzi";
            this.wenzi.TabIndex = 0;
            // 
            // yidong
            // 
            this.yidong.Interval = 30;
            this.yidong.Tick += new System.EventHandler(this.yidong_Tick);
            // 
            // Barrage
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.wenzi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Barrage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "文字闹钟";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Black;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
