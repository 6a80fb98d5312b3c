namespace AviUtl_ExoExpander
{
    partial class AEE_Main
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Menu_Main = new System.Windows.Forms.MenuStrip();
            this.Menu_Main_File = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Main_File_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Main_File_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Main_File_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Main_File_Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Main_File_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Main_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Main_Help_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.Form_Main_Text_Item_Prev_FPS = new System.Windows.Forms.TextBox();
            this.Form_Main_Label_Item_FPS = new System.Windows.Forms.Label();
            this.Form_Main_Text_Item_After_FPS = new System.Windows.Forms.TextBox();
            this.Form_Main_Label_DscPrev = new System.Windows.Forms.Label();
            this.Form_Main_Label_DscAfter = new System.Windows.Forms.Label();
            this.Form_Main_Text_Item_After_TimeExpand = new System.Windows.Forms.TextBox();
            this.Form_Main_Label_Item_TimeExpand = new System.Windows.Forms.Label();
            this.Form_Main_Text_Item_After_TimeAdd = new System.Windows.Forms.TextBox();
            this.Form_Main_Label_Item_TimeAdd = new System.Windows.Forms.Label();
            this.Menu_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Menu_Main
            // 
            this.Menu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Main_File,
            this.Menu_Main_Help});
            this.Menu_Main.Location = new System.Drawing.Point(0, 0);
            this.Menu_Main.Name = "Menu_Main";
            this.Menu_Main.Size = new System.Drawing.Size(242, 26);
            this.Menu_Main.TabIndex = 0;
            this.Menu_Main.Text = "menuStrip1";
            // 
            // Menu_Main_File
            // 
            this.Menu_Main_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Main_File_Open,
            this.Menu_Main_File_SaveAs,
            this.Menu_Main_File_Save,
            this.Menu_Main_File_Separator1,
            this.Menu_Main_File_Exit});
            this.Menu_Main_File.Name = "Menu_Main_File";
            this.Menu_Main_File.Size = new System.Drawing.Size(85, 22);
            this.Menu_Main_File.Text = "ファイル(&F)";
            // 
            // Menu_Main_File_Open
            // 
            this.Menu_Main_File_Open.Name = "Menu_Main_File_Open";
            this.Menu_Main_File_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.Menu_Main_File_Open.Size = new System.Drawing.Size(237, 22);
            this.Menu_Main_File_Open.Text = "開く(&O)";
            this.Menu_Main_File_Open.Click += new System.EventHandler(this.Menu_Main_File_Open_Click);
            // 
            // Menu_Main_File_SaveAs
            // 
            this.Menu_Main_File_SaveAs.Name = "Menu_Main_File_SaveAs";
            this.Menu_Main_File_SaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.Menu_Main_File_SaveAs.Size = new System.Drawing.Size(237, 22);
            this.Menu_Main_File_SaveAs.Text = "名前を付けて保存(&A)";
            this.Menu_Main_File_SaveAs.Click += new System.EventHandler(this.Menu_Main_File_SaveAs_Click);
            // 
            // Menu_Main_File_Save
            // 
            this.Menu_Main_File_Save.Name = "Menu_Main_File_Save";
            this.Menu_Main_File_Save.Size = new System.Drawing.Size(237, 22);
            this.Menu_Main_File_Save.Text = "上書き保存(&S)";
            this.Menu_Main_File_Save.Click += new System.EventHandler(this.Menu_Main_File_Save_Click);
            // 
            // Menu_Main_File_Separator1
            // 
            this.Menu_Main_File_Separator1.Name = "Menu_Main_File_Separator1";
            this.Menu_Main_File_Separator1.Size = new System.Drawing.Size(234, 6);
            // 
            // Menu_Main_File_Exit
            // 
            this.Menu_Main_File_Exit.Name = "Menu_Main_File_Exit";
            this.Menu_Main_File_Exit.Size = new System.Drawing.Size(237, 22);
            this.Menu_Main_File_Exit.Text = "終了(&X)";
            this.Menu_Main_File_Exit.Click += new System.EventHandler(this.Menu_Main_File_Exit_Click);
            // 
            // Menu_Main_Help
            // 
            this.Menu_Main_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Main_Help_Version});
            this.Menu_Main_Help.Name = "Menu_Main_Help";
            this.Menu_Main_Help.Size = new System.Drawing.Size(75, 22);
            this.Menu_Main_Help.Text = "ヘルプ(&H)";
            // 
            // Menu_Main_Help_Version
            // 
            this.Menu_Main_Help_Version.Name = "Menu_Main_Help_Version";
            this.Menu_Main_Help_Version.Size = new System.Drawing.Size(178, 22);
            this.Menu_Main_Help_Version.Text = "バージョン情報(&V)";
            this.Menu_Main_Help_Version.Click += new System.EventHandler(this.Menu_Main_Help_Version_Click);
            // 
            // Form_Main_Text_Item_Prev_FPS
            // 
            this.Form_Main_Text_Item_Prev_FPS.Location = new System.Drawing.Point(96, 41);
            this.Form_Main_Text_Item_Prev_FPS.Name = "Form_Main_Text_Item_Prev_FPS";
            this.Form_Main_Text_Item_Prev_FPS.ReadOnly = true;
            this.Form_Main_Text_Item_Prev_FPS.Size = new System.Drawing.Size(64, 19);
            this.Form_Main_Text_Item_Prev_FPS.TabIndex = 3;
            this.Form_Main_Text_Item_Prev_FPS.TabStop = false;
            // 
            // Form_Main_Label_Item_FPS
            // 
            this.Form_Main_Label_Item_FPS.AutoSize = true;
            this.Form_Main_Label_Item_FPS.Location = new System.Drawing.Point(12, 44);
            this.Form_Main_Label_Item_FPS.Name = "Form_Main_Label_Item_FPS";
            this.Form_Main_Label_Item_FPS.Size = new System.Drawing.Size(26, 12);
            this.Form_Main_Label_Item_FPS.TabIndex = 2;
            this.Form_Main_Label_Item_FPS.Text = "FPS";
            // 
            // Form_Main_Text_Item_After_FPS
            // 
            this.Form_Main_Text_Item_After_FPS.Enabled = false;
            this.Form_Main_Text_Item_After_FPS.Location = new System.Drawing.Point(166, 41);
            this.Form_Main_Text_Item_After_FPS.Name = "Form_Main_Text_Item_After_FPS";
            this.Form_Main_Text_Item_After_FPS.Size = new System.Drawing.Size(64, 19);
            this.Form_Main_Text_Item_After_FPS.TabIndex = 4;
            this.Form_Main_Text_Item_After_FPS.TextChanged += new System.EventHandler(this.Form_Main_Text_Item_After_FPS_TextChanged);
            // 
            // Form_Main_Label_DscPrev
            // 
            this.Form_Main_Label_DscPrev.AutoSize = true;
            this.Form_Main_Label_DscPrev.Location = new System.Drawing.Point(94, 26);
            this.Form_Main_Label_DscPrev.Name = "Form_Main_Label_DscPrev";
            this.Form_Main_Label_DscPrev.Size = new System.Drawing.Size(41, 12);
            this.Form_Main_Label_DscPrev.TabIndex = 0;
            this.Form_Main_Label_DscPrev.Text = "変更前";
            // 
            // Form_Main_Label_DscAfter
            // 
            this.Form_Main_Label_DscAfter.AutoSize = true;
            this.Form_Main_Label_DscAfter.Location = new System.Drawing.Point(164, 26);
            this.Form_Main_Label_DscAfter.Name = "Form_Main_Label_DscAfter";
            this.Form_Main_Label_DscAfter.Size = new System.Drawing.Size(41, 12);
            this.Form_Main_Label_DscAfter.TabIndex = 1;
            this.Form_Main_Label_DscAfter.Text = "変更後";
            // 
            // Form_Main_Text_Item_After_TimeExpand
            // 
            this.Form_Main_Text_Item_After_TimeExpand.Enabled = false;
            this.Form_Main_Text_Item_After_TimeExpand.Location = new System.Drawing.Point(166, 66);
            this.Form_Main_Text_Item_After_TimeExpand.Name = "Form_Main_Text_Item_After_TimeExpand";
            this.Form_Main_Text_Item_After_TimeExpand.Size = new System.Drawing.Size(64, 19);
            this.Form_Main_Text_Item_After_TimeExpand.TabIndex = 6;
            this.Form_Main_Text_Item_After_TimeExpand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_Main_Text_Item_After_TimeExpand_KeyPress);
            // 
            // Form_Main_Label_Item_TimeExpand
            // 
            this.Form_Main_Label_Item_TimeExpand.AutoSize = true;
            this.Form_Main_Label_Item_TimeExpand.Location = new System.Drawing.Point(12, 69);
            this.Form_Main_Label_Item_TimeExpand.Name = "Form_Main_Label_Item_TimeExpand";
            this.Form_Main_Label_Item_TimeExpand.Size = new System.Drawing.Size(53, 12);
            this.Form_Main_Label_Item_TimeExpand.TabIndex = 5;
            this.Form_Main_Label_Item_TimeExpand.Text = "時間倍率";
            // 
            // Form_Main_Text_Item_After_TimeAdd
            // 
            this.Form_Main_Text_Item_After_TimeAdd.Enabled = false;
            this.Form_Main_Text_Item_After_TimeAdd.Location = new System.Drawing.Point(166, 91);
            this.Form_Main_Text_Item_After_TimeAdd.Name = "Form_Main_Text_Item_After_TimeAdd";
            this.Form_Main_Text_Item_After_TimeAdd.Size = new System.Drawing.Size(64, 19);
            this.Form_Main_Text_Item_After_TimeAdd.TabIndex = 8;
            this.Form_Main_Text_Item_After_TimeAdd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_Main_Text_Item_After_TimeExpand_KeyPress);
            // 
            // Form_Main_Label_Item_TimeAdd
            // 
            this.Form_Main_Label_Item_TimeAdd.AutoSize = true;
            this.Form_Main_Label_Item_TimeAdd.Location = new System.Drawing.Point(12, 94);
            this.Form_Main_Label_Item_TimeAdd.Name = "Form_Main_Label_Item_TimeAdd";
            this.Form_Main_Label_Item_TimeAdd.Size = new System.Drawing.Size(53, 12);
            this.Form_Main_Label_Item_TimeAdd.TabIndex = 7;
            this.Form_Main_Label_Item_TimeAdd.Text = "時間加算";
            // 
            // AEE_Main
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 122);
            this.Controls.Add(this.Form_Main_Label_DscAfter);
            this.Controls.Add(this.Form_Main_Label_DscPrev);
            this.Controls.Add(this.Form_Main_Label_Item_TimeAdd);
            this.Controls.Add(this.Form_Main_Label_Item_TimeExpand);
            this.Controls.Add(this.Form_Main_Text_Item_After_TimeAdd);
            this.Controls.Add(this.Form_Main_Label_Item_FPS);
            this.Controls.Add(this.Form_Main_Text_Item_After_TimeExpand);
            this.Controls.Add(this.Form_Main_Text_Item_After_FPS);
            this.Controls.Add(this.Form_Main_Text_Item_Prev_FPS);
            this.Controls.Add(this.Menu_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.Menu_Main;
            this.MaximizeBox = false;
            this.Name = "AEE_Main";
            this.Text = "Exo Expander";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form_DragEnter);
            this.Menu_Main.ResumeLayout(false);
            this.Menu_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip Menu_Main;
        private System.Windows.Forms.ToolStripMenuItem Menu_Main_File;
        private System.Windows.Forms.ToolStripMenuItem Menu_Main_File_Open;
        private System.Windows.Forms.ToolStripMenuItem Menu_Main_File_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem Menu_Main_File_Save;
        private System.Windows.Forms.ToolStripSeparator Menu_Main_File_Separator1;
        private System.Windows.Forms.ToolStripMenuItem Menu_Main_File_Exit;
        private System.Windows.Forms.ToolStripMenuItem Menu_Main_Help;
        private System.Windows.Forms.ToolStripMenuItem Menu_Main_Help_Version;
        private System.Windows.Forms.TextBox Form_Main_Text_Item_Prev_FPS;
        private System.Windows.Forms.Label Form_Main_Label_Item_FPS;
        private System.Windows.Forms.TextBox Form_Main_Text_Item_After_FPS;
        private System.Windows.Forms.Label Form_Main_Label_DscPrev;
        private System.Windows.Forms.Label Form_Main_Label_DscAfter;
        private System.Windows.Forms.TextBox Form_Main_Text_Item_After_TimeExpand;
        private System.Windows.Forms.Label Form_Main_Label_Item_TimeExpand;
        private System.Windows.Forms.TextBox Form_Main_Text_Item_After_TimeAdd;
        private System.Windows.Forms.Label Form_Main_Label_Item_TimeAdd;
    }
}
