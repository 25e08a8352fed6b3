/*
 * Decodes the 24-byte pcap global header: the constructor writes every input byte to the console
 * as hex, then stores each little-endian field as big-endian hex text. CheckPcapData tests the
 * magic-number text against the standard pcap constant.
 */
using System;


namespace ZalroDex.Trouble
{
    public class PcapHeader
    {
        //Pcap ヘッダ情報
        string MagicNumber;
        string VersionMajor;
        string VersionMinor;
        string TimeZone;
        string SigFigs;
        string SnapLen;
        string Network;

        /// <summary>
        /// Input needs at least 24 bytes, or the indexing throws IndexOutOfRangeException. Reading
        /// each field from its highest offset down reverses the byte order, so bytes d4 c3 b2 a1
        /// become "a1b2c3d4".
        /// </summary>
        public PcapHeader(byte[] data)
        {
            //途中経過出力
            foreach (byte buf in data)
            {
                System.Console.Write("{0:X2} ", buf);
            }
            //Magickナンバー
            MagicNumber = data[3].ToString("x2") + data[2].ToString("x2") + data[1].ToString("x2") + data[0].ToString("x2");
            //Major版
            VersionMajor = data[5].ToString("x2") + data[4].ToString("x2");
            //Minor版
            VersionMinor = data[7].ToString("x2") + data[6].ToString("x2");
            //タイムゾーン
            TimeZone = data[11].ToString("x2") + data[10].ToString("x2") + data[9].ToString("x2") + data[8].ToString("x2");
            //精度
            SigFigs = data[15].ToString("x2") + data[14].ToString("x2") + data[13].ToString("x2") + data[12].ToString("x2");
            //キャプチャ制限数
            SnapLen = data[19].ToString("x2") + data[18].ToString("x2") + data[17].ToString("x2") + data[16].ToString("x2");
            //リンクレイヤーヘッダ種別値
            Network = data[23].ToString("x2") + data[22].ToString("x2") + data[21].ToString("x2") + data[20].ToString("x2");

        }

        public bool CheckPcapData()
        {
            // This is a case-sensitive text match, so only input starting d4 c3 b2 a1 returns
            // true; bytes a1 b2 c3 d4 give "d4c3b2a1" and return false.
            if (this.MagicNumber.Equals("a1b2c3d4"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
