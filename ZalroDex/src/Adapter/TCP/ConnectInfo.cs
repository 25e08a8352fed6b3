/*
 * Holds one connection's socket and thread, and turns raw received chunks into text packets.
 * PushData queues byte arrays, and GetRcvPacket joins them into a leftover buffer. It then finds a
 * three-byte header and the next three-byte footer after it, decodes the bytes between them as
 * UTF-16 and drops everything up to the footer's end. A flag records whether new data or a
 * possible further packet exists, so that calls with nothing new return an empty string at once.
 * The queue, the leftover buffer and the flag are guarded by one private lock shared by PushData,
 * GetRcvPacket and ClearRcvDat.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;
using System.Linq;
using System.Text;
using ZalroDex.Common;

namespace ZalroDex.Adapter.TCP
{
    public class ConnectInfo
    {
        /// <summary>
        /// 情報No
        /// </summary>
        public uint InfoNo = uint.MaxValue;
        /// <summary>
        /// ソケット
        /// </summary>
        public Socket _socket;
        /// <summary>
        /// スレッド
        /// </summary>
        public Thread _thread;
        /// <summary>
        /// Chunks wait here in arrival order; this queue is only touched while LockPropObj is held.
        /// </summary>
        private Queue<byte[]> _rcvque = new Queue<byte[]>();
        /// <summary>
        /// 切断用
        /// </summary>
        public bool _bStop = true;
        public object LockAccessObj = new Object(); 
        private Object LockPropObj = new Object(); 
        /// <summary>
        /// Gives an empty string when there is no socket or the socket has no remote end point yet.
        /// </summary>
        public string RemoteEndPoint
        {
            get {
                if (_socket == null) return "";
                if (_socket.RemoteEndPoint == null) return "";
                return _socket.RemoteEndPoint.ToString(); 
            }
        }
        //先頭と終端命令
        public static byte[] Header = new byte[3] { 0x00, 0x01, 0x00 };
        public static byte[] Footer = new byte[3] { 0x00, 0x02, 0x00 };
        /// <summary>
        /// Bytes already taken from the queue but not yet consumed as a packet; they carry over
        /// between calls.
        /// </summary>
        private byte[] restRcv = null;
        private bool bRcvExist = false;
        /// <summary>
        /// 受信データ細くへキューイング
        /// </summary>
        /// <param name="rcvdat"></param>
        public void PushData(byte[] rcvdat)
        {
            // Null or empty input is dropped without setting bRcvExist.
            if( rcvdat == null) return;
            if (rcvdat.Length < 1) return;
            lock ( LockPropObj )
            {
                _rcvque.Enqueue(rcvdat);
                bRcvExist = true;
            }
        }
        /// <summary>
        /// 受信キューから受信パケットを取得
        /// </summary>
        /// <returns></returns>
        public string GetRcvPacket()
        {
            string strRcvStr = "";
            // Header 3 + footer 3 + 1 = 7 bytes is the least data the buffer must hold before it
            // is scanned.
            int chksize = Header.Length + Footer.Length + 1;
            lock (LockPropObj)
            {
                // Returns empty unless something was pushed, or a packet may remain in restRcv,
                // since the last call.
                if (bRcvExist == false) return strRcvStr;
                bRcvExist = false;
                //受信があった場合、先頭が空き、または先頭が小さい
                if( (restRcv == null) || (restRcv.Length < chksize) )
                {
                    do{
                        if (_rcvque.Count < 1) return strRcvStr; 
                        //残りを連結する場合
                        if (restRcv != null)
                        {
                            byte[] basegot = _rcvque.Dequeue();
                            SafeByteArrayCopy(basegot,ref restRcv);
                            basegot = null;
                        }
                        else
                        {
                            //残りがない
                            restRcv = null;
                            restRcv = _rcvque.Dequeue();
                        }
                    }while(restRcv.Length < chksize);
                }

                int FoundHeader = -1;
                int FoundFooter = -1;
                while (true)
                {
                    // Trace: the buffer 00 01 00 41 00 00 02 00 has its header at 0. The footer is
                    // found at offset 2 of the skipped slice, giving 5, so the content is 41 00
                    // and decodes to "A".
                    FoundHeader = FindByteArray(restRcv, Header);

                    if (FoundHeader >= 0)
                    {
                        // The footer is searched from just after the header, so a footer before
                        // the header is ignored.
                        FoundFooter = FindByteArray(restRcv.Skip(FoundHeader + Header.Length).ToArray(), Footer);
                        // Converts the slice offset back into a position in restRcv.
                        if (FoundFooter >= 0) FoundFooter += FoundHeader + Header.Length;
                        //先頭ー終端のデータ長が0の場合
                        int ContentSize = FoundFooter - FoundHeader - Header.Length;
                        // When no footer is found, FoundFooter is -1 and the check fails, so more
                        // data is pulled in before the search is tried again.
                        if (FoundFooter >= 0 && ContentSize >= 0)
                        {
                            byte[] cont = new byte[ContentSize];
                            System.Array.Copy(restRcv, FoundHeader + Header.Length, cont, 0, ContentSize);
                            strRcvStr = System.Text.Encoding.Unicode.GetString(cont);
                            cont = null;
                            // Removes any bytes before the header together with the header,
                            // content and footer; in the trace above that is 5 + 3 = 8 bytes.
                            SafeByteArrayRemove(ref restRcv, (uint)(FoundFooter + Footer.Length));
                            // The flag stays set when chunks are still queued or enough bytes
                            // remain for another packet, so the next call looks again.
                            bRcvExist = (_rcvque.Count > 0) || (restRcv.Length >= chksize);
                            //受信パケットを得られたので終了
                            break;
                        }
                    }
                    else
                    {
                        //ヘッダーが見つからなかったので
                        //次パケットが来た際に効率良く検索できるようにバッファを切り出しておく
                        byte[] modify = new byte[Header.Length - 1];
                        System.Array.Copy(restRcv, restRcv.Length - Header.Length + 1, modify, 0, Header.Length - 1);
                        restRcv = null;
                        restRcv = modify;
                        modify = null;
                    }

                    // Pulls in more data and rescans the whole buffer from its start.
                    do
                    {
                        if (_rcvque.Count < 1) return strRcvStr;
                        //残りを連結する場合
                        if (restRcv != null)
                        {
                            byte[] basegot = _rcvque.Dequeue();
                            SafeByteArrayCopy(basegot, ref restRcv);
                            basegot = null;
                        }
                        else
                        {
                            //残りがない
                            restRcv = null;
                            restRcv = _rcvque.Dequeue();
                        }
                    } while (restRcv.Length < chksize);
                }
            }
            return strRcvStr;
        }
        /// <summary>
        /// 受信データをクリア
        /// 処理完了後に呼び出してください
        /// </summary>
        public int ClearRcvDat()
        {
            // The result adds the number of queued chunks to the number of leftover bytes;
            // bRcvExist is left unchanged.
            int iDelCount = 0;
            lock (LockPropObj)
            {
                if (_rcvque != null)
                {
                    iDelCount = _rcvque.Count();
                    _rcvque.Clear();
                }
                if( restRcv != null)
                {
                    iDelCount += restRcv.Length;
                    restRcv = null;
                }
            }
            return iDelCount;
        }
        //バイト配列内の指定データ列位置を取得
        private int FindByteArray(byte[] dat, byte[] find)
        {
            int FindLocation = -1;
            if (dat == null) return FindLocation;
            if (find == null) return FindLocation;
            for (int ilop = 0; ilop < dat.Length; ilop++)
            {
                int tmp = 0;
                if ((ilop + find.Length - 1) >= dat.Length)
                {
                    //残りの長さが足りず見つかるはずはない
                    break;
                }
                for (tmp = 0; tmp < find.Length; tmp++)
                {
                    if (dat[ilop + tmp] != find[tmp]) break;
                }
                if (tmp == find.Length)
                {
                    //見つかったのでその場所
                    FindLocation = ilop;
                    break;
                }
            }
            return FindLocation;
        }
        //バイト配列の連結
        private void SafeByteArrayCopy(byte[] src, ref byte[] dst)
        {
            if (src == null || src.Length < 1) return;
            if (dst == null) return;
            byte[] tmp = new byte[src.Length + dst.Length];
            System.Array.Copy(dst, tmp, dst.Length);
            System.Array.Copy(src, 0, tmp, dst.Length, src.Length);
            dst = tmp;
            tmp = null;
        }
        //バイト配列の削除
        private void SafeByteArrayRemove(ref byte[] src,uint uiLen)
        {
            if (src == null || src.Length < uiLen)
            {
                return;
            }
            byte[] tmp = new byte[src.Length - uiLen];
            System.Array.Copy(src, uiLen, tmp, 0, src.Length - uiLen);
            src = null;
            src = tmp;
            tmp = null;
        }
    }
}
