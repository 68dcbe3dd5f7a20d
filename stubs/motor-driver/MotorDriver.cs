// Stand-in for the 3-channel motor driver hardware, which does not exist here. It plays the driver
// on its standard input and output (socat joins them to a pseudo-terminal that k-config opens as its
// serial port), parsing and building frames with the project's own CommCtrl. It keeps each channel's
// stop code and 101 duty values, echoes what it stores, and copies them to and from a flash copy.
// Usage: mono motor-driver.exe SERIAL_NO
using System;
using System.IO;

namespace k_config
{
    static class MotorDriver
    {
        static void Main(string[] args)
        {
            ushort serialNo = ushort.Parse(args[0]);
            byte[] stops = new byte[(int)MDInfoParam.MOTOR_CH_MAX];
            for (int ch = 0; ch < stops.Length; ch++) stops[ch] = (byte)MDInfoParam.STOP_BRAKE;
            sbyte[,] duty = new sbyte[(int)MDInfoParam.MOTOR_CH_MAX, (int)MDInfoParam.DUTY_NUM_MAX];
            byte[] flashStops = (byte[])stops.Clone();
            sbyte[,] flashDuty = (sbyte[,])duty.Clone();

            CommCtrl comm = new CommCtrl((byte)MDInfoParam.COMM_SIZE);
            comm.StateMachine(0x00);
            comm.Endian = EndianParam.LITTLE;
            comm.Head = (byte)MDInfoParam.COMM_STX;
            comm.Tail = (byte)MDInfoParam.COMM_ETX;
            comm.SelfID = (byte)MDInfoParam.TYPE_K_ID;
            comm.OtherID = (byte)MDInfoParam.PC_ID;

            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            int value;
            while ((value = input.ReadByte()) >= 0)
            {
                if (comm.StateMachine((byte)value) != CommState.RECEIVED)
                    continue;

                byte cmd = comm.GetCommByte(0);
                byte[] reply = null;
                switch ((TypeKCommand)cmd)
                {
                    case TypeKCommand.NULL:
                        reply = comm.GetCommFormat(cmd);
                        break;
                    case TypeKCommand.ROM_SAVE:
                        flashStops = (byte[])stops.Clone();
                        flashDuty = (sbyte[,])duty.Clone();
                        reply = comm.GetCommFormat(cmd);
                        break;
                    case TypeKCommand.ROM_LOAD:
                        stops = (byte[])flashStops.Clone();
                        duty = (sbyte[,])flashDuty.Clone();
                        reply = comm.GetCommFormat(cmd);
                        break;
                    case TypeKCommand.RD_SERIAL_NO:
                        reply = comm.GetCommFormat(cmd, serialNo);
                        break;
                    case TypeKCommand.WR_STOP:
                        stops[comm.GetCommByte(1)] = comm.GetCommByte(2);
                        goto case TypeKCommand.RD_STOP;
                    case TypeKCommand.RD_STOP:
                        reply = comm.GetCommFormat(cmd, comm.GetCommByte(1), stops[comm.GetCommByte(1)]);
                        break;
                    case TypeKCommand.WR_DUTY:
                        duty[comm.GetCommByte(1), comm.GetCommByte(2)] = comm.GetCommSByte(3);
                        goto case TypeKCommand.RD_DUTY;
                    case TypeKCommand.RD_DUTY:
                        reply = comm.GetCommFormat(cmd, comm.GetCommByte(1), comm.GetCommByte(2), duty[comm.GetCommByte(1), comm.GetCommByte(2)]);
                        break;
                }
                comm.StateClear();

                if (reply != null)
                {
                    output.Write(reply, 0, reply.Length);
                    output.Flush();
                }
            }
        }
    }
}
