/*
 * Frames and unframes byte messages laid out as head, destination ID, payload length, payload,
 * tail. StateMachine takes one received byte per call and walks IDLE → HEAD → ID → RECEIVING →
 * TAIL → RECEIVED, storing the payload in rxbuff; a mismatch at HEAD, ID or TAIL drops back to
 * IDLE. Once RECEIVED, further bytes are ignored until StateClear, and only in that state do the
 * GetComm* readers return data, decoding 16-bit values with the current Endian. GetCommFormat
 * builds an outgoing frame addressed to OtherID from boxed byte, sbyte, Int16 and UInt16 values.
 * The first StateMachine call runs INIT, which resets the settings, so Head, Tail, IDs and Endian
 * must be set after it.
 */
using System;

namespace k_config
{
  class CommCtrl
  {
    /// <summary>
    /// After construction, only StateMachine and StateClear change this.
    /// </summary>
    private CommState state;      // 状態  

    private EndianParam endian;   // エンディアン
    private byte head;          // ヘッダ
    private byte tail;          // テール
    private byte selfid;        // 自分のID
    private byte otherid;       // 相手のID
    private byte size;          // 電文のサイズ
    /// <summary>
    /// Capacity of rxbuff and the largest payload length accepted at the ID state; GetCommFormat
    /// also requires the whole outgoing frame to be below it.
    /// </summary>
    private byte sizemax;       // 電文の最大サイズ
    /// <summary>
    /// Position of the next payload byte during RECEIVING; reset to 0 when a length byte is
    /// accepted.
    /// </summary>
    private byte rxindex;       // 受信バイトのインデックス
    private byte[] rxbuff;      // 受信バッファ


    //  コンストラクタ 
    public CommCtrl(byte sizemax)
    {
      this.state = CommState.INIT;
      this.sizemax = sizemax;
      this.rxbuff = new byte[this.sizemax];

      return;
    }

    public CommCtrl()
    {
      this.state = CommState.INIT;
      this.sizemax = 0;
      this.rxbuff = null;

      return;
    }

    public CommState State
    {
      get
      {
        return state;
      }
    }

    public EndianParam Endian
    {
      get
      {
        return endian;
      }

      set
      {
        if (EndianParam.BIG == value)
        {
          this.endian = EndianParam.BIG;
        }
        else if (EndianParam.LITTLE == value)
        {
          this.endian = EndianParam.LITTLE;
        }
        else
        {
          throw new Exception("エンディアンが対応してません。");
        }

        return;
      }
    }

    public byte Head
    {
      get
      {
        return head;
      }

      set
      {
        this.head = value;
        return;
      }
    }

    public byte Tail
    {
      get
      {
        return tail;
      }

      set
      {
        this.tail = value;
        return;
      }
    }

    public byte SelfID
    {
      get
      {
        return selfid;
      }

      set
      {
        this.selfid = value;
        return;
      }
    }

    public byte OtherID
    {
      get
      {
        return otherid;
      }

      set
      {
        this.otherid = value;
        return;
      }
    }

    public byte Size
    {
      get
      {
        return this.size;
      }
    }

    public byte SizeMax
    {
      get
      {
        return this.sizemax;
      }
    }

    /// <summary>
    /// IndexerName makes this indexer appear as RxBuff instead of Item to other .NET languages;
    /// unlike GetCommByte it reads the raw buffer in any state with no length check.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("RxBuff")]
    public byte this[byte index]
    {
      get
      {
        return this.rxbuff[index];
      }
    }

    /************************************/
    /* State machine                    */
    /* return : State                   */
    /************************************/
    public CommState StateMachine(byte value)
    {
      int n;

      switch (this.state)
      {
        // The byte passed with this first call is consumed without being examined, and any Head,
        // Tail, IDs or Endian set beforehand are overwritten with zeros and LITTLE.
        case CommState.INIT:

          this.endian = EndianParam.LITTLE;
          this.head = 0;
          this.tail = 0;
          this.selfid = 0;
          this.otherid = 0;

          this.size = 0;

          this.state = CommState.IDLE;

          for (n = 0; n < this.rxbuff.Length; n++)
          {
            this.rxbuff[n] = 0;
          }

          break;

        case CommState.IDLE:

          if (this.head == value)
            this.state = CommState.HEAD;

          break;

        case CommState.HEAD:

          if (this.selfid == value)
            this.state = CommState.ID;
          else
            this.state = CommState.IDLE;

          break;

        case CommState.ID:

          // The length byte must be 1..sizemax; e.g. with sizemax 16, a value of 0 or 17 abandons
          // the frame.
          if (this.sizemax >= value && value > 0)
          {
            this.size = value;
            this.rxindex = 0;

            this.state = CommState.RECEIVING;
          }
          else
            this.state = CommState.IDLE;

          break;

        case CommState.RECEIVING:

          n = this.rxindex;

          // The byte at index size-1 is the last payload byte; e.g. size 3 stores indices 0, 1, 2
          // and moves to TAIL on the third byte.
          if ((this.size - 1) <= n)
          {
            this.rxbuff[n] = value;
            this.state = CommState.TAIL;
          }
          else
          {
            this.rxbuff[n] = value;
            this.rxindex++;
          }

          break;

        case CommState.TAIL:

          if (this.tail == value)
            this.state = CommState.RECEIVED;
          else
            this.state = CommState.IDLE;

          break;

        // Input is ignored here, so the received payload cannot be overwritten before it is read;
        // StateClear leaves this state.
        case CommState.RECEIVED:

          break;

        default:
          {
            this.state = CommState.IDLE;
            break;
          }
      }

      return state;
    }

