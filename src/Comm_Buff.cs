/*
 * Holds fixed-size byte arrays (CommBuff) and an ordered list of them with a current selection
 * (CommBuffList). Adding a byte[] to the list copies it into a new CommBuff of the same length,
 * while Buffer and GetBuff return the internal array itself, so writes through them change the
 * stored data.
 */
using System;
using System.Collections.Generic;

namespace k_config
{
  class CommBuff
  {
    private byte[] buffer;

    public CommBuff(int size)
    {
      this.buffer = new byte[size];
      return;
    }

    public CommBuff()
    {
      this.buffer = null;
      return;
    }

    public byte this[int index]
    {
      get
      {
        return buffer[index];
      }

      set
      {
        buffer[index] = value;
      }
    }

    public byte[] Buffer
    {
      get
      {
        return this.buffer;
      }
    }

    public byte[] GetBuff()
    {
      return buffer;
    }

    /// <summary>
    /// Copies element by element into the existing array, so the size fixed at construction never
    /// changes; a source of a different length is rejected.
    /// </summary>
    public void SetBuff(byte[] buf)
    {
      int i;
      int len;

      len = buf.Length;

      if (this.buffer.Length != len)
      {
        throw new Exception("CommCtrl class : サイズが違います。");
      }

      for (i = 0; i < len; i++)
      {
        this.buffer[i] = buf[i];
      }

      return;
    }
  }

  class CommBuffList
  {
    private int selindex;
    private List<CommBuff> buffers;

    public CommBuffList()
    {
      this.selindex = 0;
      this.buffers = new List<CommBuff>();

      return;
    }

    /// <summary>
    /// Not checked when set; SelectedBuffers throws if the index is outside the list, and Clear
    /// resets it to 0.
    /// </summary>
    public int SelectedIndex
    {
      get
      {
        return this.selindex;
      }

      set
      {
        this.selindex = value;
      }
    }

    public CommBuff SelectedBuffers
    {
      get
      {
        return this.buffers[this.selindex];
      }
    }

    public List<CommBuff> Buffers
    {
      get
      {
        return this.buffers;
      }
    }

    public void Clear()
    {
      this.selindex = 0;

      this.buffers.Clear();

      return;
    }

    public void Add(CommBuff buf)
    {
      this.buffers.Add(buf);

      return;
    }

    public void Add(byte[] buf)
    {
      CommBuff newbuf = new CommBuff(buf.Length);

      newbuf.SetBuff(buf);

      this.buffers.Add(newbuf);

      return;
    }

    public void Add(int size)
    {
      CommBuff newbuf = new CommBuff(size);

      this.buffers.Add(newbuf);

      return;
    }

    public void Remove(CommBuff buf)
    {
      this.buffers.Remove(buf);

      return;
    }

    public void Remove(int index)
    {
      // Looks the buffer up by position, then removes it by reference.
      CommBuff buf = this.buffers[index];

      this.buffers.Remove(buf);

      return;
    }
  }
}
