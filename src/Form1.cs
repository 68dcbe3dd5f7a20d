using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace k_config{
	/// <summary>
	/// メインウィンドウクラス
	/// </summary>
    public partial class Form1 : Form {

		/// <summary>
		/// ダウンロード・アップロード・切断状態を管理する変数
		/// </summary>
		private KConfigState _kcsUpDown;

		/// <summary>
		/// 接続・切断状態を管理する変数
		/// </summary>
		private KConfigState _kcsConnect;

		/// <summary>
		/// コマンド状態変数
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="明示的にコンパイラの初期化を行う")]
		private byte _cmdState = 0x00;

		/// <summary>
		/// リトライカウンタ
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="明示的にコンパイラの初期化を行う")]
		private uint _retryCount = 0;

		/// <summary>
		/// バーカウンタ
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification="明示的にコンパイラの初期化を行う")]
		private uint _barCount = 0;

		/// <summary>
		/// 待ち中の表示用文字列
		/// </summary>
		private string[] _waitBar;
		
		/// <summary>
		/// Type-K設定情報インスタンス
		/// </summary>
		private MotorDriverInfo _mdinfoTypeK;
		
		/// <summary>
		/// Type-K通信クラスのインスタンス
		/// </summary>
		private CommCtrl _commTypeK;
		
		/// <summary>
		/// 送信コマンドを積むオブジェクトのインスタンス
		/// </summary>
		private CommBuffList _cblistTx;
		
		/// <summary>
		/// セレクター配列
		/// </summary>
		private ComboBox[] _comboChs;

		/// <summary>
		/// ファイル名
		/// </summary>
		private string _filePath;
		
		/// <summary>
		/// 色情報
		/// </summary>
		private Color _colorChange, _colorDefault;

		public Form1() {
			this.InitializeComponent();
			this.InitializeUser();
		}

		private void InitializeUser() {

			this._waitBar = new string[] {"通信中", "通信中・", "通信中・・", "通信中・・・"};
			this._barCount = 0;
			this._filePath = "";
			this.labelFileName.Text = "ファイル：";

			// Type-K設定情報インスタンス
			this._mdinfoTypeK = new MotorDriverInfo();
			
			// Type-K通信クラスのインスタンス
			this._commTypeK = new CommCtrl((byte)MDInfoParam.COMM_SIZE);
			
			// 送信コマンドを積むオブジェクトのインスタンス
			this._cblistTx = new CommBuffList();

			// 通信用パラメータの初期化
			this._commTypeK.StateMachine(0x00);
			this._commTypeK.Endian = EndianParam.LITTLE;
			this._commTypeK.Head = (byte)MDInfoParam.COMM_STX;
			this._commTypeK.Tail = (byte)MDInfoParam.COMM_ETX;
			this._commTypeK.SelfID = (byte)MDInfoParam.PC_ID;
			this._commTypeK.OtherID = (byte)MDInfoParam.TYPE_K_ID;

			// モータードライバーTypeK設定
			this._mdinfoTypeK.ProductID = (byte)MDInfoParam.TYPE_K_ID;		// 製品ID
			this._mdinfoTypeK.CtrlMode = (byte)MDInfoParam.CTRL_NOMAL;		// 制御モード

			// モータードライバーのパラメータ設定
			//-----------------------------------

			// 停止状態１(ブレーキ)
			this._mdinfoTypeK.Add(new MotorStop((byte)MDInfoParam.STOP_BRAKE, "ブレーキ"));
			// 停止状態２(フリー)
			this._mdinfoTypeK.Add(new MotorStop((byte)MDInfoParam.STOP_FREE, "フリー"));

			// モータードライバのチャネルのパラメータ設定
			for(int ch = 0; ch < (int)MDInfoParam.MOTOR_CH_MAX; ch++) {

				// モーターチャネル初期化(通常再生設定用のDuty比配列の初期化)
				this._mdinfoTypeK.Add(new MotorCh((byte)ch, (UInt16)MDInfoParam.DUTY_NUM_MAX));
				// Duty比の最大値
				this._mdinfoTypeK.Chs[ch].DutyMax = (sbyte)MDInfoParam.DUTY_MAX;
				// Duty比の最小値
				this._mdinfoTypeK.Chs[ch].DutyMin = (sbyte)MDInfoParam.DUTY_MIN;

				// 停止状態を"ブレーキ"に設定
				this._mdinfoTypeK.Chs[ch].SetStop(this._mdinfoTypeK.Stops[0]);
			}

			// グリッドの初期化
			this.gridOut.Rows.Add((int)MDInfoParam.DUTY_NUM_MAX);
			this.gridOut.TopLeftHeaderCell.Value = "ms＼ch";
			double time = 1.0;
			for(int i = 0; i < this.gridOut.Rows.Count; i++) {
				this.gridOut.Rows[i].HeaderCell.Value = String.Format("{0:F}", time);
				// Monoは空のセルをNullValue("0")ではなく""と表示するので、値"0"を入れておく
				this.gridOut.Rows[i].SetValues("0", "0", "0");
				time += 0.01;
			}

			// 通信ポート名設定
			string[] ports = new string[0];
            try
            {
                ports = SerialPort.GetPortNames();
            }
            catch (Win32Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                this.checkConnect.Enabled = false;
            }

			// 色初期化
			this._colorDefault = Color.White;
			this._colorChange = Color.LightBlue;
			this.gridOut.DefaultCellStyle.BackColor = this._colorDefault;

			// 取得したポート名情報からコンボボックスのリストに追加
			foreach(string port in ports) {
				this.comboPortName.Items.Add(port);
			}
			
			// ポートが１つ以上?
			if(this.comboPortName.Items.Count != 0) {
				
				// 最初のポートを表示
				this.comboPortName.SelectedIndex = 0;
			}

			// 出力設定コンボボックス配列の初期化
			this._comboChs = new ComboBox[(int)MDInfoParam.MOTOR_CH_MAX] {this.comboCh1, this.comboCh2, this.comboCh3};
			for(int ch = 0; ch < this._comboChs.Length; ch++) {
				for(int i = 0; i < this._mdinfoTypeK.Stops.Count; i++) {
					this._comboChs[ch].Items.Add(this._mdinfoTypeK.Stops[i].Text);
					this._comboChs[ch].SelectedIndex = 0;
				}
			}

			// 制御方法
			this.comboCtrl.Items.Add("ノーマル");
			this.comboCtrl.Items.Add("ワンハンド");
			this.comboCtrl.SelectedIndex = 0;
			this.comboCtrl.Enabled = false;

			//ラベル初期化
			this.labelCommState.Text = "通信状態：待機";
			this.statusLabel.Text = "通信ポート選択し、接続を押してください。";

			// コマンド状態無効
			this._cmdState = 0x00;

			// 状態遷移初期化
			this.KConfigStateMachine(KConfigState.DISABLE);
		}

		/// <summary>
		/// serialport1のシリアルポートをオープンしてTypeKへ接続情報要求を送信
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void checkConnect_Click(object sender, EventArgs e)
		{

            _kcsConnect = KConfigState.DISABLE;
			try {

				if(this.checkConnect.Checked == true) {

					// シリアルポートの初期化
					this.serialPort1.PortName = this.comboPortName.Text;
					this.serialPort1.Open();
					this.serialPort1.RtsEnable = true;
					this._cmdState = 0x00;
                    byte[] buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.NULL);
                    this._cblistTx.Add(buff);
                    buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.RD_SERIAL_NO);
                    this._cblistTx.Add(buff);
                    Thread.Sleep(200);
					this.SendToTypeK();
                    this.KConfigStateMachine(KConfigState.SEND);
				}else {

					// シリアルポートの初期化
					this.serialPort1.Close();
					this.serialPort1.RtsEnable = false;
					this.KConfigStateMachine(KConfigState.DISABLE);
				}
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
				this._cblistTx.Clear();

				this.checkConnect.Checked = false;
				this.KConfigStateMachine(KConfigState.DISABLE);
			}
		}

		/// <summary>
		/// TypeKから設定値を読み込む
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void buttonRead_Click(object sender, EventArgs e) {

			try {

				this._cmdState = (byte)TypeKCommand.RD_SERIAL_NO;

                byte[] buff;
                buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.RD_SERIAL_NO);
                this._cblistTx.Add(buff);
				for(byte ch = 0x00; ch < this._mdinfoTypeK.Chs.Count; ch++) {
					
                    buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.RD_STOP, ch);
                    this._cblistTx.Add(buff);
					for(byte t = 0x00; t < this._mdinfoTypeK.Chs[ch].Duty.Length; t++) {
                        buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.RD_DUTY, ch, t);
                        this._cblistTx.Add(buff);
					}
				}
				this._cmdState = this._cblistTx.SelectedBuffers[3];
				
				this.SendToTypeK();
				this.KConfigStateMachine(KConfigState.SEND);
				this._kcsUpDown = KConfigState.DOWNLOAD;
				this._filePath = "";
				this.labelFileName.Text = "ファイル：";
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
				this._cblistTx.Clear();
			}
		}

		/// <summary>
		/// TypeKへ設定値を書き込む
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void buttonWrite_Click(object sender, EventArgs e) {
			
			try {

				this._cmdState = (byte)TypeKCommand.RD_SERIAL_NO;
                byte[] buff;
                buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.RD_SERIAL_NO);
                this._cblistTx.Add(buff);
				for(int ch = 0; ch < this.gridOut.ColumnCount; ch++) {
					
					if(this._comboChs[ch].BackColor == this._colorChange) {
						byte code = this._mdinfoTypeK.Stops[this._comboChs[ch].SelectedIndex].Code;
                        buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.WR_STOP, (byte)ch, code);
                        this._cblistTx.Add(buff);
					}
					for(int i = 0; i < this.gridOut.RowCount; i++) {

						DataGridViewCell cell = this.gridOut.Rows[i].Cells[ch];
						if(cell.Style.BackColor == this._colorChange) {

							sbyte duty = sbyte.Parse(cell.FormattedValue.ToString());
                            buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.WR_DUTY, (byte)ch, (byte)i, (byte)duty);
                            this._cblistTx.Add(buff);
						}
					}
				}
				this._cmdState = this._cblistTx.SelectedBuffers[3];
				
				this.SendToTypeK();
				this.KConfigStateMachine(KConfigState.SEND);
				this._kcsUpDown = KConfigState.UPLOAD;
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
				this._cblistTx.Clear();
			}
		}

		/// <summary>
		/// TypeKへ全設定値を書き込む
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void buttonAllWrite_Click(object sender, EventArgs e) {
			
			try {

				this._cmdState = (byte)TypeKCommand.RD_SERIAL_NO;
                byte[] buff;
                buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.RD_SERIAL_NO);
                this._cblistTx.Add(buff);
				for(byte ch = 0x00; ch < this.gridOut.ColumnCount; ch++) {
					
					byte code = this._mdinfoTypeK.Stops[this._comboChs[ch].SelectedIndex].Code;
					
                    buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.WR_STOP, ch, code);
                    this._cblistTx.Add(buff);
					
					for(byte i = 0x00; i < this.gridOut.RowCount; i++) {

						sbyte duty = sbyte.Parse(this.gridOut.Rows[i].Cells[ch].FormattedValue.ToString());
                        buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.WR_DUTY, ch, i, (byte)duty);
                        this._cblistTx.Add(buff);
					}
				}
				this._cmdState = this._cblistTx.SelectedBuffers[3];
				
				this.SendToTypeK();
				this.KConfigStateMachine(KConfigState.SEND);
				this._kcsUpDown = KConfigState.UPLOAD;
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
				this._cblistTx.Clear();
			}
		}

		/// <summary>
		/// TypeKに設定値を保存する
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void buttonSave_Click(object sender, EventArgs e) {

			try {

                byte[] buff;
                buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.RD_SERIAL_NO);
                this._cblistTx.Add(buff);
                buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.ROM_SAVE);
                this._cblistTx.Add(buff);
				this._cmdState = this._cblistTx.SelectedBuffers[3];
				
				this.SendToTypeK();
				this.KConfigStateMachine(KConfigState.SEND);
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
				this._cblistTx.Clear();
			}
		}

		/// <summary>
		/// TypeKに保存した設定値を転送する
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void buttonLoad_Click(object sender, EventArgs e) {
			
			try {

                byte[] buff;
                buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.RD_SERIAL_NO);
                this._cblistTx.Add(buff);
				buff = this._commTypeK.GetCommFormat((byte)TypeKCommand.ROM_LOAD);
                this._cblistTx.Add(buff);
				this._cmdState = this._cblistTx.SelectedBuffers[3];
				
				this.SendToTypeK();
				this.KConfigStateMachine(KConfigState.SEND);
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
				this._cblistTx.Clear();
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			
			this.backgroundWorker1.CancelAsync();
			this.buttonCancel.Enabled = false;
		}

		/// <summary>
		/// セルが編集された
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">データグリッドビューのセルイベント引数</param>
		private void gridOut_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			
			this.CellCheck(e.RowIndex, e.ColumnIndex);
		}

		/// <summary>
		/// バックグランドワーカースレッド
		/// </summary>
		/// <param name="sender">送信元の参照・バックグランドワーカー</param>
		/// <param name="e">ドゥーワーク引数</param>
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {

			BackgroundWorker worker = sender as BackgroundWorker;
			e.Result = this.WaitThread((uint)e.Argument, worker, e);
		}

		/// <summary>
		/// バックグランドワーカースレッド完了
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">実行完了引数</param>
		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {

			try {
				
				// エラーが発生したか？
				if(e.Error != null) {
					
					// 通信できません
					throw new Exception("BackgroundWorker:Error");
				}

				// キャンセルされた？
				if(e.Cancelled == true) {

					// 通信中断
					throw new Exception("通信が中断されました。");
				}

				// リザルトは100未満か？
				if((uint)e.Result < 100) {
					
					// 受信処理
					this.ReceivedFromTypeK(this._cmdState);
					
					// リトライカウンタをクリア
					this._retryCount = 0;
					
					// 受信コマンド積みのカウントを１つ増やす
					this._cblistTx.SelectedIndex++;
					
					// 受信状態をクリア
					this._commTypeK.StateClear();
					
					// 送信するコマンドが残っているか？
					if(this._cblistTx.Buffers.Count > this._cblistTx.SelectedIndex) {
						
						// コマンドを読み出し
						this._cmdState = this._cblistTx.SelectedBuffers[3];
						
						// Type-Kへ送信
						this.SendToTypeK();
					}
					else {
						
						// バーカウンタをクリア
						this._barCount = 0;
						
						// リトライカウンタをクリア
						this._retryCount = 0;
						
						// コマンド状態無効
						this._cmdState = 0;
						
						// 受信完了
						this._commTypeK.StateClear();
						// 送信コマンドを積んでいるオブジェクトの処理完了、次の処理に備えてデータをクリア
						this._cblistTx.Clear();
						
						// ステータスバーにTypeKとの通信完了表示
						this.statusLabel.Text = "正常に通信しました。";
						
						// 画面の更新
						this.UpDateControl();
						
						// 操作を有効に設定する
						this.KConfigStateMachine(KConfigState.ACTIVE);
						
						// 通信状態表示を"待機"に設定
						this.labelCommState.Text = "通信状態：待機";
					}
				}
				else {
					
					byte[] buff = new byte[5] {0x03, 0x03, 0x03, 0x03, 0x03};
					this.serialPort1.Write(buff, 0, buff.Length);
					Thread.Sleep(200);
					this.serialPort1.DiscardInBuffer();
					this._commTypeK.StateClear();
					
					// リトライ回数を超えたか？
					if(this._retryCount >= 3) {
						
						// 通信できません
						this._kcsConnect = KConfigState.DISABLE;
						throw new Exception("通信できません。");
					}else {
						
						// リトライカウンタをインクリメント
						this._retryCount++;
						
						// コマンドを再度送信
						this._cmdState = this._cblistTx.SelectedBuffers[3];
						this.SendToTypeK();
					}
				}
			}
			catch(Exception err) {

				// コマンド状態
				this._cmdState = 0x00;
				// リトライカウンタ
				this._retryCount = 0;
				// バーカウンタ
				this._barCount = 0;
				
				System.Diagnostics.Debug.WriteLine(err.Message);
				// 送信コマンドを保存しているオブジェクトをクリア
				this._cblistTx.Clear();
				// コミュニケーションコントロールのステートマシンをクリア
				this._commTypeK.StateClear();
				if(this._kcsConnect == KConfigState.DISABLE) {
					
					// シリアルポートを閉じる
					this.serialPort1.Close();
					this.serialPort1.RtsEnable = false;
					// 接続チェックボックスをリセット
					this.checkConnect.Checked = false;
				}
				this.KConfigStateMachine(this._kcsConnect);
				// ステータス欄に例外文字列を表示
				this.statusLabel.Text = err.Message;
				// 通信状態ラベルを待機に強制設定
				this.labelCommState.Text = "通信状態：待機";
			}
		}

		/// <summary>
		/// ワーカースレッド
		/// </summary>
		/// <param name="n">受信バイト数入力</param>
		/// <param name="worker">ワーカーの参照</param>
		/// <param name="e">システムイベント引数</param>
		/// <returns>正常受信時は100未満の値</returns>
		private uint WaitThread(uint n, BackgroundWorker worker, DoWorkEventArgs e) {

			if(n > 10000) {
				
				throw new ArgumentException("Form1 : 待ち時間が長すぎます。", "n");
			}

			uint i = 0;
			for(;;) {

				Thread.Sleep(10);

				if(this.serialPort1.BytesToRead > 0) {
					
					int inputData = this.serialPort1.ReadByte();

					if(this._commTypeK.StateMachine((byte)inputData) == CommState.RECEIVED) {
						
						break;
					}
				}

				// キャンセル要求？
				if(worker.CancellationPending == true) {
					
					e.Cancel = true;
					break;
				}

				// プログレスバー反映
				worker.ReportProgress((int)(((double)this._cblistTx.SelectedIndex / n) * 100.0), i);
				i++;

				// カウンタプロテクト
				if(i >= 100) {
					
					break;
				}
			}
			return i;
		}

		/// <summary>
		/// プロセスバー更新
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">プログレスバー変更時イベント引数</param>
		private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
			
			uint t = ++this._barCount;
			t >>= 4;
			t &= 0x03;
			
			this.labelCommState.Text = "通信状態：" + this._waitBar[t];
			this.toolStripProgressBar1.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Ch1のセレクトが変更された
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void comboCh1_SelectedIndexChanged(object sender, EventArgs e) {
			
			try {

				if(this._comboChs[0].SelectedItem.ToString() == this._mdinfoTypeK.Chs[0].Stop.Text) {
					
					this._comboChs[0].BackColor = this._colorDefault;
				}else {
					
					this._comboChs[0].BackColor = this._colorChange;
				}
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
			}
		}

		/// <summary>
		/// Ch2のセレクトが変更された
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void comboCh2_SelectedIndexChanged(object sender, EventArgs e) {
			
			try {

				if(this._comboChs[1].SelectedItem.ToString() == this._mdinfoTypeK.Chs[1].Stop.Text) {
					
					this._comboChs[1].BackColor = this._colorDefault;
				}else {
					
					this._comboChs[1].BackColor = this._colorChange;
				}
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
			}
		}

		/// <summary>
		/// Ch3のセレクトが変更された
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void comboCh3_SelectedIndexChanged(object sender, EventArgs e) {
			
			try {

				if(this._comboChs[2].SelectedItem.ToString() == this._mdinfoTypeK.Chs[2].Stop.Text) {
					
					this._comboChs[2].BackColor = this._colorDefault;
				}else {
					
					this._comboChs[2].BackColor = this._colorChange;
				}
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
			}
		}

		/// <summary>
		/// ユーザインターフェース側のステートマシン
		/// </summary>
		/// <param name="state">状態</param>
		private void KConfigStateMachine(KConfigState state) {
			
			switch(state) {
				
			case KConfigState.DISABLE:
				
				this.checkConnect.Enabled = true;
				this.comboPortName.Enabled = true;
				this.buttonGraph.Enabled = false;
				this.checkTest.Enabled = false;
				this.buttonRead.Enabled = false;
				this.buttonWrite.Enabled = false;
				this.buttonAllWrite.Enabled = false;
				this.buttonSave.Enabled = false;
				this.buttonLoad.Enabled = false;
				this.buttonCancel.Enabled = false;
				this.toolStripProgressBar1.Value = 0;
				break;
				
			case KConfigState.ACTIVE:
				
				this.checkConnect.Enabled = true;
				this.comboPortName.Enabled = false;
				this.gridOut.Enabled = true;
				this._comboChs[0].Enabled = true;
				this._comboChs[1].Enabled = true;
				this._comboChs[2].Enabled = true;
				this.buttonRead.Enabled = true;
				this.buttonWrite.Enabled = true;
				this.buttonAllWrite.Enabled = true;
				this.buttonSave.Enabled = true;
				this.buttonLoad.Enabled = true;
				this.buttonCancel.Enabled = false;
				this.toolStripProgressBar1.Value = 0;
				break;
				
			case KConfigState.SEND:
				
				this.checkConnect.Enabled = false;
				this.comboPortName.Enabled = false;
				this.gridOut.Enabled = false;
				this._comboChs[0].Enabled = false;
				this._comboChs[1].Enabled = false;
				this._comboChs[2].Enabled = false;
				this.buttonRead.Enabled = false;
				this.buttonWrite.Enabled = false;
				this.buttonAllWrite.Enabled = false;
				this.buttonSave.Enabled = false;
				this.buttonLoad.Enabled = false;
				this.buttonCancel.Enabled = true;
				
				this.statusLabel.Text = "通信開始";
				break;
				
			default:
				
				throw new Exception("Form1 : 状態がありません。");
			}
		}

		/// <summary>
		/// 送信処理
		/// </summary>
		private void SendToTypeK() {

			// コマンドの取得
			byte[] buff = this._cblistTx.SelectedBuffers.GetBuff();
			// 送信処理
			this.serialPort1.Write(buff, 0, buff.Length);
			// ワーカースレッドの実行
			this.backgroundWorker1.RunWorkerAsync((uint)this._cblistTx.Buffers.Count);

			#if DEBUG
			String strMessage = "Send message code =";
			for(int i = 0; i < buff.Length; i++) {
				strMessage += String.Format("|{0:X2}", buff[i]);
			}
			System.Diagnostics.Debug.WriteLine(strMessage + "|");
			#endif
		}

		/// <summary>
		/// 受信処理
		/// </summary>
		/// <param name="cmd">応答を受信したコマンド</param>
		private void ReceivedFromTypeK(byte cmd) {

			// 応答があったので接続中とする
			this._kcsConnect = KConfigState.ACTIVE;

			switch((TypeKCommand)cmd) {

			case TypeKCommand.RD_SERIAL_NO:

				// シリアルNo
				this._mdinfoTypeK.SerialNo = this._commTypeK.GetCommUInt16(1);
				break;

			case TypeKCommand.RD_STOP:
			case TypeKCommand.WR_STOP:

				// チャネル、停止状態
				this._mdinfoTypeK.SetStop(this._commTypeK.GetCommByte(1), this._commTypeK.GetCommByte(2));
				break;

			case TypeKCommand.RD_DUTY:
			case TypeKCommand.WR_DUTY:

				// チャネル、インデックス、Duty比
				this._mdinfoTypeK.Chs[this._commTypeK.GetCommByte(1)][this._commTypeK.GetCommByte(2)] = this._commTypeK.GetCommSByte(3);
				break;

			default:
				break;
			}
		}

		/// <summary>
		/// シリアルNoテキストボックスに対するバリデーションフィルター
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void textSerialNo_Validated(object sender, EventArgs e) {
			
			try {

				ushort textData = ushort.Parse(this.textSerialNo.Text, NumberStyles.Integer);
				ushort now = this._mdinfoTypeK.SerialNo;

				if(textData > 9999) {
					
					throw new Exception("入力値が範囲外です。");
				}
				
				if(now != textData) {
					
					this.textSerialNo.BackColor = this._colorChange;
				}else {
					
					this.textSerialNo.BackColor = this._colorDefault;
				}
				
				this.textSerialNo.Text = String.Format("{0:D4}", textData);
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
				this.textSerialNo.BackColor = this._colorDefault;
				this.textSerialNo.Text = String.Format("{0:D4}", this._mdinfoTypeK.SerialNo);
			}
		}

		/// <summary>
		/// 終了メニューがクリックされた
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void menuItemExit_Click(object sender, EventArgs e) {
			
			this.Close();
		}

		/// <summary>
		/// バージョン情報メニューがクリックされた
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void menuItemVerInfo_Click(object sender, EventArgs e) {
			
			FormVersion formVersion = new FormVersion();
			formVersion.ShowDialog();
		}

		/// <summary>
		/// ファイルを開くメニュがクリックされた
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void menuItemOpenFile_Click(object sender, EventArgs e) {

			try {

				OpenFileDialog dialog = new OpenFileDialog();
				
				dialog.Filter = "CSV形式(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
				if(dialog.ShowDialog() == DialogResult.OK) {
					
					this.LoadCsvMotorInfo(dialog.FileName);

					// ファイル名を保存してパスを削除
					string path = dialog.FileName;
					this._filePath = path;
					this.labelFileName.Text = "ファイル：" + Path.GetFileName(path);
				}
			}
			catch(Exception err) {

				System.Diagnostics.Debug.WriteLine(err.Message);
				
				System.Windows.Forms.MessageBox.Show(
					"ファイルを開けません。",
					"k-config",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// ファイルを保存メニュがクリックされた
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void menuItemSaveFile_Click(object sender, EventArgs e) {
			
			try {
				
				if(this._filePath.Equals("")) {
					
					// 名前をつけて保存を呼び出す
					this.menuItemSaveAsFile_Click(sender, e);
				}else {
					
					// 格納されているパスからcsv保存モジュールを呼び出し
					this.SaveCsvMotorInfo(this._filePath);
				}
			}
			catch(Exception err) {

				System.Diagnostics.Debug.WriteLine(err.Message);
				
				System.Windows.Forms.MessageBox.Show(
					"ファイルに保存できません。",
					"k-config",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 名前を付けて保存がクリックされた
		/// </summary>
		/// <param name="sender">送信元の参照</param>
		/// <param name="e">システムイベント引数</param>
		private void menuItemSaveAsFile_Click(object sender, EventArgs e) {
			
			try {
				
				SaveFileDialog dialog = new SaveFileDialog();
				
				dialog.Filter = "CSV形式(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
				if(dialog.ShowDialog() == DialogResult.OK) {
					
					this.SaveCsvMotorInfo(dialog.FileName);
					
					// ファイル名を保存してパスを削除
					string path = dialog.FileName;
					this._filePath = path;
					this.labelFileName.Text = "ファイル：" + Path.GetFileName(path);
				}
			}
			catch(Exception err) {

				System.Diagnostics.Debug.WriteLine(err.Message);
				
				System.Windows.Forms.MessageBox.Show(
					"ファイルに保存できません。",
					"k-config",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Type-K設定情報をcsv形式で保存
		/// </summary>
		/// <param name="path">保存するフィルパス</param>
		/// <returns>保存できた場合はtrue</returns>
		private bool SaveCsvMotorInfo(string path) {

			StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("shift-jis"));

			sw.WriteLine("CH1,CH2,CH3");

			string[] strCSV = new string[3];
			strCSV[0] = this._comboChs[0].SelectedItem.ToString();
			strCSV[1] = this._comboChs[1].SelectedItem.ToString();
			strCSV[2] = this._comboChs[2].SelectedItem.ToString();

			sw.WriteLine("{0},{1},{2}", strCSV[0], strCSV[1], strCSV[2]);

			foreach(DataGridViewRow row in this.gridOut.Rows) {

				strCSV[0] = row.Cells[0].FormattedValue.ToString();
				strCSV[1] = row.Cells[1].FormattedValue.ToString();
				strCSV[2] = row.Cells[2].FormattedValue.ToString();

				sw.WriteLine("{0},{1},{2}", strCSV[0], strCSV[1], strCSV[2]);
			}
			sw.Close();
			return true;
		}

		/// <summary>
		/// Type-K設定情報をcsv形式で読み込む
		/// </summary>
		/// <param name="path">読み込むフィルパス</param>
		/// <returns>読み込めた場合はtrue</returns>
		private bool LoadCsvMotorInfo(string path) {
			
			StreamReader sr = new StreamReader(path, Encoding.GetEncoding("shift-jis"));
			try {
				string data = sr.ReadLine();

				string[] csv = data.Split(new char[] {','});
				if(csv[0].Equals("CH1") &&
					csv[1].Equals("CH2") &&
					csv[2].Equals("CH3")) {
				
					csv = sr.ReadLine().Split(new char[] {','});
					this._comboChs[0].SelectedIndex = this._mdinfoTypeK.GetStopIndex(csv[0]);
					this._comboChs[1].SelectedIndex = this._mdinfoTypeK.GetStopIndex(csv[1]);
					this._comboChs[2].SelectedIndex = this._mdinfoTypeK.GetStopIndex(csv[2]);

					for(int rowNum = 0;; rowNum++) {
					
						if((data = sr.ReadLine()) == null) {

							break;
						}
					
						csv = data.Split(new char[] {','});
						DataGridViewRow row = this.gridOut.Rows[rowNum];
						if(row.Cells.Count <= csv.Length) {

							row.Cells[0].Value = csv[0];
							row.Cells[1].Value = csv[1];
							row.Cells[2].Value = csv[2];
						
							this.CellCheck(rowNum, 0);
							this.CellCheck(rowNum, 1);
							this.CellCheck(rowNum, 2);
						}
						if(this.gridOut.Rows.Count <= rowNum + 1) {
						
							break;
						}
					}
				}
			}
			finally {

				sr.Close();
			}

			return true;
		}

		private void CellCheck(int rowindex, int colindex) {
			
			DataGridViewCell cell = this.gridOut.Rows[rowindex].Cells[colindex];
			
			try {

				string textData = cell.FormattedValue.ToString();
				
				if(textData == "-0") {
					
					// 文字テーブルが間違ってるのか、-0が入ってきちゃうので矯正
					textData = "0";
				}
				
				sbyte data = sbyte.Parse(textData);
				sbyte now = this._mdinfoTypeK.Chs[colindex][(ushort)rowindex];
				
				if(this._mdinfoTypeK.Chs[colindex].DutyInRange(data) == false) {
					
					throw new Exception("入力値が範囲外です。");
				}

				if(now != data) {
					
					cell.Style.BackColor = this._colorChange;
				}else {
					
					cell.Style.BackColor = this._colorDefault;
				}

				cell.Value = String.Format("{0:D}", data);
			}
			catch(Exception err) {
				
				System.Diagnostics.Debug.WriteLine(err.Message);
				
				cell.Style.BackColor = this._colorDefault;
				cell.Value = String.Format("{0:D}", this._mdinfoTypeK.Chs[colindex][(ushort)rowindex]);
			}
		}

		/// <summary>
		/// UI反映処理
		/// </summary>
		private void UpDateControl() {
			
			switch (this._kcsUpDown) {
				
			case KConfigState.UPLOAD:
				
				if(ushort.Parse(this.textSerialNo.Text) == this._mdinfoTypeK.SerialNo) {
					
					this.textSerialNo.BackColor = this._colorDefault;
				}

				for(int ch = 0; ch < this._mdinfoTypeK.Chs.Count; ch++) {
					
					if(this._comboChs[ch].SelectedIndex == this._mdinfoTypeK.GetStopIndex(ch)) {
						
						this._comboChs[ch].BackColor = this._colorDefault;
					}

					for(int t = 0; t < this._mdinfoTypeK.Chs[ch].Duty.Length; t++) {
						
						int data = sbyte.Parse(this.gridOut.Rows[t].Cells[ch].FormattedValue.ToString());
						
						if(data == this._mdinfoTypeK.Chs[ch][(ushort)t]) {
							
							this.gridOut.Rows[t].Cells[ch].Style.BackColor = this._colorDefault;
						}
					}
				}
				break;
				
			case KConfigState.DOWNLOAD:
				
				this.textSerialNo.Text = String.Format("{0:D4}", this._mdinfoTypeK.SerialNo);
				
				for(int ch = 0; ch < this._mdinfoTypeK.Chs.Count; ch++) {

					this._comboChs[ch].SelectedIndex = this._mdinfoTypeK.GetStopIndex(ch);
					this._comboChs[ch].BackColor = this._colorDefault;
					
					for(int t = 0; t < this._mdinfoTypeK.Chs[ch].Duty.Length; t++) {
						
						string s = String.Format("{0:D}", this._mdinfoTypeK.Chs[ch][(ushort)t]);
						this.gridOut.Rows[t].Cells[ch].Value = s;
						this.gridOut.Rows[t].Cells[ch].Style.BackColor = this._colorDefault;
					}
				}
				break;
				
			default:
				break;
			}
			this._kcsUpDown = KConfigState.DISABLE;
		}
    }
}
