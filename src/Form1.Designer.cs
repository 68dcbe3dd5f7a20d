namespace k_config{

	partial class Form1 {

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースを破棄する
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSaveFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSaveAsFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemVerInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.label13 = new System.Windows.Forms.Label();
			this.comboCtrl = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.buttonAllWrite = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.checkTest = new System.Windows.Forms.CheckBox();
			this.buttonLoad = new System.Windows.Forms.Button();
			this.textSerialNo = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.buttonGraph = new System.Windows.Forms.Button();
			this.comboPortName = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.labelCommState = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonWrite = new System.Windows.Forms.Button();
			this.buttonRead = new System.Windows.Forms.Button();
			this.checkConnect = new System.Windows.Forms.CheckBox();
			this.gridOut = new System.Windows.Forms.DataGridView();
			this.colCh1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCh2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCh3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelFileName = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboCh3 = new System.Windows.Forms.ComboBox();
			this.comboCh2 = new System.Windows.Forms.ComboBox();
			this.comboCh1 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.statusStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridOut)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripProgressBar1,
				this.statusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 324);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(512, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
			this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(11, 17);
			this.statusLabel.Text = "a";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemFile,
				this.menuItemHelp});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(512, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// menuItemFile
			// 
			this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemOpenFile,
				this.toolStripSeparator1,
				this.menuItemSaveFile,
				this.menuItemSaveAsFile,
				this.toolStripSeparator2,
				this.menuItemExit});
			this.menuItemFile.Name = "menuItemFile";
			this.menuItemFile.Size = new System.Drawing.Size(66, 20);
			this.menuItemFile.Text = "ファイル(&F)";
			// 
			// menuItemOpenFile
			// 
			this.menuItemOpenFile.Name = "menuItemOpenFile";
			this.menuItemOpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.menuItemOpenFile.Size = new System.Drawing.Size(179, 22);
			this.menuItemOpenFile.Text = "開く(&O)";
			this.menuItemOpenFile.Click += new System.EventHandler(this.menuItemOpenFile_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
			// 
			// menuItemSaveFile
			// 
			this.menuItemSaveFile.Name = "menuItemSaveFile";
			this.menuItemSaveFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.menuItemSaveFile.Size = new System.Drawing.Size(179, 22);
			this.menuItemSaveFile.Text = "上書き保存(&S)";
			this.menuItemSaveFile.Click += new System.EventHandler(this.menuItemSaveFile_Click);
			// 
			// menuItemSaveAsFile
			// 
			this.menuItemSaveAsFile.Name = "menuItemSaveAsFile";
			this.menuItemSaveAsFile.Size = new System.Drawing.Size(179, 22);
			this.menuItemSaveAsFile.Text = "名前を付けて保存(&A)";
			this.menuItemSaveAsFile.Click += new System.EventHandler(this.menuItemSaveAsFile_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
			// 
			// menuItemExit
			// 
			this.menuItemExit.Name = "menuItemExit";
			this.menuItemExit.Size = new System.Drawing.Size(179, 22);
			this.menuItemExit.Text = "終了(&X)";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemVerInfo});
			this.menuItemHelp.Name = "menuItemHelp";
			this.menuItemHelp.Size = new System.Drawing.Size(62, 20);
			this.menuItemHelp.Text = "ヘルプ(&H)";
			// 
			// menuItemVerInfo
			// 
			this.menuItemVerInfo.Name = "menuItemVerInfo";
			this.menuItemVerInfo.Size = new System.Drawing.Size(155, 22);
			this.menuItemVerInfo.Text = "バージョン情報(&A)";
			this.menuItemVerInfo.Click += new System.EventHandler(this.menuItemVerInfo_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 24);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AutoScroll = true;
			this.splitContainer1.Panel1.Controls.Add(this.label13);
			this.splitContainer1.Panel1.Controls.Add(this.comboCtrl);
			this.splitContainer1.Panel1.Controls.Add(this.label12);
			this.splitContainer1.Panel1.Controls.Add(this.label14);
			this.splitContainer1.Panel1.Controls.Add(this.buttonAllWrite);
			this.splitContainer1.Panel1.Controls.Add(this.label7);
			this.splitContainer1.Panel1.Controls.Add(this.checkTest);
			this.splitContainer1.Panel1.Controls.Add(this.buttonLoad);
			this.splitContainer1.Panel1.Controls.Add(this.textSerialNo);
			this.splitContainer1.Panel1.Controls.Add(this.label11);
			this.splitContainer1.Panel1.Controls.Add(this.buttonCancel);
			this.splitContainer1.Panel1.Controls.Add(this.label10);
			this.splitContainer1.Panel1.Controls.Add(this.buttonGraph);
			this.splitContainer1.Panel1.Controls.Add(this.comboPortName);
			this.splitContainer1.Panel1.Controls.Add(this.label8);
			this.splitContainer1.Panel1.Controls.Add(this.labelCommState);
			this.splitContainer1.Panel1.Controls.Add(this.label6);
			this.splitContainer1.Panel1.Controls.Add(this.buttonSave);
			this.splitContainer1.Panel1.Controls.Add(this.buttonWrite);
			this.splitContainer1.Panel1.Controls.Add(this.buttonRead);
			this.splitContainer1.Panel1.Controls.Add(this.checkConnect);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.gridOut);
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Size = new System.Drawing.Size(512, 300);
			this.splitContainer1.SplitterDistance = 232;
			this.splitContainer1.TabIndex = 2;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(11, 131);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(78, 12);
			this.label13.TabIndex = 24;
			this.label13.Text = "ダウンロード・・・";
			// 
			// comboCtrl
			// 
			this.comboCtrl.FormattingEnabled = true;
			this.comboCtrl.Location = new System.Drawing.Point(79, 273);
			this.comboCtrl.Name = "comboCtrl";
			this.comboCtrl.Size = new System.Drawing.Size(42, 20);
			this.comboCtrl.TabIndex = 23;
			this.comboCtrl.Visible = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(11, 158);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(76, 12);
			this.label12.TabIndex = 23;
			this.label12.Text = "アップロード・・・";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(11, 276);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(63, 12);
			this.label14.TabIndex = 22;
			this.label14.Text = "制御モード：";
			this.label14.Visible = false;
			// 
			// buttonAllWrite
			// 
			this.buttonAllWrite.Location = new System.Drawing.Point(159, 154);
			this.buttonAllWrite.Name = "buttonAllWrite";
			this.buttonAllWrite.Size = new System.Drawing.Size(60, 21);
			this.buttonAllWrite.TabIndex = 22;
			this.buttonAllWrite.Text = "全て";
			this.buttonAllWrite.UseVisualStyleBackColor = true;
			this.buttonAllWrite.Click += new System.EventHandler(this.buttonAllWrite_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(11, 192);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(110, 12);
			this.label7.TabIndex = 19;
			this.label7.Text = "FlashROMへアクセス：";
			// 
			// checkTest
			// 
			this.checkTest.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkTest.Enabled = false;
			this.checkTest.Location = new System.Drawing.Point(177, 271);
			this.checkTest.Name = "checkTest";
			this.checkTest.Size = new System.Drawing.Size(42, 22);
			this.checkTest.TabIndex = 6;
			this.checkTest.Text = "テストモード";
			this.checkTest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkTest.UseVisualStyleBackColor = true;
			this.checkTest.Visible = false;
			// 
			// buttonLoad
			// 
			this.buttonLoad.Enabled = false;
			this.buttonLoad.Location = new System.Drawing.Point(159, 207);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(60, 21);
			this.buttonLoad.TabIndex = 18;
			this.buttonLoad.Text = "ロード";
			this.buttonLoad.UseVisualStyleBackColor = true;
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			// 
			// textSerialNo
			// 
			this.textSerialNo.Enabled = false;
			this.textSerialNo.Location = new System.Drawing.Point(172, 247);
			this.textSerialNo.Name = "textSerialNo";
			this.textSerialNo.ReadOnly = true;
			this.textSerialNo.Size = new System.Drawing.Size(47, 19);
			this.textSerialNo.TabIndex = 15;
			this.textSerialNo.Text = "0000";
			this.textSerialNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textSerialNo.Validated += new System.EventHandler(this.textSerialNo_Validated);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(43, 250);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(123, 12);
			this.label11.TabIndex = 14;
			this.label11.Text = "シリアルNo・・・ LotNo.\u3000-";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Enabled = false;
			this.buttonCancel.Location = new System.Drawing.Point(159, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(60, 21);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "中\u3000断";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label10.Location = new System.Drawing.Point(5, 5);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(57, 12);
			this.label10.TabIndex = 12;
			this.label10.Text = "通信情報";
			// 
			// buttonGraph
			// 
			this.buttonGraph.Enabled = false;
			this.buttonGraph.Location = new System.Drawing.Point(131, 271);
			this.buttonGraph.Name = "buttonGraph";
			this.buttonGraph.Size = new System.Drawing.Size(40, 22);
			this.buttonGraph.TabIndex = 0;
			this.buttonGraph.Text = "グラフ表示";
			this.buttonGraph.UseVisualStyleBackColor = true;
			this.buttonGraph.Visible = false;
			// 
			// comboPortName
			// 
			this.comboPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPortName.FormattingEnabled = true;
			this.comboPortName.Location = new System.Drawing.Point(91, 28);
			this.comboPortName.Name = "comboPortName";
			this.comboPortName.Size = new System.Drawing.Size(62, 20);
			this.comboPortName.Sorted = true;
			this.comboPortName.TabIndex = 11;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(11, 32);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(63, 12);
			this.label8.TabIndex = 10;
			this.label8.Text = "通信ポート：";
			// 
			// labelCommState
			// 
			this.labelCommState.AutoSize = true;
			this.labelCommState.Location = new System.Drawing.Point(11, 76);
			this.labelCommState.Name = "labelCommState";
			this.labelCommState.Size = new System.Drawing.Size(59, 12);
			this.labelCommState.TabIndex = 9;
			this.labelCommState.Text = "通信状態：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 107);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 12);
			this.label6.TabIndex = 7;
			this.label6.Text = "出力設定：";
			// 
			// buttonSave
			// 
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(93, 207);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(60, 21);
			this.buttonSave.TabIndex = 5;
			this.buttonSave.Text = "セーブ";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonWrite
			// 
			this.buttonWrite.Enabled = false;
			this.buttonWrite.Location = new System.Drawing.Point(93, 154);
			this.buttonWrite.Name = "buttonWrite";
			this.buttonWrite.Size = new System.Drawing.Size(60, 21);
			this.buttonWrite.TabIndex = 4;
			this.buttonWrite.Text = "変更のみ";
			this.buttonWrite.UseVisualStyleBackColor = true;
			this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
			// 
			// buttonRead
			// 
			this.buttonRead.Enabled = false;
			this.buttonRead.Location = new System.Drawing.Point(159, 127);
			this.buttonRead.Name = "buttonRead";
			this.buttonRead.Size = new System.Drawing.Size(60, 21);
			this.buttonRead.TabIndex = 3;
			this.buttonRead.Text = "全て";
			this.buttonRead.UseVisualStyleBackColor = true;
			this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
			// 
			// checkConnect
			// 
			this.checkConnect.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkConnect.Location = new System.Drawing.Point(159, 28);
			this.checkConnect.Name = "checkConnect";
			this.checkConnect.Size = new System.Drawing.Size(60, 21);
			this.checkConnect.TabIndex = 1;
			this.checkConnect.Text = "接\u3000続";
			this.checkConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkConnect.UseVisualStyleBackColor = true;
			this.checkConnect.Click += new System.EventHandler(this.checkConnect_Click);
			// 
			// gridOut
			// 
			this.gridOut.AllowUserToAddRows = false;
			this.gridOut.AllowUserToDeleteRows = false;
			this.gridOut.AllowUserToResizeColumns = false;
			this.gridOut.AllowUserToResizeRows = false;
			this.gridOut.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridOut.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.gridOut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridOut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colCh1,
				this.colCh2,
				this.colCh3});
			this.gridOut.Cursor = System.Windows.Forms.Cursors.Default;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.Format = "N0";
			dataGridViewCellStyle2.NullValue = "0";
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridOut.DefaultCellStyle = dataGridViewCellStyle2;
			this.gridOut.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridOut.Location = new System.Drawing.Point(0, 119);
			this.gridOut.MultiSelect = false;
			this.gridOut.Name = "gridOut";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridOut.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.gridOut.RowHeadersWidth = 70;
			this.gridOut.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.gridOut.RowTemplate.Height = 20;
			this.gridOut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.gridOut.Size = new System.Drawing.Size(274, 179);
			this.gridOut.TabIndex = 1;
			this.gridOut.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridOut_CellEndEdit);
			// 
			// colCh1
			// 
			this.colCh1.HeaderText = "1";
			this.colCh1.Name = "colCh1";
			this.colCh1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCh2
			// 
			this.colCh2.HeaderText = "2";
			this.colCh2.Name = "colCh2";
			this.colCh2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCh3
			// 
			this.colCh3.HeaderText = "3";
			this.colCh3.Name = "colCh3";
			this.colCh3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colCh3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelFileName);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.comboCh3);
			this.panel1.Controls.Add(this.comboCh2);
			this.panel1.Controls.Add(this.comboCh1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(274, 119);
			this.panel1.TabIndex = 0;
			// 
			// labelFileName
			// 
			this.labelFileName.AutoSize = true;
			this.labelFileName.Location = new System.Drawing.Point(120, 6);
			this.labelFileName.Name = "labelFileName";
			this.labelFileName.Size = new System.Drawing.Size(45, 12);
			this.labelFileName.TabIndex = 24;
			this.labelFileName.Text = "ファイル：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.Location = new System.Drawing.Point(6, 6);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(98, 12);
			this.label9.TabIndex = 8;
			this.label9.Text = "type-K設定情報";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(15, 98);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 12);
			this.label5.TabIndex = 7;
			this.label5.Text = "出力設定：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(120, 84);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "CH3";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(120, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(27, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "CH2";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(120, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(27, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "CH1";
			// 
			// comboCh3
			// 
			this.comboCh3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCh3.FormattingEnabled = true;
			this.comboCh3.Location = new System.Drawing.Point(162, 81);
			this.comboCh3.Name = "comboCh3";
			this.comboCh3.Size = new System.Drawing.Size(97, 20);
			this.comboCh3.TabIndex = 3;
			this.comboCh3.SelectedIndexChanged += new System.EventHandler(this.comboCh3_SelectedIndexChanged);
			// 
			// comboCh2
			// 
			this.comboCh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCh2.FormattingEnabled = true;
			this.comboCh2.Location = new System.Drawing.Point(162, 55);
			this.comboCh2.Name = "comboCh2";
			this.comboCh2.Size = new System.Drawing.Size(97, 20);
			this.comboCh2.TabIndex = 2;
			this.comboCh2.SelectedIndexChanged += new System.EventHandler(this.comboCh2_SelectedIndexChanged);
			// 
			// comboCh1
			// 
			this.comboCh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCh1.FormattingEnabled = true;
			this.comboCh1.Location = new System.Drawing.Point(162, 29);
			this.comboCh1.Name = "comboCh1";
			this.comboCh1.Size = new System.Drawing.Size(97, 20);
			this.comboCh1.TabIndex = 1;
			this.comboCh1.SelectedIndexChanged += new System.EventHandler(this.comboCh1_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "出力０時設定：";
			// 
			// serialPort1
			// 
			this.serialPort1.BaudRate = 19200;
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(512, 346);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(520, 380);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "type-K設定ソフト[k-config]";
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridOut)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textSerialNo;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button buttonLoad;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox comboCtrl;
		private System.Windows.Forms.ToolStripMenuItem menuItemHelp;
		private System.Windows.Forms.ToolStripMenuItem menuItemVerInfo;
		private System.Windows.Forms.Button buttonAllWrite;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.DataGridView gridOut;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboCh3;
		private System.Windows.Forms.ComboBox comboCh2;
		private System.Windows.Forms.ComboBox comboCh1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkConnect;
		private System.Windows.Forms.Button buttonGraph;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonWrite;
		private System.Windows.Forms.Button buttonRead;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkTest;
		private System.Windows.Forms.Label labelCommState;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCh1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCh2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCh3;
		private System.IO.Ports.SerialPort serialPort1;
		private System.Windows.Forms.ToolStripMenuItem menuItemFile;
		private System.Windows.Forms.ToolStripMenuItem menuItemOpenFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuItemSaveFile;
		private System.Windows.Forms.ToolStripMenuItem menuItemSaveAsFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuItemExit;
		private System.Windows.Forms.ComboBox comboPortName;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label labelFileName;
	}
}