    //  通信ステート情報クリア 
    public void StateClear()
    {
      int i;

      this.size = 0;
      this.rxindex = 0;

      // Returns to IDLE rather than INIT, so the configured head, tail, IDs and endian survive
      // between frames.
      this.state = CommState.IDLE;

      for (i = 0; i < this.sizemax; i++)
      {
        this.rxbuff[i] = 0;
      }

      return;
    }

    //  受信バッファ取得 
    public byte GetCommByte(int index)
    {
      if (CommState.RECEIVED != this.state)
      {
        throw new Exception("CommCtrl class : 受信データはありません。");
      }

      // Only the size bytes of the current payload are readable, even though rxbuff holds sizemax
      // bytes.
      if (index >= this.size)
      {
        throw new Exception("CommCtrl class : indexが超えています。");
      }

      return this.rxbuff[index];
    }

    public sbyte GetCommSByte(int index)
    {
      // Reinterprets the bits, so 0xFF reads as -1 under the default unchecked context;
      // GetCommInt16 does the same, with 0xFFFF reading as -1.
      return (sbyte)this.GetCommByte(index);
    }


    public UInt16 GetCommUInt16(int offset)
    {
      UInt16 data;

      if (CommState.RECEIVED != this.state)
      {
        throw new Exception("CommCtrl class : 受信データはありません。");
      }

      // Both offset and offset+1 must lie inside the payload; with size 4 the largest offset is 2.
      if ((offset + 1) >= this.size)
      {
        throw new Exception("CommCtrl class : offset+1が超えています。");
      }

      switch (this.endian)
      {
        case EndianParam.BIG:

          // E.g. bytes 0x12, 0x34 at offset decode to 0x1234 in BIG and to 0x3412 in LITTLE.
          data = (UInt16)((this.rxbuff[offset] << 8)
                        | this.rxbuff[offset + 1]);
          break;

        case EndianParam.LITTLE:

          data = (UInt16)((this.rxbuff[offset + 1] << 8)
                        | this.rxbuff[offset]);
          break;

        default:
          throw new Exception("CommCtrl class : エンディアンが対応してません。。");
      }

      return data;
    }

    public Int16 GetCommInt16(int offset)
    {
      return (Int16)this.GetCommUInt16(offset);
    }

    /************************************/
    /* 送信フォーマットへの変換         */
    /************************************/
    public byte[] GetCommFormat(params Object[] args)
    {
      byte[] buf;
      int size;
      int n;
      UInt16 value;
      int index;

      // Starts with the four framing bytes: head, ID, length and tail.
      size = 4;

      for (int i = 0; i < args.Length; i++)
      {
        switch (Type.GetTypeCode(args[i].GetType()))
        {
          case TypeCode.Byte:
          case TypeCode.SByte:

            {
              size += 1;
              break;
            }

          case TypeCode.UInt16:
          case TypeCode.Int16:

            {
              size += 2;
              break;
            }

          default:

            {
              throw new Exception(string.Format("{0}番目の型が対応していません。", i));
            }
        }
      }

      // The check covers the whole frame, framing bytes included; e.g. sizemax 8 allows at most 3
      // payload bytes.
      if (size >= this.sizemax)
      {
        throw new Exception("CommCtrl class : データ数がSizeMaxを超えました。");
      }

      if (4 == size)
      {
        throw new Exception("CommCtrl class : データがありません。");
      }

      buf = new byte[size];

      buf[0] = this.head;
      buf[1] = this.otherid;
      // The length byte counts only payload bytes, matching what the receiving ID state expects;
      // e.g. a byte plus a UInt16 gives size 7 and length 3.
      buf[2] = (byte)(size - 4);

      n = 3;

      for (int i = 0; i < args.Length; i++)
      {
        switch (Type.GetTypeCode(args[i].GetType()))
        {
          case TypeCode.Byte:
          case TypeCode.SByte:

            {
              // A boxed value must be unboxed to its exact type before conversion, so an sbyte is
              // unboxed first; -1 is sent as 0xFF.
              buf[n] = (args[i] is sbyte) ? unchecked((byte)(sbyte)args[i]) : (byte)args[i];
              break;
            }

          case TypeCode.UInt16:
          case TypeCode.Int16:

            {
              // Int16 is unboxed as Int16 and reinterpreted, so -2 becomes 0xFFFE before being
              // split into bytes.
              value = (args[i] is Int16) ? unchecked((UInt16)(Int16)args[i]) : (UInt16)args[i];

              switch (this.endian)
              {
                case EndianParam.BIG:

                  buf[n] = (byte)(value >> 8);
                  n++;

                  buf[n] = (byte)value;

                  break;

                case EndianParam.LITTLE:

                  // E.g. 0x1234 is written as 0x34, 0x12 in LITTLE and as 0x12, 0x34 in BIG.
                  buf[n] = (byte)value;
                  n++;

                  buf[n] = (byte)(value >> 8);

                  break;

                default:
                  throw new Exception("CommCtrl class : エンディアンが対応してません。。");

              }
              break;
            }
          default:
            {
              break;
            }
        }

        // Moves past the last byte written; for 16-bit values the first increment already happened
        // inside the endian switch.
        n++;
      }

      index = size - 1;
      buf[index] = this.tail;

      return buf;
    }

  }
}
