//------------------------------------------------------------------------------
// ZalroDex.Properties.Resources
//   The strongly typed resources that the forms read (images and two message strings).
//   The original art is not in the tree: every image is a blank, transparent placeholder
//   made in code; the strings are short English texts taken from their names.
//------------------------------------------------------------------------------

namespace ZalroDex.Properties
{
    using System.Drawing;

    /// <summary>
    /// ローカライズされた文字列やイメージなどを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// 空白のプレースホルダー画像 (16x16, 透明) を返します。呼び出しごとに新しいインスタンスです。
        /// </summary>
        private static Bitmap Blank()
        {
            // Each call creates a new 16x16 bitmap. Every property read below therefore allocates
            // a GDI+ object that the caller owns and should dispose.
            Bitmap bmp = new Bitmap(16, 16);
            // Drawing needs a Graphics bound to the bitmap. The using block disposes that
            // Graphics, but not the bitmap that is returned.
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // new Bitmap(16, 16) uses a 32-bit ARGB format, so clearing to Color.Transparent
                // leaves every pixel with zero alpha.
                g.Clear(Color.Transparent);
            }
            return bmp;
        }

        #region 文字列

        /// <summary>
        /// エラーメッセージボックスのタイトル
        /// </summary>
        internal static string MSG_TITLE
        {
            // This is a fixed literal with no resource-manager or culture lookup, so the title is
            // the same under every UI language.
            get { return "ZalroDex"; }
        }

        /// <summary>
        /// 内部エラー時のメッセージ
        /// </summary>
        internal static string MSG_ERROR_INTERNAL
        {
            // This is fixed English text returned on every call. Changing it changes every
            // internal-error message that reads this property.
            get { return "An internal error occurred."; }
        }

        #endregion

        #region イメージ

        /// <summary>
        /// Every image property reads Blank() and none caches its result. Two reads of the same
        /// property give different objects, so comparing images by reference never finds them
        /// equal.
        /// </summary>
        internal static Bitmap ARW08DN
        {
            get { return Blank(); }
        }

        internal static Bitmap ARW08UP
        {
            get { return Blank(); }
        }

        internal static Bitmap Act01
        {
            get { return Blank(); }
        }

        internal static Bitmap Arrow
        {
            get { return Blank(); }
        }

        /// <summary>
        /// ArrowDown and ArrowUp, like ARW08DN and ARW08UP, give pixel-identical images, so the
        /// image itself never shows a direction.
        /// </summary>
        internal static Bitmap ArrowDown
        {
            get { return Blank(); }
        }

        internal static Bitmap ArrowUp
        {
            get { return Blank(); }
        }

        internal static Bitmap BS2000ICO
        {
            get { return Blank(); }
        }

        internal static Bitmap BS320ICO
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Canceling0001 to Canceling0008 form a numbered set of eight. All eight are identical
        /// blank images, so showing them one after another changes nothing on screen.
        /// </summary>
        internal static Bitmap Canceling0001
        {
            get { return Blank(); }
        }

        internal static Bitmap Canceling0002
        {
            get { return Blank(); }
        }

        internal static Bitmap Canceling0003
        {
            get { return Blank(); }
        }

        internal static Bitmap Canceling0004
        {
            get { return Blank(); }
        }

        internal static Bitmap Canceling0005
        {
            get { return Blank(); }
        }

        internal static Bitmap Canceling0006
        {
            get { return Blank(); }
        }

        internal static Bitmap Canceling0007
        {
            get { return Blank(); }
        }

        internal static Bitmap Canceling0008
        {
            get { return Blank(); }
        }

        /// <summary>
        /// CheckOff and CheckOn return identical transparent images, so swapping one for the other
        /// changes nothing visible.
        /// </summary>
        internal static Bitmap CheckOff
        {
            get { return Blank(); }
        }

        internal static Bitmap CheckOn
        {
            get { return Blank(); }
        }

        internal static Bitmap Complete11
        {
            get { return Blank(); }
        }

        internal static Bitmap Deact02
        {
            get { return Blank(); }
        }

        internal static Bitmap EXCLAMATION
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Error14, Fail03 and EXCLAMATION all return the same kind of empty bitmap, so the image
        /// alone cannot tell these states apart.
        /// </summary>
        internal static Bitmap Error14
        {
            get { return Blank(); }
        }

        internal static Bitmap Fail03
        {
            get { return Blank(); }
        }

        internal static Bitmap GroupICO
        {
            get { return Blank(); }
        }

        internal static Bitmap Lpar
        {
            get { return Blank(); }
        }

        internal static Bitmap MigraFailure19_02
        {
            get { return Blank(); }
        }

        internal static Bitmap MigraFuka06
        {
            get { return Blank(); }
        }

        internal static Bitmap Processing12
        {
            get { return Blank(); }
        }

        internal static Bitmap Question
        {
            get { return Blank(); }
        }

        internal static Bitmap Recovery05
        {
            get { return Blank(); }
        }

        internal static Bitmap RightLeftArrow
        {
            get { return Blank(); }
        }

        internal static Bitmap RollBack23
        {
            get { return Blank(); }
        }

        /// <summary>
        /// SM0001 to SM0008 are another numbered set of eight, and all are the same blank 16x16
        /// image.
        /// </summary>
        internal static Bitmap SM0001
        {
            get { return Blank(); }
        }

        internal static Bitmap SM0002
        {
            get { return Blank(); }
        }

        internal static Bitmap SM0003
        {
            get { return Blank(); }
        }

        internal static Bitmap SM0004
        {
            get { return Blank(); }
        }

        internal static Bitmap SM0005
        {
            get { return Blank(); }
        }

        internal static Bitmap SM0006
        {
            get { return Blank(); }
        }

        internal static Bitmap SM0007
        {
            get { return Blank(); }
        }

        internal static Bitmap SM0008
        {
            get { return Blank(); }
        }

        /// <summary>
        /// SingleRehearsal0001 to SingleRehearsal0008 follow the same eight-step numbering as the
        /// other sets, and each creates a new blank bitmap on every read.
        /// </summary>
        internal static Bitmap SingleRehearsal0001
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleRehearsal0002
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleRehearsal0003
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleRehearsal0004
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleRehearsal0005
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleRehearsal0006
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleRehearsal0007
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleRehearsal0008
        {
            get { return Blank(); }
        }

        /// <summary>
        /// SingleTesting0001 to SingleTesting0008 behave the same way: eight distinct properties,
        /// each returning an identical empty image.
        /// </summary>
        internal static Bitmap SingleTesting0001
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleTesting0002
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleTesting0003
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleTesting0004
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleTesting0005
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleTesting0006
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleTesting0007
        {
            get { return Blank(); }
        }

        internal static Bitmap SingleTesting0008
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Stopping15 and Stopping16 are separate members but produce the same pixels.
        /// </summary>
        internal static Bitmap Stopping15
        {
            get { return Blank(); }
        }

        internal static Bitmap Stopping16
        {
            get { return Blank(); }
        }

        internal static Bitmap Undef04
        {
            get { return Blank(); }
        }

        internal static Bitmap Unexecute13
        {
            get { return Blank(); }
        }

        internal static Bitmap Unknown07
        {
            get { return Blank(); }
        }

        internal static Bitmap UpDownArrow
        {
            get { return Blank(); }
        }

        internal static Bitmap W95MBX05
        {
            get { return Blank(); }
        }

        internal static Bitmap WWNMig21
        {
            get { return Blank(); }
        }

        internal static Bitmap WWNUnk22
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Members are case-sensitive and are used as they stand, so bs2500 and bs500 must be read
        /// in lower case.
        /// </summary>
        internal static Bitmap bs2500
        {
            get { return Blank(); }
        }

        internal static Bitmap bs500
        {
            get { return Blank(); }
        }

        /// <summary>
        /// Any control that sizes itself from an image's Size gets 16x16 here, the same as for
        /// every other image in this class.
        /// </summary>
        internal static Bitmap chassis_n
        {
            get { return Blank(); }
        }

        internal static Bitmap mlpfagent_a
        {
            get { return Blank(); }
        }

        internal static Bitmap mlpfagent_n
        {
            // Like every image in this class, this returns a fresh transparent 16x16 bitmap that
            // the reader must dispose.
            get { return Blank(); }
        }

        #endregion
    }
}
