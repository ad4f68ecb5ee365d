namespace tool
{
    partial class appReg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(appReg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonEXIT = new System.Windows.Forms.Button();
            this.textBox_regCode = new System.Windows.Forms.TextBox();
            this.textBox_regCode6 = new System.Windows.Forms.TextBox();
            this.button_write = new System.Windows.Forms.Button();
            this.comboBox_software = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonEXIT);
            this.groupBox1.Controls.Add(this.textBox_regCode);
            this.groupBox1.Controls.Add(this.textBox_regCode6);
            this.groupBox1.Controls.Add(this.button_write);
            this.groupBox1.Controls.Add(this.comboBox_software);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(14, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(522, 120);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GROUP_BOX";
            // 
            // buttonEXIT
            // 
            this.buttonEXIT.Location = new System.Drawing.Point(418, 82);
            this.buttonEXIT.Name = "buttonEXIT";
            this.buttonEXIT.Size = new System.Drawing.Size(75, 23);
            this.buttonEXIT.TabIndex = 18;
            this.buttonEXIT.Text = "EXIT";
            this.buttonEXIT.UseVisualStyleBackColor = true;
            this.buttonEXIT.Click += new System.EventHandler(this.buttonEXIT_Click);
            // 
            // textBox_regCode
            // 
            this.textBox_regCode.Location = new System.Drawing.Point(62, 55);
            this.textBox_regCode.Name = "textBox_regCode";
            this.textBox_regCode.Size = new System.Drawing.Size(431, 21);
            this.textBox_regCode.TabIndex = 17;
            // 
            // textBox_regCode6
            // 
            this.textBox_regCode6.Location = new System.Drawing.Point(284, 26);
            this.textBox_regCode6.Name = "textBox_regCode6";
            this.textBox_regCode6.ReadOnly = true;
            this.textBox_regCode6.Size = new System.Drawing.Size(209, 21);
            this.textBox_regCode6.TabIndex = 16;
            // 
            // button_write
            // 
            this.button_write.Location = new System.Drawing.Point(337, 82);
            this.button_write.Name = "button_write";
            this.button_write.Size = new System.Drawing.Size(75, 23);
            this.button_write.TabIndex = 15;
            this.button_write.Text = "SAVE";
            this.button_write.UseVisualStyleBackColor = true;
            this.button_write.Click += new System.EventHandler(this.button_write_Click);
            // 
            // comboBox_software
            // 
            this.comboBox_software.FormattingEnabled = true;
            this.comboBox_software.Items.AddRange(new object[] {
            "",
            "normemex",
            "normemex_01",
            "normemex_CYMIS_V7",
            "normemex_FF",
            "loading",
            "normemex_test",
            "TGKW_WELVETRA",
            "tiger",
            "welvetra",
            "book",
            "dortanix",
            "welvetra"});
            this.comboBox_software.Location = new System.Drawing.Point(62, 27);
            this.comboBox_software.Name = "comboBox_software";
            this.comboBox_software.Size = new System.Drawing.Size(160, 20);
            this.comboBox_software.TabIndex = 14;
            this.comboBox_software.TextChanged += new System.EventHandler(this.comboBox_software_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "CODE:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "NAME:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "CODE6:";
            // 
            // appReg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 148);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "appReg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "title";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_regCode6;
        private System.Windows.Forms.Button button_write;
        private System.Windows.Forms.ComboBox comboBox_software;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_regCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonEXIT;
        private System.Windows.Forms.Label label3;
    }
}
