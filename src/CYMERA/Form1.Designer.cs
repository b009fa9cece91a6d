namespace CYMERA
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Beenden = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Info = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.TabComfoAir = new System.Windows.Forms.TabPage();
            this.ButtonCA_Clear = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBoxCA_CmdTX = new System.Windows.Forms.TextBox();
            this.BoxCA_IO = new System.Windows.Forms.RichTextBox();
            this.TextBoxCA_DataTX = new System.Windows.Forms.TextBox();
            this.ButtonCA_TX = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ButtonCA_Close = new System.Windows.Forms.Button();
            this.ButtonCA_Open = new System.Windows.Forms.Button();
            this.CBox_Comfoair = new System.Windows.Forms.ComboBox();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.menuStrip.SuspendLayout();
            this.TabComfoAir.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(784, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.MenuItem_Beenden});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(117, 6);
            // 
            // MenuItem_Beenden
            // 
            this.MenuItem_Beenden.Name = "MenuItem_Beenden";
            this.MenuItem_Beenden.Size = new System.Drawing.Size(120, 22);
            this.MenuItem_Beenden.Text = "Beenden";
            this.MenuItem_Beenden.Click += new System.EventHandler(this.MenuItem_Beenden_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Info});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            this.toolStripMenuItem1.Text = "?";
            // 
            // MenuItem_Info
            // 
            this.MenuItem_Info.Name = "MenuItem_Info";
            this.MenuItem_Info.Size = new System.Drawing.Size(95, 22);
            this.MenuItem_Info.Text = "Info";
            this.MenuItem_Info.Click += new System.EventHandler(this.MenuItem_Info_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(116, 29);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 3;
            this.button1.Text = "Schliessen";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(23, 29);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "Öffnen";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(209, 32);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(104, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // TabComfoAir
            // 
            this.TabComfoAir.Controls.Add(this.ButtonCA_Clear);
            this.TabComfoAir.Controls.Add(this.label2);
            this.TabComfoAir.Controls.Add(this.label1);
            this.TabComfoAir.Controls.Add(this.TextBoxCA_CmdTX);
            this.TabComfoAir.Controls.Add(this.BoxCA_IO);
            this.TabComfoAir.Controls.Add(this.TextBoxCA_DataTX);
            this.TabComfoAir.Controls.Add(this.ButtonCA_TX);
            this.TabComfoAir.Controls.Add(this.groupBox2);
            this.TabComfoAir.Location = new System.Drawing.Point(4, 22);
            this.TabComfoAir.Name = "TabComfoAir";
            this.TabComfoAir.Padding = new System.Windows.Forms.Padding(3);
            this.TabComfoAir.Size = new System.Drawing.Size(752, 399);
            this.TabComfoAir.TabIndex = 2;
            this.TabComfoAir.Text = "ComfoAir";
            this.TabComfoAir.UseVisualStyleBackColor = true;
            // 
            // ButtonCA_Clear
            // 
            this.ButtonCA_Clear.Location = new System.Drawing.Point(29, 350);
            this.ButtonCA_Clear.Name = "ButtonCA_Clear";
            this.ButtonCA_Clear.Size = new System.Drawing.Size(75, 25);
            this.ButtonCA_Clear.TabIndex = 9;
            this.ButtonCA_Clear.Text = "Löschen";
            this.ButtonCA_Clear.UseVisualStyleBackColor = true;
            this.ButtonCA_Clear.Click += new System.EventHandler(this.ButtonCA_Clear_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(244, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Daten:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(119, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Befehl:";
            // 
            // TextBoxCA_CmdTX
            // 
            this.TextBoxCA_CmdTX.Location = new System.Drawing.Point(165, 128);
            this.TextBoxCA_CmdTX.Name = "TextBoxCA_CmdTX";
            this.TextBoxCA_CmdTX.Size = new System.Drawing.Size(32, 20);
            this.TextBoxCA_CmdTX.TabIndex = 6;
            this.TextBoxCA_CmdTX.Text = "69";
            // 
            // BoxCA_IO
            // 
            this.BoxCA_IO.Location = new System.Drawing.Point(29, 174);
            this.BoxCA_IO.Name = "BoxCA_IO";
            this.BoxCA_IO.Size = new System.Drawing.Size(520, 170);
            this.BoxCA_IO.TabIndex = 5;
            this.BoxCA_IO.Text = "";
            // 
            // TextBoxCA_DataTX
            // 
            this.TextBoxCA_DataTX.Location = new System.Drawing.Point(289, 128);
            this.TextBoxCA_DataTX.Name = "TextBoxCA_DataTX";
            this.TextBoxCA_DataTX.Size = new System.Drawing.Size(260, 20);
            this.TextBoxCA_DataTX.TabIndex = 4;
            // 
            // ButtonCA_TX
            // 
            this.ButtonCA_TX.Location = new System.Drawing.Point(29, 125);
            this.ButtonCA_TX.Name = "ButtonCA_TX";
            this.ButtonCA_TX.Size = new System.Drawing.Size(75, 25);
            this.ButtonCA_TX.TabIndex = 3;
            this.ButtonCA_TX.Text = "Senden";
            this.ButtonCA_TX.UseVisualStyleBackColor = true;
            this.ButtonCA_TX.Click += new System.EventHandler(this.ButtonCA_TX_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ButtonCA_Close);
            this.groupBox2.Controls.Add(this.ButtonCA_Open);
            this.groupBox2.Controls.Add(this.CBox_Comfoair);
            this.groupBox2.Location = new System.Drawing.Point(6, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(347, 76);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "COM-Port";
            // 
            // ButtonCA_Close
            // 
            this.ButtonCA_Close.Location = new System.Drawing.Point(116, 29);
            this.ButtonCA_Close.Name = "ButtonCA_Close";
            this.ButtonCA_Close.Size = new System.Drawing.Size(75, 25);
            this.ButtonCA_Close.TabIndex = 3;
            this.ButtonCA_Close.Text = "Schliessen";
            this.ButtonCA_Close.UseVisualStyleBackColor = true;
            this.ButtonCA_Close.Click += new System.EventHandler(this.ButtonCA_Close_Click);
            // 
            // ButtonCA_Open
            // 
            this.ButtonCA_Open.Location = new System.Drawing.Point(23, 29);
            this.ButtonCA_Open.Name = "ButtonCA_Open";
            this.ButtonCA_Open.Size = new System.Drawing.Size(75, 25);
            this.ButtonCA_Open.TabIndex = 2;
            this.ButtonCA_Open.Text = "Öffnen";
            this.ButtonCA_Open.UseVisualStyleBackColor = true;
            this.ButtonCA_Open.Click += new System.EventHandler(this.ButtonCA_Open_Click);
            // 
            // CBox_Comfoair
            // 
            this.CBox_Comfoair.FormattingEnabled = true;
            this.CBox_Comfoair.Location = new System.Drawing.Point(209, 32);
            this.CBox_Comfoair.Name = "CBox_Comfoair";
            this.CBox_Comfoair.Size = new System.Drawing.Size(104, 21);
            this.CBox_Comfoair.TabIndex = 1;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.TabComfoAir);
            this.TabControl.Location = new System.Drawing.Point(12, 27);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(760, 425);
            this.TabControl.TabIndex = 17;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 464);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "ComfoPC";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.TabComfoAir.ResumeLayout(false);
            this.TabComfoAir.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.TabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Beenden;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Info;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TabPage TabComfoAir;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button ButtonCA_Close;
        private System.Windows.Forms.Button ButtonCA_Open;
        private System.Windows.Forms.ComboBox CBox_Comfoair;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.RichTextBox BoxCA_IO;
        private System.Windows.Forms.TextBox TextBoxCA_DataTX;
        private System.Windows.Forms.Button ButtonCA_TX;
        private System.Windows.Forms.TextBox TextBoxCA_CmdTX;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ButtonCA_Clear;
    }
}
