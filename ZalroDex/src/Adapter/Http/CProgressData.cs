/*
 * Carries the total and sent sizes of a file transfer as event arguments and derives a
 * whole-number percentage from them.
 */
using System;

namespace ZalroDex.Adapter.Http
{
    /// <summary>
    /// ファイル送信の進捗情報 (HttpAdapter が送信進捗イベントで通知する)
    /// </summary>
    public class CProgressData : EventArgs
    {
        // 全サイズ
        public int AllSize;
        // 送信済サイズ
        public int DoneSize;

        public CProgressData(int allSize, int doneSize)
        {
            this.AllSize = allSize;
            this.DoneSize = doneSize;
        }

        /// <summary>
        /// 進捗率(%)
        /// </summary>
        public int Percent
        {
            get
            {
                if (AllSize <= 0)
                {
                    return 100;
                }
                // The product is taken in long so DoneSize * 100 cannot overflow int; for example,
                // 3000 of 12000 gives 25. An AllSize of zero or less reports 100.
                return (int)((long)DoneSize * 100 / AllSize);
            }
        }
    }
}
