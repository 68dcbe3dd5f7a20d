using System;
using System.Collections.Generic;

namespace k_config
{
    // 停止条件を表すクラス
    class MotorStop
    {
        private String text;	// 停止条件の名称
        private byte code;	// 停止条件を表す番号

        // 番号と名称を指定したコンストラクタ
        public MotorStop(byte cod, String tex)
        {
            code = cod;
            text = tex;
        }

        // デフォルトコンストラクタ
        public MotorStop()
        {
            code = 0;
            text = "";
        }

        // getter
        public byte Code { get { return code; } }
        public String Text { get { return text; } }

        /*
         * 機能 : メンバ変数を設定する。
         * 引数 : byte cod   code
         *        string tex text
         * 戻り値 : なし
         */
        public void SetStop(byte cod, String tex)
        {
            code = cod;
            text = tex;
        }
    }

    // Dutyチャネル(動作パターン)を表すクラス
    class MotorCh
    {
        private byte number;	// 動作番号
        // 停止条件
        private MotorStop stop;
        // 指令Dutyの上下限値
        private sbyte dmax;
        private sbyte dmin;
        private sbyte[] duty;	// 動作パターンテーブル

        /*
         * チャネルNo./Dutyの長さを指定したコンストラクタ
         * Dutyは指定された長さの配列が確保され、0で初期化される
         */
        public MotorCh(byte chno, UInt16 dlen)
        {
            number = chno;
            stop = new MotorStop();
            dmax = 0;
            dmin = 0;
            // A new sbyte array is already zero-filled, so the loop below only repeats that
            // starting state.
            duty = new sbyte[dlen];
            for (UInt16 i = 0; i < dlen; i++)
                duty[i] = 0;
        }

        // デフォルトコンストラクタ
        public MotorCh()
        {
            number = 0;
            stop = new MotorStop();
            // A channel built this way has no duty table. Reading Duty returns null, and the
            // indexer cannot be used until a table exists.
            duty = null;
            dmax = 0;
            dmin = 0;
        }

        // getterとsetter
        // 番号
        public byte Number
        {
            get { return number; }
            set { number = value; }
        }
        // 停止条件
        public MotorStop Stop
        {
            get { return stop; }
        }
        // Dutyの最大値
        public sbyte DutyMax
        {
            get { return dmax; }
            set { dmax = value; }
        }
        // Dutyの最小値
        public sbyte DutyMin
        {
            get { return dmin; }
            set { dmin = value; }
        }
        // dutyテーブル
        public sbyte[] Duty
        {
            get { return duty; }
        }

        // dutyテーブルへのアクセス
        public sbyte this[UInt16 index]
        {
            get
            {
                // Reading past the table throws instead of returning a default. For example, with
                // a length of 8, index 8 throws and index 7 is the last valid one.
                if (duty.Length > index)
                    return duty[index];
                else
                    throw new Exception("MotorCh class : Indexの値が大きいです。");
            }
            set
            {
                // Only the value is checked against the limits here. An index past the end still
                // throws from the array. Both limits start at 0, so until DutyMax and DutyMin are
                // set, 0 is the only value accepted.
                if ((value <= dmax) && (value >= dmin))
                    duty[index] = value;
                else
                    throw new Exception("MotorCh class : 範囲外の値が入力されました。");
            }
        }

        /*
         * 機能 : stopを設定するメソッド
         * 引数 : MotorStop stp stop
         * 戻り値 : なし
         */
        public void SetStop(MotorStop stp)
        {
            // Copies the code and name into the channel's own MotorStop rather than keeping the
            // passed object, so later changes to a stop in the driver's list do not reach channels
            // that already use it.
            stop.SetStop(stp.Code, stp.Text);
        }

