/*
 * Enumerations of named integer constants for a motor-driver configuration tool: command codes,
 * link and motor limits, the receive-state steps, the tool's own states and a byte-order choice.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace k_config
{
    /// <summary>
    /// Comanms command enume
    /// </summary>
    enum TypeKCommand : int
    {
        NULL   = 0,
        /// <summary>
        /// Members after NULL count up by one, so TEST_DUTY is 1 and SHUTDOWN is 8.
        /// </summary>
        TEST_DUTY,
        TEST_NUM,
        ROM_SAVE,
        ROM_LOAD,
        ROM_BYTE_READ,
        ROM_BYTE_WRITE,
        ROM_ERASE,
        SHUTDOWN,

        /// <summary>
        /// Read codes start at 0x11 and count up, so RD_DUTY is 0x16.
        /// </summary>
        RD_PRODUCT_CODE = 0x11,
        RD_SERIAL_NO,
        RD_ERASE_COUNT,
        RD_CTRL_MODE,
        RD_STOP,
        RD_DUTY,

        /// <summary>
        /// Each write code is its read code plus 0x10, for example RD_STOP 0x15 and WR_STOP 0x25.
        /// </summary>
        WR_PRODUCT_CODE = 0x21,
        WR_SERIAL_NO,
        WR_ERASE_COUNT,
        WR_CTRL_MODE,
        WR_STOP,
        WR_DUTY
    }
    
    /// <summary>
    /// Motor driver information enume
    /// </summary>
    enum MDInfoParam : int
    {
        COMM_WAIT_MAX = 1000,
        COMM_ETX      = 3,
        /// <summary>
        /// STX 2 and ETX 3 match the ASCII start-of-text and end-of-text control codes.
        /// </summary>
        COMM_STX      = 2,
        COMM_SIZE     = 16,

        DUTY_MIN      = -100,
        DUTY_MAX      = 100,
        DUTY_NUM_MAX  = 101,

        MOTOR_CH_MAX  = 3,

        /// <summary>
        /// COMM_ETX, STOP_FREE and CTRL_NOMAL all equal 3, so converting 3 back to a member name
        /// cannot tell them apart.
        /// </summary>
        STOP_FREE     = 0x03,
        STOP_BRAKE    = 0x02,

        PC_ID         = 0,

        CTRL_ONE_HAND = 4,
        CTRL_NOMAL    = 3,

        TYPE_K_ID     = 75,
    }

    /// <summary>
    /// Communication state enume
    /// </summary>
    enum CommState : int
    {
        ERROR     = 255,
        RECEIVED  = 6,
        TAIL      = 5,
        RECEIVING = 4,
        ID        = 3,
        HEAD      = 2,
        IDLE      = 1,
        INIT      = 0,
    }

    /// <summary>
    /// K-Config state enume
    /// </summary>
    enum KConfigState : int
    {
        DOWNLOAD = 5,
        UPLOAD   = 4,
        SEND     = 3,
        ACTIVE   = 2,
        DISABLE  = 1,
        INIT     = 0,
    }

    /// <summary>
    /// Byte order enume
    /// </summary>
    enum EndianParam : int
    {
        BIG    = 1,
        LITTLE = 0,
    }
}
