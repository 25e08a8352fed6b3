/*
 * Decodes a 16-byte pcap packet header into four hex strings, each made by reversing one
 * little-endian 32-bit field. getPacketSize parses the third field, the captured length, as an int
 * and logs through VirtLog if parsing throws.
 */
using System;
using ZalroDex.Common;


namespace ZalroDex.Trouble
{
    public class PcapPacketHeader
    {
        // パケットヘッダ情報
        string TsSec;
        string TsUsec;
        /// <summary>
        /// Holds the captured length as 8 hex digits from input bytes 8 to 11.
        /// </summary>
        string InclLen;
        string OrigLen;

        // コンストラクタ
        public PcapPacketHeader(byte[]data)
        {
            // タイムスタンプ整数部
            TsSec = data[3].ToString("x2") + data[2].ToString("x2") + data[1].ToString("x2") + data[0].ToString("x2");
            long lo10 = Convert.ToInt64(this.TsSec, 16);
            long ticks = lo10 * 1000 * 1000 * 10;
            DateTime start = new DateTime(1970, 1, 1);
            TimeSpan ts2 = new TimeSpan(ticks);
            DateTime result = start + ts2;

            //タイムスタンプ小数部
            TsUsec = data[7].ToString("x2") + data[6].ToString("x2") + data[5].ToString("x2") + data[4].ToString("x2");
            //パケットキャプチャの長さ
            InclLen = data[11].ToString("x2") + data[10].ToString("x2") + data[9].ToString("x2") + data[8].ToString("x2");
            //パケット本来の長さ
            OrigLen = data[15].ToString("x2") + data[14].ToString("x2") + data[13].ToString("x2") + data[12].ToString("x2");
        }

        // パケットデータサイズ取得
        public int getPacketSize()
        {
            int packetSize = 0;
            try
            {
                // For example, bytes 3c 00 00 00 give "0000003c", which parses as 60. Base-16
                // parsing treats the text as two's complement, so values of 80000000 and above
                // come back negative.
                packetSize = Convert.ToInt32(this.InclLen, 16);
            }
            catch(Exception e)
            {
                // A return of -1 marks a parse that threw; the exception is passed to
                // VirtLog.ExceptionTrace with an empty message.
                packetSize = -1;
                VirtLog.ExceptionTrace(e, "");
            }
            return packetSize;
        }
    }
}
