/*
 * Tests the framing, queue and driver model classes directly, with no form or port. GetCommFormat
 * builds outgoing frames as head 0x02, OtherID, data length, data bytes and tail 0x03.
 * StateMachine parses incoming ones byte by byte, accepting only frames addressed to SelfID 0x00.
 * A received frame stays readable until StateClear lets the next one in. The driver model has two
 * stop codes and three channels of 101 duties, each bounded to -100..100.
 */
using System;
using Xunit;

namespace k_config.Tests
{
    // The rules the serial transfers rest on: framing and parsing, the send queue and the driver model.
    public class CommCtrlTests
    {
        // Set up as Form1 sets up its CommCtrl.
        static CommCtrl NewComm(EndianParam endian = EndianParam.LITTLE)
        {
            CommCtrl comm = new CommCtrl(0x10);
            comm.StateMachine(0x00);
            comm.Endian = endian;
            comm.Head = 0x02;
            comm.Tail = 0x03;
            comm.SelfID = 0x00;
            comm.OtherID = 0x4B;
            return comm;
        }

        /// <summary>
        /// With no bytes, Feed returns the current state; otherwise it returns the state after the
        /// last byte.
        /// </summary>
        static CommState Feed(CommCtrl comm, params byte[] bytes)
        {
            CommState state = comm.State;
            foreach (byte b in bytes) state = comm.StateMachine(b);
            return state;
        }

        [Fact]
        public void FrameHoldsByteAndUInt16InEitherOrder()
        {
            // The byte 0x12 is the same in both frames, while 0x1234 goes out as 34 12 in little
            // endian and as 12 34 in big endian; the length 3 counts only data bytes.
            Assert.Equal(new byte[] { 0x02, 0x4B, 0x03, 0x12, 0x34, 0x12, 0x03 },
                NewComm().GetCommFormat((byte)0x12, (UInt16)0x1234));
            Assert.Equal(new byte[] { 0x02, 0x4B, 0x03, 0x12, 0x12, 0x34, 0x03 },
                NewComm(EndianParam.BIG).GetCommFormat((byte)0x12, (UInt16)0x1234));
        }

        [Fact]
        public void SignedValuesAreSentAsTwosComplement()
        {
            // -1 is sent as 0xFF, and -2 as the UInt16 0xFFFE, low byte first.
            Assert.Equal(new byte[] { 0x02, 0x4B, 0x03, 0xFF, 0xFE, 0xFF, 0x03 },
                NewComm().GetCommFormat((sbyte)-1, (Int16)(-2)));
        }

        [Fact]
        public void FormatRefusesNoDataTooLongFramesAndOtherTypes()
        {
            CommCtrl comm = NewComm();
            // Calling with no data at all throws.
            Assert.Throws<Exception>(() => comm.GetCommFormat());
            // Five UInt16 values and one byte make 11 data bytes, giving a 15-byte frame with the
            // four framing bytes, whereas six UInt16 values (12 bytes) are refused.
            Assert.Equal(15, comm.GetCommFormat(new object[] { (UInt16)1, (UInt16)2, (UInt16)3, (UInt16)4, (UInt16)5, (byte)6 }).Length);
            Assert.Throws<Exception>(() => comm.GetCommFormat((UInt16)1, (UInt16)2, (UInt16)3, (UInt16)4, (UInt16)5, (UInt16)6));
            // An int argument is refused even alongside a valid byte.
            Assert.Throws<Exception>(() => comm.GetCommFormat((byte)1, 2));
        }

        [Fact]
        public void WholeFrameIsReceivedAndReadsBackInEitherOrder()
        {
            CommCtrl comm = NewComm();
            // The frame is addressed to SelfID 0x00 with length 4, so four data bytes follow
            // before the tail.
            Assert.Equal(CommState.RECEIVED, Feed(comm, 0x02, 0x00, 0x04, 0x12, 0x34, 0x12, 0xF6, 0x03));
            Assert.Equal(4, comm.Size);
            Assert.Equal(0x12, comm.GetCommByte(0));
            // Data bytes 1 and 2 are 0x34 and 0x12: little endian joins them to 0x1234, and after
            // Endian is switched to big the same stored bytes read as 0x3412.
            Assert.Equal(0x1234, comm.GetCommUInt16(1));
            // 0xF6 read as signed is 246 - 256 = -10.
            Assert.Equal(-10, comm.GetCommSByte(3));
            comm.Endian = EndianParam.BIG;
            Assert.Equal(0x3412, comm.GetCommUInt16(1));
        }

        [Theory]
        [InlineData(new byte[] { 0x02, 0x4B, 0x01, 0x12, 0x03 })]   // another id
        [InlineData(new byte[] { 0x02, 0x00, 0x00 })]               // length 0
        [InlineData(new byte[] { 0x02, 0x00, 0x11 })]               // length over SizeMax
        [InlineData(new byte[] { 0x02, 0x00, 0x01, 0x12, 0x04 })]   // wrong tail
        public void BadFrameFallsBackToIdle(byte[] frame)
        {
            CommCtrl comm = NewComm();
            Assert.Equal(CommState.IDLE, Feed(comm, frame));
            // A rejected frame leaves nothing to read.
            Assert.Throws<Exception>(() => comm.GetCommByte(0));
        }