        /*
         * 機能 : dutyテーブルの値が設定できるかどうかを返す
         * 引数 : sbyte value duty値
         * 戻り値 : bool dutyテーブルの値が設定できるかどうか
         */
        public bool DutyInRange(sbyte value)
        {

            // A value is in range when dmin <= value <= dmax, both ends included. If dmin is
            // greater than dmax, no value can be set.
            return (value <= dmax) && (value >= dmin);
        }
    }

    // 1台のモータドライバの情報を表すクラス
    class MotorDriverInfo
    {
        private byte pid;       // 製品ID
        private UInt16 sno;	// シリアル番号
        private UInt16 ecnt;    // 消去回数
        private byte ctrl;      // 駆動モード
        private byte shutdown;  // シャットダウン有無
        // 停止条件リスト
        private List<MotorStop> stops;
        // チャネル(動作パターン)リスト
        private List<MotorCh> chs;

        // デフォルトコンストラクタ
        public MotorDriverInfo()
        {
            pid = 0;
            sno = 0;
            ecnt = 0;
            ctrl = 0;
            shutdown = 0;
            stops = new List<MotorStop>();
            chs = new List<MotorCh>();
        }

        // getterとsetter
        public byte ProductID { get { return pid; } set { pid = value; } }
        public UInt16 SerialNo { get { return sno; } set { sno = value; } }
        public UInt16 EraseCount { get { return ecnt; } set { ecnt = value; } }
        public byte CtrlMode { get { return ctrl; } set { ctrl = value; } }
        public byte Shutdown { get { return shutdown; } set { shutdown = value; } }
        public List<MotorStop> Stops { get { return stops; } }
        public List<MotorCh> Chs { get { return chs; } }

        // チャネルリストと停止条件リストをクリアするメソッド
        public void Clear()
        {
            // Channels hold their own copies of stop data, so clearing the stops does not change
            // any channel's stop.
            chs.Clear();	// チャネルリストをクリア
            stops.Clear();	// 停止条件リストをクリア
        }

        /*
         * 機能 : チャネル(動作パターン)を追加するメソッド
         * 引数 : MotorCh ch  チャネル
         * 戻り値 : なし
         */
        public void Add(MotorCh ch)
        {
            chs.Add(ch);
        }

        /*
         * 機能 : チャネルを追加するメソッド(コンストラクタからチャネルを作成する)
         * 引数 : byte chno		チャネルNo.
         *        UInt16 len		Dutyの長さ
         * 戻り値 : なし
         */
        public void Add(byte chno, UInt16 len)
        {
            MotorCh chAdd = new MotorCh(chno, len);
            chs.Add(chAdd);
        }

        /*
         * 機能 : 停止条件を追加するメソッド
         * 引数 : MotorStop stop	停止条件
         * 戻り値 : なし
         */
        public void Add(MotorStop stop)
        {
            stops.Add(stop);
        }

        /*
         * 機能 : 停止条件を追加するメソッド
         * 引数 : byte cod		停止条件に対応する番号
         *        string tex	停止条件の名称
         * 戻り値 : なし
         */
        public void Add(byte cod, String tex)
        {
            MotorStop stopAdd = new MotorStop(cod, tex);	// 停止条件を作成
            stops.Add(stopAdd);
        }

        /*
         * 機能 : チャネル(動作パターン)を削除するメソッド
         * 引数 : MotorCh ch	削除するチャネル
         * 戻り値 : なし
         */
        public void Remove(MotorCh ch)
        {
            // The List.Remove call matches by reference, because MotorCh does not override Equals.
            // An equal-looking channel that is a different object is not removed.
            chs.Remove(ch);
        }

        /*
         * 機能 : チャネルを削除するメソッド(チャネルNo.から検索して削除する)
         * 引数 : byte chno	チャネルNo.
         * 戻り値 : なし
         */
        public void Remove(byte chno)
        {
            // チャネル(動作パターン)リストをチャネルNo.で検索
            foreach (MotorCh ch in chs)
            {
                // 見つかったら削除してループを抜ける
                if (ch.Number == chno)
                {
                    // The break must follow the removal, because changing the list while a foreach
                    // is still enumerating it throws InvalidOperationException. Only the first
                    // channel with this number is removed.
                    chs.Remove(ch);
                    break;
                }
            }
        }

