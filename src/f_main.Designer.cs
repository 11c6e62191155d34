namespace LightenXLS
{
    partial class f_main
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(f_main));
            this.btnExec = new System.Windows.Forms.Button();
            this.btnUpSetting = new System.Windows.Forms.Button();
            this.txtInFilePath = new System.Windows.Forms.TextBox();
            this.txtTargetSheet = new System.Windows.Forms.TextBox();
            this.lblTgtSht = new System.Windows.Forms.Label();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.btnRefFile = new System.Windows.Forms.Button();
            this.gbcharset = new System.Windows.Forms.GroupBox();
            this.rdUTF8 = new System.Windows.Forms.RadioButton();
            this.rdJIS = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.gpLang = new System.Windows.Forms.GroupBox();
            this.rdEnglish = new System.Windows.Forms.RadioButton();
            this.rdJapanese = new System.Windows.Forms.RadioButton();
            this.chkAutoOpen = new System.Windows.Forms.CheckBox();
            this.pbFooter = new System.Windows.Forms.PictureBox();
            this.gbcharset.SuspendLayout();
            this.gpLang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFooter)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExec
            // 
            this.btnExec.Location = new System.Drawing.Point(329, 115);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(70, 22);
            this.btnExec.TabIndex = 0;
            this.btnExec.Text = "変換";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // btnUpSetting
            // 
            this.btnUpSetting.Location = new System.Drawing.Point(329, 143);
            this.btnUpSetting.Name = "btnUpSetting";
            this.btnUpSetting.Size = new System.Drawing.Size(70, 27);
            this.btnUpSetting.TabIndex = 1;
            this.btnUpSetting.Text = "設定更新";
            this.btnUpSetting.UseVisualStyleBackColor = true;
            this.btnUpSetting.Click += new System.EventHandler(this.btnUpSetting_Click);
            // 
            // txtInFilePath
            // 
            this.txtInFilePath.Location = new System.Drawing.Point(33, 33);
            this.txtInFilePath.Name = "txtInFilePath";
            this.txtInFilePath.Size = new System.Drawing.Size(301, 19);
            this.txtInFilePath.TabIndex = 2;
            // 
            // txtTargetSheet
            // 
            this.txtTargetSheet.Location = new System.Drawing.Point(148, 145);
            this.txtTargetSheet.Name = "txtTargetSheet";
            this.txtTargetSheet.Size = new System.Drawing.Size(146, 19);
            this.txtTargetSheet.TabIndex = 3;
            // 
            // lblTgtSht
            // 
            this.lblTgtSht.AutoSize = true;
            this.lblTgtSht.Location = new System.Drawing.Point(61, 152);
            this.lblTgtSht.Name = "lblTgtSht";
            this.lblTgtSht.Size = new System.Drawing.Size(81, 12);
            this.lblTgtSht.TabIndex = 4;
            this.lblTgtSht.Text = "変換対象シート";
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(31, 18);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(87, 12);
            this.lblFilePath.TabIndex = 5;
            this.lblFilePath.Text = "変換対象ファイル";
            // 
            // btnRefFile
            // 
            this.btnRefFile.Location = new System.Drawing.Point(329, 30);
            this.btnRefFile.Name = "btnRefFile";
            this.btnRefFile.Size = new System.Drawing.Size(70, 22);
            this.btnRefFile.TabIndex = 6;
            this.btnRefFile.Text = "参照";
            this.btnRefFile.UseVisualStyleBackColor = true;
            this.btnRefFile.Click += new System.EventHandler(this.btnRefFile_Click);
            // 
            // gbcharset
            // 
            this.gbcharset.Controls.Add(this.rdUTF8);
            this.gbcharset.Controls.Add(this.rdJIS);
            this.gbcharset.Location = new System.Drawing.Point(191, 63);
            this.gbcharset.Name = "gbcharset";
            this.gbcharset.Size = new System.Drawing.Size(101, 66);
            this.gbcharset.TabIndex = 7;
            this.gbcharset.TabStop = false;
            this.gbcharset.Text = "文字コード";
            // 
            // rdUTF8
            // 
            this.rdUTF8.AutoSize = true;
            this.rdUTF8.Location = new System.Drawing.Point(14, 42);
            this.rdUTF8.Name = "rdUTF8";
            this.rdUTF8.Size = new System.Drawing.Size(57, 16);
            this.rdUTF8.TabIndex = 1;
            this.rdUTF8.Text = "UTF-8";
            this.rdUTF8.UseVisualStyleBackColor = true;
            // 
            // rdJIS
            // 
            this.rdJIS.AutoSize = true;
            this.rdJIS.Checked = true;
            this.rdJIS.Location = new System.Drawing.Point(13, 21);
            this.rdJIS.Name = "rdJIS";
            this.rdJIS.Size = new System.Drawing.Size(70, 16);
            this.rdJIS.TabIndex = 0;
            this.rdJIS.TabStop = true;
            this.rdJIS.Text = "Shift-JIS";
            this.rdJIS.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(329, 179);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(69, 25);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gpLang
            // 
            this.gpLang.Controls.Add(this.rdEnglish);
            this.gpLang.Controls.Add(this.rdJapanese);
            this.gpLang.Location = new System.Drawing.Point(33, 63);
            this.gpLang.Name = "gpLang";
            this.gpLang.Size = new System.Drawing.Size(138, 66);
            this.gpLang.TabIndex = 9;
            this.gpLang.TabStop = false;
            this.gpLang.Text = "使用言語";
            // 
            // rdEnglish
            // 
            this.rdEnglish.AutoSize = true;
            this.rdEnglish.Location = new System.Drawing.Point(14, 44);
            this.rdEnglish.Name = "rdEnglish";
            this.rdEnglish.Size = new System.Drawing.Size(60, 16);
            this.rdEnglish.TabIndex = 1;
            this.rdEnglish.Text = "English";
            this.rdEnglish.UseVisualStyleBackColor = true;
            // 
            // rdJapanese
            // 
            this.rdJapanese.AutoSize = true;
            this.rdJapanese.Checked = true;
            this.rdJapanese.Location = new System.Drawing.Point(14, 21);
            this.rdJapanese.Name = "rdJapanese";
            this.rdJapanese.Size = new System.Drawing.Size(59, 16);
            this.rdJapanese.TabIndex = 0;
            this.rdJapanese.TabStop = true;
            this.rdJapanese.Text = "日本語";
            this.rdJapanese.UseVisualStyleBackColor = true;
            // 
            // chkAutoOpen
            // 
            this.chkAutoOpen.AutoSize = true;
            this.chkAutoOpen.Location = new System.Drawing.Point(318, 85);
            this.chkAutoOpen.Name = "chkAutoOpen";
            this.chkAutoOpen.Size = new System.Drawing.Size(78, 16);
            this.chkAutoOpen.TabIndex = 10;
            this.chkAutoOpen.Text = "変換後開く";
            this.chkAutoOpen.UseVisualStyleBackColor = true;
            // 
            // pbFooter
            // 
            this.pbFooter.Image = ((System.Drawing.Image)(resources.GetObject("pbFooter.Image")));
            this.pbFooter.Location = new System.Drawing.Point(-5, 210);
            this.pbFooter.Name = "pbFooter";
            this.pbFooter.Size = new System.Drawing.Size(448, 31);
            this.pbFooter.TabIndex = 11;
            this.pbFooter.TabStop = false;
            this.pbFooter.Click += new System.EventHandler(this.pbFooter_Click_1);
            // 
            // f_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 240);
            this.Controls.Add(this.pbFooter);
            this.Controls.Add(this.chkAutoOpen);
            this.Controls.Add(this.gpLang);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbcharset);
            this.Controls.Add(this.btnRefFile);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.lblTgtSht);
            this.Controls.Add(this.txtTargetSheet);
            this.Controls.Add(this.txtInFilePath);
            this.Controls.Add(this.btnUpSetting);
            this.Controls.Add(this.btnExec);
            this.Name = "f_main";
            this.Text = "LighenXLS";
            this.gbcharset.ResumeLayout(false);
            this.gbcharset.PerformLayout();
            this.gpLang.ResumeLayout(false);
            this.gpLang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFooter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.Button btnUpSetting;
        private System.Windows.Forms.TextBox txtInFilePath;
        private System.Windows.Forms.TextBox txtTargetSheet;
        private System.Windows.Forms.Label lblTgtSht;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Button btnRefFile;
        private System.Windows.Forms.GroupBox gbcharset;
        private System.Windows.Forms.RadioButton rdUTF8;
        private System.Windows.Forms.RadioButton rdJIS;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gpLang;
        private System.Windows.Forms.RadioButton rdEnglish;
        private System.Windows.Forms.RadioButton rdJapanese;
        private System.Windows.Forms.CheckBox chkAutoOpen;
        private System.Windows.Forms.PictureBox pbFooter;
    }
}