        [Fact]
        public void ReadingBeforeReceivedOrPastSizeThrows()
        {
            CommCtrl comm = NewComm();
            // Three data bytes are announced but only two have arrived, so the parser is still
            // receiving and every read throws.
            Assert.Equal(CommState.RECEIVING, Feed(comm, 0x02, 0x00, 0x03, 0x12, 0x34));
            Assert.Throws<Exception>(() => comm.GetCommByte(0));
            Assert.Throws<Exception>(() => comm.GetCommUInt16(0));

            Feed(comm, 0x12, 0x03);
            Assert.Equal(0x12, comm.GetCommByte(2));
            // Size is 3, so index 3 is past the end, and a UInt16 at index 2 would need byte 3 as
            // well.
            Assert.Throws<Exception>(() => comm.GetCommByte(3));
            Assert.Equal(0x1234, comm.GetCommUInt16(1));
            Assert.Throws<Exception>(() => comm.GetCommUInt16(2));
        }

        [Fact]
        public void StateClearLetsTheNextFrameIn()
        {
            CommCtrl comm = NewComm();
            Feed(comm, 0x02, 0x00, 0x01, 0x12, 0x03);
            // Without StateClear the first frame stays in place: the second is ignored, Feed still
            // reports RECEIVED, and byte 0 is still 0x12.
            Assert.Equal(CommState.RECEIVED, Feed(comm, 0x02, 0x00, 0x01, 0x15, 0x03));
            Assert.Equal(0x12, comm.GetCommByte(0));

            comm.StateClear();
            Assert.Equal(CommState.IDLE, comm.State);
            Assert.Equal(CommState.RECEIVED, Feed(comm, 0x02, 0x00, 0x01, 0x15, 0x03));
            Assert.Equal(0x15, comm.GetCommByte(0));
        }
    }

    public class CommBuffListTests
    {
        [Fact]
        public void AddKeepsACopyAndSelectionFollowsTheIndex()
        {
            // Add stores a copy, so changing first afterwards leaves the stored 0x12.
            // SelectedBuffers follows SelectedIndex, and Clear empties the list and resets the
            // index to 0.
            CommBuffList list = new CommBuffList();
            byte[] first = { 0x02, 0x4B, 0x01, 0x12, 0x03 };
            list.Add(first);
            list.Add(new byte[] { 0x02, 0x4B, 0x01, 0x03, 0x03 });
            first[3] = 0x00;

            Assert.Equal(0x12, list.SelectedBuffers[3]);
            list.SelectedIndex++;
            Assert.Equal(0x03, list.SelectedBuffers[3]);

            list.Clear();
            Assert.Empty(list.Buffers);
            Assert.Equal(0, list.SelectedIndex);
        }

        [Fact]
        public void SetBuffRefusesAnotherLength()
        {
            // A buffer sized for 3 bytes throws on a 4-byte array and keeps its three zeros.
            CommBuff buff = new CommBuff(3);
            Assert.Throws<Exception>(() => buff.SetBuff(new byte[4]));
            Assert.Equal(new byte[3], buff.GetBuff());
        }
    }

    public class MotorDriverInfoTests
    {
        // Set up as Form1 sets up its driver model.
        static MotorDriverInfo NewInfo()
        {
            MotorDriverInfo info = new MotorDriverInfo();
            info.Add(new MotorStop(0x02, "ブレーキ"));
            info.Add(new MotorStop(0x03, "フリー"));
            for (int ch = 0; ch < 3; ch++)
            {
                info.Add(new MotorCh((byte)ch, 101));
                info.Chs[ch].DutyMax = 100;
                info.Chs[ch].DutyMin = -100;
                info.Chs[ch].SetStop(info.Stops[0]);
            }
            return info;
        }

        [Fact]
        public void SetStopByCodeChangesOnlyAKnownCode()
        {
            MotorDriverInfo info = NewInfo();
            // A known code returns true and changes only channel 1; the unknown code 0x07 returns
            // false and leaves 0x03 in place.
            Assert.True(info.SetStop(1, (byte)0x03));
            Assert.Equal("フリー", info.Chs[1].Stop.Text);
            Assert.Equal(0x02, info.Chs[0].Stop.Code);

            Assert.False(info.SetStop(1, (byte)0x07));
            Assert.Equal(0x03, info.Chs[1].Stop.Code);
        }

        [Fact]
        public void StopIndexIsFoundByNameAndByChannel()
        {
            MotorDriverInfo info = NewInfo();
            // By name, the index is the stop's position in Stops in the order added; by channel,
            // it is the position of that channel's current stop.
            Assert.Equal(1, info.GetStopIndex("フリー"));
            Assert.Equal(0, info.GetStopIndex("ブレーキ"));
            info.SetStop(2, (byte)0x03);
            Assert.Equal(1, info.GetStopIndex(2));
            Assert.Equal(0, info.GetStopIndex(0));
        }

        [Fact]
        public void DutyTableTakesOnlyValuesInRangeAndIndexesInTable()
        {
            MotorCh ch = NewInfo().Chs[0];
            // Index 100 is the last of 101 entries, and the values 100 and -100 are both inclusive
            // edges.
            ch[100] = -100;
            ch[0] = 100;
            Assert.Equal(-100, ch[100]);
            Assert.Equal(100, ch[0]);
            Assert.Throws<Exception>(() => ch[0] = 101);
            Assert.Throws<Exception>(() => ch[0] = -101);
            // A rejected value leaves the earlier 100 in place.
            Assert.Equal(100, ch[0]);
            Assert.Throws<Exception>(() => ch[101]);
            // Assert.Throws requires exactly Exception, which the read at 101 gives, while
            // ThrowsAny also accepts derived types for the write.
            Assert.ThrowsAny<Exception>(() => ch[101] = 0);

            Assert.True(ch.DutyInRange(100));
            Assert.True(ch.DutyInRange(-100));
            Assert.False(ch.DutyInRange(101));
            Assert.False(ch.DutyInRange(-101));
        }
    }
}