        /*
         * 機能 : 停止条件を削除するメソッド
         * 引数 : MotorStop stop	停止条件
         * 戻り値 : なし
         */
        public void Remove(MotorStop stop)
        {
            // Like the channel removal, this matches by reference and removes only the first
            // occurrence.
            stops.Remove(stop);
        }

        /*
         * 機能 : 停止条件を削除するメソッド
         * 引数 : string tex	停止条件の名称
         * 戻り値 : なし
         */
        public void Remove(String tex)
        {
            // 停止条件リストを停止条件の名称で検索
            foreach (MotorStop s in stops)
            {
                // 見つかったら削除してループを抜ける
                if (s.Text == tex)
                {
                    // As with the channel removal, the break is needed after changing the list
                    // inside the foreach. Only the first stop with this name is removed.
                    stops.Remove(s);
                    break;
                }
            }
        }

        /*
         * 機能 : チャネルを検索するメソッド
         * 引数 : byte chno	チャネルNo.
         * 戻り値 : List<MotorCh>	検索したチャネル
         */
        public List<MotorCh> Select(byte chno)
        {
            // Channel numbers are not kept unique, so every channel with this number is returned
            // in list order. The list is empty when none match.
            List<MotorCh> select = new List<MotorCh>();
            foreach (MotorCh ch in chs)
            {
                // チャネルから検索
                if (ch.Number == chno)
                    select.Add(ch);
            }
            return select;
        }

        /*
         * 機能 : stopを設定するメソッド
         * 引数 : int chno 指定チャネル番号
         *        string tex 設定したいstopの名称
         * 戻り値 : bool 設定できたかどうか
         */
        public bool SetStop(int chno, String tex)
        {
            bool ret = false;

            // stopを選択
            foreach (MotorStop stop in stops)
            {
                if (stop.Text == tex)
                {
                    // Here chno is a position in the channel list, not the channel's Number. A
                    // position outside the list throws ArgumentOutOfRangeException. Nothing is
                    // changed when no stop matches.
                    chs[chno].SetStop(stop);
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /*
         * 機能 : stopを設定するメソッド
         * 引数 : int chno   指定チャネル番号
         *        byte code  停止条件に対応する番号
         * 戻り値 : bool 設定できたかどうか
         */
        public bool SetStop(int chno, byte code)
        {
            bool ret = false;

            // stopを選択
            foreach (MotorStop stop in stops)
            {
                if (stop.Code == code)
                {
                    // chno is a list position, as in the overload above. The first stop with a
                    // matching code is used.
                    chs[chno].SetStop(stop);
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /*
         * 機能 : stopListにtext文字列が存在するか検出し
         * stopListのインデックスを返す
         * 引数 : string text  検索したい文字列
         * 戻り値 : int stopListのindex
         */
        public int GetStopIndex(String text)
        {
            int ret = 0;

            for (int i = 0; i < stops.Count; ++i)
            {
                // Returns 0 both when the first stop matches and when nothing matches, so a caller
                // cannot tell the two apart from the result. An empty list also gives 0.
                if (stops[i].Text.Equals(text))
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }

        /*
         * 機能 : 指定チャネルのstopのstopListでのindexを返す
         * 引数 : int chno  指定チャネル番号
         * 戻り値：int stopListのindex
         */
        public int GetStopIndex(int chno)
        {
            int ret = 0;

            for (int i = 0; i < stops.Count; ++i)
            {
                // Matches by code only, so the first list entry with that code is returned even if
                // its name differs. If the code is not found, the result is 0.
                if (chs[chno].Stop.Code == stops[i].Code)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }
    }
}
