/*
 * Drives a frame-by-frame progress animation on the migration form: each tick advances a shared
 * frame counter, shows the matching image from one of four eight-frame sets chosen by the current
 * animation type, and then centres the picture box over the target-selection group box. The
 * counter and the animation type are form fields, so whatever code starts the timer decides which
 * set plays by setting the type. Any exception during a tick is logged and swallowed, so a failed
 * tick does not stop later ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using ZalroDex.Common;

using ZalroDex.Properties;
using System.Management;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
    {
        #region Events
        /// <summary>
        /// Each call shows one frame and returns; the animation only moves while a timer keeps
        /// raising this event.
        /// </summary>
        private void timerProgressAnime_Tick(object sender, EventArgs e)
        {
            try
            {
                // SETTING PROGRESSBAR ANIMATION
                pictureBoxProgressAnime.Width = 360;
                pictureBoxProgressAnime.Height = 120;
                pictureBoxProgressAnime.SizeMode = PictureBoxSizeMode.StretchImage;
                // The counter is incremented before the switch, so the frame shown is the one for
                // the new value. Starting from 0, the first tick shows frame 2 (case 1).
                m_iProgressAnimeIndex++;

                if (m_AnimeType == AnimationType.SingleMigration)
                {
                    // Worked cycle: ticks with the counter at 1 to 7 show frames 2 to 8. At 8,
                    // frame 1 is shown and the counter is reset to 0, so the next tick shows frame
                    // 2 again. That gives eight images over eight ticks, and case 0 is reached
                    // only if the counter is below 0 before the increment.
                    switch (m_iProgressAnimeIndex)
                    {
                        case 0:
                            pictureBoxProgressAnime.Image = Resources.SM0001;
                            break;

                        case 1:
                            pictureBoxProgressAnime.Image = Resources.SM0002;
                            break;

                        case 2:
                            pictureBoxProgressAnime.Image = Resources.SM0003;
                            break;

                        case 3:
                            pictureBoxProgressAnime.Image = Resources.SM0004;
                            break;

                        case 4:
                            pictureBoxProgressAnime.Image = Resources.SM0005;
                            break;

                        case 5:
                            pictureBoxProgressAnime.Image = Resources.SM0006;
                            break;

                        case 6:
                            pictureBoxProgressAnime.Image = Resources.SM0007;
                            break;

                        case 7:
                            pictureBoxProgressAnime.Image = Resources.SM0008;
                            break;

                        case 8:
                            pictureBoxProgressAnime.Image = Resources.SM0001;
                            // This reset is what wraps the counter. Without it, the value would
                            // pass 8, no case would match, and the image would stay frozen on the
                            // last frame.
                            m_iProgressAnimeIndex = 0;
                            break;
                    }
                }

                else if (m_AnimeType == AnimationType.Rehearsal)
                {
                    // Same eight-tick cycle and wrap at 8 as the first branch, using the rehearsal
                    // frame set.
                    switch (m_iProgressAnimeIndex)
                    {
                        case 0:
                            pictureBoxProgressAnime.Image = Resources.SingleRehearsal0001;
                            break;

                        case 1:
                            pictureBoxProgressAnime.Image = Resources.SingleRehearsal0002;
                            break;

                        case 2:
                            pictureBoxProgressAnime.Image = Resources.SingleRehearsal0003;
                            break;

                        case 3:
                            pictureBoxProgressAnime.Image = Resources.SingleRehearsal0004;
                            break;

                        case 4:
                            pictureBoxProgressAnime.Image = Resources.SingleRehearsal0005;
                            break;

                        case 5:
                            pictureBoxProgressAnime.Image = Resources.SingleRehearsal0006;
                            break;

                        case 6:
                            pictureBoxProgressAnime.Image = Resources.SingleRehearsal0007;
                            break;

                        case 7:
                            pictureBoxProgressAnime.Image = Resources.SingleRehearsal0008;
                            break;

                        case 8:
                            pictureBoxProgressAnime.Image = Resources.SingleRehearsal0001;
                            m_iProgressAnimeIndex = 0;
                            break;
                    }
                }

                else if (m_AnimeType == AnimationType.ConectivityTest)
                {
                    // Same cycle and wrap as above, using the testing frame set. If the type
                    // matches none of the four branches, no image is assigned and the counter
                    // keeps growing.
                    switch (m_iProgressAnimeIndex)
                    {
                        case 0:
                            pictureBoxProgressAnime.Image = Resources.SingleTesting0001;
                            break;

                        case 1:
                            pictureBoxProgressAnime.Image = Resources.SingleTesting0002;
                            break;

                        case 2:
                            pictureBoxProgressAnime.Image = Resources.SingleTesting0003;
                            break;

                        case 3:
                            pictureBoxProgressAnime.Image = Resources.SingleTesting0004;
                            break;

                        case 4:
                            pictureBoxProgressAnime.Image = Resources.SingleTesting0005;
                            break;

                        case 5:
                            pictureBoxProgressAnime.Image = Resources.SingleTesting0006;
                            break;

                        case 6:
                            pictureBoxProgressAnime.Image = Resources.SingleTesting0007;
                            break;

                        case 7:
                            pictureBoxProgressAnime.Image = Resources.SingleTesting0008;
                            break;

                        case 8:
                            pictureBoxProgressAnime.Image = Resources.SingleTesting0001;
                            m_iProgressAnimeIndex = 0;
                            break;
                    }
                }
                else if (m_AnimeType == AnimationType.Canceling)
                {
                    // Same cycle and wrap as above, using the canceling frame set.
                    switch (m_iProgressAnimeIndex)
                    {
                        case 0:
                            pictureBoxProgressAnime.Image = Resources.Canceling0001;
                            break;

                        case 1:
                            pictureBoxProgressAnime.Image = Resources.Canceling0002;
                            break;

                        case 2:
                            pictureBoxProgressAnime.Image = Resources.Canceling0003;
                            break;

                        case 3:
                            pictureBoxProgressAnime.Image = Resources.Canceling0004;
                            break;

                        case 4:
                            pictureBoxProgressAnime.Image = Resources.Canceling0005;
                            break;

                        case 5:
                            pictureBoxProgressAnime.Image = Resources.Canceling0006;
                            break;

                        case 6:
                            pictureBoxProgressAnime.Image = Resources.Canceling0007;
                            break;

                        case 7:
                            pictureBoxProgressAnime.Image = Resources.Canceling0008;
                            break;

                        case 8:
                            pictureBoxProgressAnime.Image = Resources.Canceling0001;
                            m_iProgressAnimeIndex = 0;
                            break;
                    }
                }

                // Centres the picture box on the group box using integer division. Example: Left
                // 20 and Width 500 give 20 + (500 - 360) / 2 = 90. A group box narrower than 360
                // gives a negative offset, so the picture box extends past its left edge.
                int iPointXPicture = grpBoxTargetSelection.Left + (grpBoxTargetSelection.Width - pictureBoxProgressAnime.Width) / 2;
                int iPointYPicture = grpBoxTargetSelection.Top + (grpBoxTargetSelection.Height - pictureBoxProgressAnime.Height) / 2;
                // The position is written only when it differs, so when the layout has not changed
                // the picture box is not moved on every tick.
                if (pictureBoxProgressAnime.Left != iPointXPicture)
                {
                    pictureBoxProgressAnime.Left = iPointXPicture;
                }
                if (pictureBoxProgressAnime.Top != iPointYPicture)
                {
                    pictureBoxProgressAnime.Top = iPointYPicture;
                }
                // Visibility is forced on every tick, so the box reappears on the next tick even
                // if other code hid it while the timer was still running.
                pictureBoxProgressAnime.Visible = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the event handler returns normally
                // and the next tick runs as usual.
                VirtLog.ExceptionTrace(ex, "FormMigrationMain");
            }
        }

        private void txtSelectedLPARDst_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
