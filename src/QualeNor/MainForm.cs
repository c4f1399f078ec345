/*
 * Runs the playback, download, audio and event-notification parts of the main window by calling
 * the g_hcs video API and showing each result in the controls. The handles m_playback_handle and
 * m_download_handle use -1 to mean idle, so each start/stop button checks its handle to decide
 * which way to toggle. Two timers poll the running session: one reads the current play time and
 * the other reads m_download_percent. Whenever an API call returns -1 or a negative value, the
 * code reads Video_GetLastError at once and shows it. Event notifications from the HTTP listener
 * are parsed in RecvEventNotifyInDelegate and then posted through syncContext to
 * RecvEventNotifyInPost, which fills the list bound to the grid.
 */
using System;
using HCVideoSDKExport;
using System.Windows.Forms;
using MyHttpListener;
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;

namespace QualeNor
{
    public partial class MainForm : Form
    {
        //MessageBoxForm的标题
        private const string Error = "Error";
        private const string Warning = "Warning";
        private const string Info = "Info";

        //视频信息：封装类型、编码类型的名称
        private static readonly string[] EncapsulationTypeArray = { "PS", "RTP" };
        /// <summary>
        /// The position in this array is the numeric code in stVideo_DetialInfo.iEncodeType, so
        /// code 2 shows "H265"; playbackVideoInfoBtn_Click wraps larger codes with a modulo.
        /// </summary>
        private static readonly string[] EncodeTypeArray = { "Unknown", "H264", "H265", "MPEG2", "MPEG4", "MJPEG", "SVAC", "AVS", "G711" };

        /// <summary>
        /// Checks the form inputs, turns both ISO 8601 times into integer timestamps and opens a
        /// playback session drawn into playbackWindow. It sets the shared fields m_is_reverse_play,
        /// m_playback_total_seconds and m_playback_begin_time, which timeUpdateTimer_Tick later
        /// reads. It returns false for bad input or when the SDK returns -1.
        /// </summary>
        private bool StartPlayback()
        {
            bool result = true;
            IntPtr handle = playbackWindow.Handle;
            HCVideoSDKExport.PlayInfo pi = new HCVideoSDKExport.PlayInfo();
            pi.url = playbackUrl.Text;
            pi.authentication = playbackAuth.Text;
            bool use_display_card = playbackGPU.Checked;
            m_is_reverse_play = playbackReverse.Checked;

            int start_time = 0;
            int end_time = 0;         

            string begin_time = playbackBeginTime.Text;
            string stop_time = playbackEndTime.Text;

            // All four text fields must be non-empty before any conversion is tried. An empty
            // field shows an error and stops here without touching the playback fields.
            if (pi.url.Length == 0 || pi.authentication.Length == 0 || begin_time.Length == 0 || stop_time.Length == 0)
            {
                MessageBoxForm.Show("Input playback info error.", Error);
                return false;
            }

            // ISO8601ToTimeStamp signals failure with a negative value, so each converted time is
            // checked for a value below zero before it is used.
            start_time = (int)ISO8601ToTimeStamp(begin_time);
            if (start_time < 0)
            {
                MessageBoxForm.Show("BeginTime Error!", Error);
                return false;
            }

            end_time = (int)ISO8601ToTimeStamp(stop_time);
            if (end_time < 0)
            {
                MessageBoxForm.Show("EndTime Error!", Error);
                return false;
            }

            // Example: a begin time of 1000 and an end time of 1600 give 600 total seconds. The
            // progress bar and the total-time label are both scaled by this value.
            m_playback_total_seconds = end_time - start_time;
            m_playback_begin_time = start_time;

            if (m_is_reverse_play)
            {
                // For reverse play the end time is passed first and the start time second. The
                // current-time label starts at the full length because playback begins at the end
                // and runs back.
                this.m_playback_handle = g_hcs.Video_StartPlayback(pi, handle, end_time, start_time, use_display_card);
                playbackCurrentTime.Text = SecondsToString(this.m_playback_total_seconds);
            }
            else
            {
                this.m_playback_handle = g_hcs.Video_StartPlayback(pi, handle, start_time, end_time, use_display_card);
            }

            // A handle of -1 means the session did not open. It stays -1, so
            // playbackStartBtn_Click treats the player as idle and shows nothing as started.
            if (-1 == this.m_playback_handle)
            {
                int last_error = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + last_error, Warning);
                result = false;
            }
            else
            {
                string size = playbackSize.Text;                
                // The inputs are stored in the config only after the session opens, so a failed
                // start leaves the saved config unchanged.
                m_config_info.playback_config.SetPlaybackConfigInfo(pi, begin_time, stop_time, size, use_display_card, m_is_reverse_play);
            }

            return result;
        }

        private bool StopPlayback()
        {
            bool result = true;

            // The stop call is made only for a positive handle. A handle of 0 or -1 skips the
            // call, and the method still reports success.
            if (this.m_playback_handle > 0)
            {
                int ret = g_hcs.Video_StopPlayback(this.m_playback_handle);
                if (-1 == ret)
                {
                    int last_error = g_hcs.Video_GetLastError();
                    MessageBoxForm.Show("ErrorCode:" + last_error, Warning);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Pauses the current session. The caller only flips its paused state and button label when
        /// this returns true.
        /// </summary>
        private bool PausePlayback()
        {
            bool result = true;
            int ret = g_hcs.Video_PlaybackPause(this.m_playback_handle);

            if (-1 == ret)
            {
                int last_error = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + last_error, Warning);
                result = false;
            }

            return result;

        }

        private bool ReplayPlayback()
        {
            bool result = true;
            int ret = g_hcs.Video_PlaybackReplay(this.m_playback_handle);

            if (-1 == ret)
            {
                int last_error = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + last_error, Warning);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Shows or hides the playback controls as a group, with playbackWindow always set the
        /// opposite way. Passing true shows the time bar, the snapshot, volume and download panels,
        /// the pause button and the loading label, and hides playbackWindow.
        /// </summary>
        private void PlaybackOperatePanelVisible(bool visible)
        {
            playbackTimeTable.Visible = visible;
            playbackSnapVolumPanel.Visible = visible;
            playbackTimeTrackBar.Visible = visible;
            playbackDownloadPanel.Visible = visible;

            playbackPauseBtn.Visible = visible;
            playbackLoading.Visible = visible;
            playbackWindow.Visible = !visible;
        }

        private void playbackStartBtn_Click(object sender, EventArgs e)
        {
            // Setting index 0 raises playbackSpeed_SelectedIndexChanged when the index actually
            // changes. That handler records speed 1 and sends it to a running session, so every
            // start or stop resets the speed to normal.
            playbackSpeed.SelectedIndex = 0;
            HidePlaybackInfoPanel();
            // A handle of -1 means nothing is playing, so this click starts playback. Any other
            // value makes the same button stop playback through PlaybackFinishedInDelegate.
            if (this.m_playback_handle == -1)
            {
                bool sucess = StartPlayback();
                if (sucess)
                {
                    playbackStartBtn.ForeColor = Color.FromArgb(255, 0, 0);
                    playbackStartBtn.Text = "Stop";
                    playbackLoading.Text = "Loading......";
                    String totalTime = SecondsToString(this.m_playback_total_seconds);
                    playbackTotalTime.Text = totalTime;
                    // The total time is shown once, here. timeUpdateTimer then refreshes the
                    // current time and the track bar on every tick.
                    timeUpdateTimer.Enabled = true;
                    PlaybackOperatePanelVisible(true);
                }
            }
            else
            {
                PlaybackFinishedInDelegate(null);
            }
        }

        private void playbackPauseBtn_Click(object sender, EventArgs e)
        {
            HidePlaybackInfoPanel();
            // m_playback_paused decides which call is made: Replay when paused, Pause otherwise.
            // The flag, the label and the timer change only when that call succeeds.
            if (this.m_playback_paused)
            {
                if (ReplayPlayback())
                {
                    playbackPauseBtn.ForeColor = Color.FromArgb(255, 255, 255);
                    playbackPauseBtn.Text = "Pause";
                    this.timeUpdateTimer.Enabled = true;
                    this.m_playback_paused = false;
                }
            }
            else
            {
                if (PausePlayback())
                {
                    playbackPauseBtn.ForeColor = Color.FromArgb(255, 0, 0);
                    playbackPauseBtn.Text = "Restore";
                    // The timer is stopped while paused so the bar does not poll a frozen
                    // position.
                    this.timeUpdateTimer.Enabled = false;
                    this.m_playback_paused = true;
                }
            }
        }

        private void playbackSnapshotBtn_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Reset();
            // The dialog starts in a Snapshot folder under the working directory. Cancelling it,
            // or getting an empty path, takes no snapshot.
            folderBrowserDialog.SelectedPath = System.Environment.CurrentDirectory + "\\Snapshot";
            DialogResult dr = folderBrowserDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string storePath = folderBrowserDialog.SelectedPath;
                if (storePath.Length > 0)
                {
                    // The file name is the current time to the second plus the extension typed in
                    // playbackSnapType. Two snapshots taken in the same second therefore get the
                    // same path.
                    String fileName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + "." + playbackSnapType.Text;
                    string filePath = storePath + "\\" + fileName;
                    int ret = g_hcs.Video_PlaySnap(this.m_playback_handle, filePath);
                    if (ret < 0)
                    {
                        MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
                    }
                    else
                    {
                        MessageBoxForm.Show("Snapshot Success!\nFile Name:" + filePath, Info);
                    }
                }
            }
        }

        private void playbackVideoInfoBtn_Click(object sender, EventArgs e)
        {
            HCVideoSDKExport.stVideo_DetialInfo info = new HCVideoSDKExport.stVideo_DetialInfo();
            int ret = g_hcs.Video_GetVideoInfo(this.m_playback_handle, ref info);
            if (ret < 0)
            {
                MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
            }
            else
            {
                // The modulo keeps a non-negative code inside the name array. For example,
                // encapsulation code 2 wraps to 0 ("PS"), and encode code 10 becomes 10 % 9 = 1
                // ("H264").
                string infoStr = "Encapsulation Type: " + EncapsulationTypeArray[info.iEncapsulationType % EncapsulationTypeArray.Length] + "\t\t\r\n\r\n";
                infoStr += " Video Encode Type: " + EncodeTypeArray[info.iEncodeType % EncodeTypeArray.Length] + "\r\n\r\n";
                infoStr += "  Video Frame Rate: " + info.iFrameRate + "\n\n";
                infoStr += "       Frame Width: " + info.iWidth + "\r\n\r\n";
                infoStr += "      Frame Height: " + info.iHeight;

                MessageBoxForm.Show(infoStr, "Video Detials");
            }
        }

        /// <summary>
        /// Starts a file download of the time range in the playback fields. It reuses the URL,
        /// authentication and times, parses the size as an integer, and asks for a target folder.
        /// result starts as false, so cancelling the folder dialog returns false without a message.
        /// </summary>
        private bool StartDownload()
        {
            bool result = false;
            HCVideoSDKExport.PlayInfo pi = new HCVideoSDKExport.PlayInfo();
            pi.url = playbackUrl.Text;
            pi.authentication = playbackAuth.Text;
            int start_time = 0;
            int end_time = 0;
            string begin_time = playbackBeginTime.Text;
            string stop_time = playbackEndTime.Text;

            start_time = (int)ISO8601ToTimeStamp(begin_time);
            if (start_time < 0)
            {
                MessageBoxForm.Show("BeginTime Error!", Error);
                return false;
            }

            end_time = (int)ISO8601ToTimeStamp(stop_time);
            if (end_time < 0)
            {
                MessageBoxForm.Show("EndTime Error!", Error);
                return false;
            }

            int size = 0;
            try
            {
                // int.Parse throws on empty or non-numeric text. The catch turns that into an
                // error message and a false return.
                size = int.Parse(playbackSize.Text);
            }
            catch (Exception)
            {
                MessageBoxForm.Show("Size Input Error!", Error);
                return false;
            }

            folderBrowserDialog.Reset();
            folderBrowserDialog.SelectedPath = System.Environment.CurrentDirectory + "\\Download";
            DialogResult dr = folderBrowserDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string storePath = folderBrowserDialog.SelectedPath;
                if (storePath.Length > 0)
                {
                    string suffix = ".avi";
                    // Index 0 gives ".avi" and index 1 gives ".mp4". Any other index, such as -1
                    // with nothing selected, keeps the ".avi" default.
                    switch (downloadFileType.SelectedIndex)
                    {
                        case 0: suffix = ".avi"; break;
                        case 1: suffix = ".mp4"; break;
                    }

                    String fileName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + suffix;
                    // The full path is kept in m_download_file_name so DownloadFinished can name
                    // the file in its closing message.
                    m_download_file_name = storePath + "\\" + fileName;
                    this.m_download_handle = g_hcs.Video_StartDownload(pi, size, start_time, end_time, m_download_file_name);
                    if (-1 == this.m_download_handle)
                    {
                        int last_error = g_hcs.Video_GetLastError();
                        MessageBoxForm.Show("ErrorCode:" + last_error, Warning);
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        private bool StopDownload()
        {
            bool result = true;

            int ret = g_hcs.Video_StopDownload(this.m_download_handle);

            if (-1 == ret)
            {
                int last_error = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + last_error, Warning);
                result = false;
            }

            return result;
        }

        private void playbackDownloadBtn_Click(object sender, EventArgs e)
        {
            // A handle of -1 means no download is running, so the button starts one. Otherwise it
            // stops the running one, and the UI is reset only if the stop succeeds.
            if (this.m_download_handle == -1)
            {
                bool sucess = StartDownload();
                if (sucess)
                {
                    DownloadStarted();
                }
            }
            else
            {
                bool sucess = StopDownload();
                if (sucess)
                {
                    DownloadFinished();
                }
            }
        }

        private void DownloadStarted()
        {
            playbackDownloadBtn.ForeColor = Color.FromArgb(255, 0, 0);
            playbackDownloadBtn.Text = "Stop Download";
            downloadTimer.Enabled = true;
        }

        /// <summary>
        /// Puts every download control back to idle and sets the handle to -1. It then reports how
        /// far the download got, using m_download_percent as a fraction where 1.0 is 100 percent.
        /// </summary>
        private void DownloadFinished()
        {
            playbackDownloadBtn.ForeColor = Color.FromArgb(255, 255, 255);
            playbackDownloadBtn.Text = "Start Download";
            this.m_download_handle = -1;
            downloadTimer.Enabled = false;
            downloadProgressBar.Value = 0;
            downloadPercentLabel.Text = "0.0 %";
            downloadPauseBtn.ForeColor = Color.FromArgb(255, 255, 255);
            downloadPauseBtn.Text = "Pause";
            this.m_download_paused = false;

            // The percent is read before the field is cleared. Only a value strictly above 100
            // counts as completed. Example: 0.456 gives "Download Video 45.6%.", and exactly 1.0
            // gives "Download Video 100.0%.".
            float finish_percent = m_download_percent * 100;
            m_download_percent = 0.0f;
            if (finish_percent > 100)
            {
                MessageBoxForm.Show("Download Video Completed!\nFile:" + m_download_file_name, Info);
            }
            else
            {
                MessageBoxForm.Show("Download Video " + finish_percent.ToString("f1") +"%." + "\nFile:" + m_download_file_name, Info);
            }            
        }

        /// <summary>
        /// Single-frame mode is shown as a paused state. The pause button reads "Restore" and
        /// m_playback_paused is true, so the next pause click calls ReplayPlayback to resume normal
        /// play.
        /// </summary>
        private void SingleFrameButton_Click(object sender, EventArgs e)
        {
            int ret = g_hcs.Video_StartSingleFrame(this.m_playback_handle);

            if (ret < 0)
            {
                MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
            }
            else
            {
                // The timer stays on so the time and the bar keep following each frame step.
                this.timeUpdateTimer.Enabled = true;
                playbackPauseBtn.ForeColor = Color.FromArgb(255, 0, 0);
                playbackPauseBtn.Text = "Restore";
                this.m_playback_paused = true;
            }
        }

        private void playbackSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = playbackSpeed.SelectedIndex;
            int speed = 1;

            // Indexes 0 to 4 map to forward speeds 1, 2, 4, 8 and 16. Indexes 5 to 8 map to the
            // negative values -2, -4, -8 and -16. Any other index, such as -1, falls back to 1.
            switch(index)
            {
                case 0: speed = 1; break;
                case 1: speed = 2; break;
                case 2: speed = 4; break;
                case 3: speed = 8; break;
                case 4: speed = 16; break;
                case 5: speed = -2; break;
                case 6: speed = -4; break;
                case 7: speed = -8; break;
                case 8: speed = -16; break;
            }

            // Choosing the speed already in use does nothing. This also ignores the event raised
            // when the start button resets the index to 0 while the speed is already 1.
            if (m_playback_speed == speed)
                return;

            if (this.m_playback_handle != -1)
            {
                int ret = g_hcs.Video_PlaybackSpeed(this.m_playback_handle, speed);
                if (ret < 0)
                {
                    MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
                }
            }

            // The speed is recorded even when no session is open or the call fails. It then serves
            // only as the last requested value.
            this.m_playback_speed = speed;
        }

        public static DateTime GetTime(int timeStamp)
        {
            // The 1970 epoch is shifted into the local time zone first, and then the seconds are
            // added. The zone offset is therefore the one at the epoch, not at the resulting date.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            TimeSpan toNow = TimeSpan.FromSeconds(timeStamp);
            return dtStart.Add(toNow);
        }

        private void timeUpdateTimer_Tick(object sender, EventArgs e)
        {
            int current_time = g_hcs.Video_GetCurrentPlayTime(this.m_playback_handle);

            // A current time of zero or less is ignored, so the labels keep their last values
            // until the SDK reports a position.
            if (current_time > 0)
            {
                double BarPos = 0.0f;
                if (m_is_reverse_play)
                {
                    this.m_playback_current_time = current_time - this.m_playback_begin_time;
                    // The bar runs from 0 to 1000. In reverse play the elapsed part is subtracted
                    // from the total, so the bar moves left as playback rewinds. Example: total
                    // 600 and elapsed 450 give (150 / 600) * 1000 = 250.
                    BarPos = ((m_playback_total_seconds - m_playback_current_time) * 1.0 / m_playback_total_seconds) * 1000;
                }
                else
                {
                    this.m_playback_current_time = current_time - this.m_playback_begin_time;
                    // Example: begin 1000, total 600 and current 1300 give elapsed 300 and bar
                    // position 500.
                    BarPos = (this.m_playback_current_time * 1.0 / this.m_playback_total_seconds) * 1000;
                }

                playbackCurrentTime.Text = SecondsToString(this.m_playback_current_time);
                // The value is clamped to 0..1000 because the reported time can fall outside the
                // requested range, and the TrackBar rejects values outside its range.
                playbackTimeTrackBar.Value = Math.Max(Math.Min( (int)BarPos, 1000 ), 0);
            }
        }

        /// <summary>
        /// Dragging only updates the number label. The volume is sent to the SDK in
        /// playbackVolTrackBar_MouseUp.
        /// </summary>
        private void playbackVoiceTrackBar_Scroll(object sender, EventArgs e)
        {
            int volume = playbackVolTrackBar.Value;
            playbackVolLabel.Text = volume.ToString();
        }

        private void downloadTimer_Tick(object sender, EventArgs e)
        {
            float percent = m_download_percent * 100;
            // The bar is capped at 100 because the percent can go above it, while the label shows
            // the raw value, for example "103.2 %".
            downloadProgressBar.Value = Math.Min((int)percent,100);
            downloadPercentLabel.Text = percent.ToString("f1") + " %";
        }

        private bool DownloadPause()
        {
            bool result = true;
            int ret = g_hcs.Video_DownloadPause(this.m_download_handle);

            if (-1 == ret)
            {
                int last_error = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + last_error, Warning);
                result = false;
            }

            return result;

        }

        private bool DownloadRecover()
        {
            bool result = true;
            int ret = g_hcs.Video_DownloadRecover(this.m_download_handle);

            if (-1 == ret)
            {
                int last_error = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + last_error, Warning);
                result = false;
            }

            return result;
        }

        private void downloadPauseBtn_Click(object sender, EventArgs e)
        {
            // With no download running the click is ignored, so the paused flag cannot drift from
            // the SDK state.
            if (this.m_download_handle == -1)
                return;

            if (this.m_download_paused)
            {
                if (DownloadRecover())
                {
                    this.downloadPauseBtn.ForeColor = Color.FromArgb(255, 255, 255);
                    this.downloadPauseBtn.Text = "Pause";
                    this.downloadTimer.Enabled = true;
                    this.m_download_paused = false;
                }
            }
            else
            {
                if (DownloadPause())
                {
                    this.downloadPauseBtn.ForeColor = Color.FromArgb(255, 0, 0);
                    this.downloadPauseBtn.Text = "Recover";
                    this.downloadTimer.Enabled = false;
                    this.m_download_paused = true;
                }
            }
        }

        private void reversePlayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (playbackReverse.Checked)
            {
                playbackReverse.ForeColor = Color.FromArgb(255, 0, 0);
            }
            else
            {
                playbackReverse.ForeColor = Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// Toggles the HTTP event listener. Stopping resets the button only if Stop succeeds.
        /// Starting requires a whole-number port from 1 to 65535 and shows the local callback URL.
        /// </summary>
        private void listenButton_Click(object sender, EventArgs e)
        {
            if (m_is_listening)
            {
                if (!m_http_listener.Stop())
                {
                    MessageBoxForm.Show(m_http_listener.errorMessage, Error);
                }
                else
                {
                    listenButton.ForeColor = Color.FromArgb(200, 200, 200);
                    listenButton.Text = "Listen";
                    m_is_listening = false;
                }
            }
            else
            {
                int listenPort = 0;
                try
                {
                    listenPort = int.Parse(listenPortTextBox.Text);
                }
                catch (Exception)
                {
                    MessageBoxForm.Show("Listen Port Input Error!", Error);
                    return;
                }
                // A port that parses but falls outside the TCP range, such as 0 or 70000, is
                // rejected before Start is called.
                if (listenPort < 1 || listenPort > 65535)
                {
                    MessageBoxForm.Show("Please Input Port in 1 ~ 65535", Error);
                    return;
                }

                if (!m_http_listener.Start(listenPort))
                {
                    MessageBoxForm.Show(m_http_listener.errorMessage, Error);
                }
                else
                {
                    listenButton.ForeColor = Color.FromArgb(0, 255, 0);
                    listenButton.Text = "Listening";
                    m_is_listening = true;
                    localUrlTextBox.Text = "http://" + HttpListenerImpl.GetLocalIP(m_ipv6) + ":" + listenPortTextBox.Text+ "/eventRcv";

                    // The config stores the listener's own listenPort property rather than the
                    // parsed text value.
                    m_config_info.event_notify_config.SetEventNotifyConfigInfo(m_http_listener.listenPort);
                }
            }
        }

        private void playbackGPU_CheckedChanged(object sender, EventArgs e)
        {
            if (playbackGPU.Checked)
            {
                playbackGPU.ForeColor = Color.FromArgb(255, 0, 0);
            }
            else
            {
                playbackGPU.ForeColor = Color.FromArgb(255, 255, 255);
            }
        }

        private void PreviewGPU_CheckedChanged(object sender, EventArgs e)
        {
            if (PreviewGPU.Checked)
            {
                PreviewGPU.ForeColor = Color.FromArgb(255, 0, 0);
            }
            else
            {
                PreviewGPU.ForeColor = Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// Parses one raw notification body. Any parse failure, or a body without params.events, is
        /// replaced by one empty event, so every notification adds at least one row. The result is
        /// then queued with syncContext.Post.
        /// </summary>
        private void RecvEventNotifyInDelegate(String eventObj)
        {
            Root root = null;
            try
            {
                root = JsonConvert.DeserializeObject<Root>(eventObj);
                if (root?.@params?.events == null)
                {
                    // This throw sends valid JSON that lacks the events list into the same catch
                    // as malformed JSON.
                    throw new JsonSerializationException("No params.events in the event notify.");
                }
            }
            catch(Exception)
            {
                root = new Root();
                root.@params = new @params();
                root.@params.events = new List<EventsItem>();
                root.@params.events.Add(new EventsItem());
            }

            foreach (EventsItem item in root.@params.events)
            {
                // Every event in the body gets the whole body, indented, as its details. Three
                // events from one notification therefore show the same details text.
                item.eventDetails = Json.MyJson.JsonStringIndented(eventObj);
            }

            syncContext.Post(RecvEventNotifyInPost, root);
        }

        void RecvEventNotifyInPost(object obj)
        {
            Root root = obj as Root;
            // The list is cleared only when it already holds more than 1000 rows, and the new
            // batch is added after the clear. It can therefore grow past 1000 until the next
            // notification. Example: at 1001 rows, a batch of 2 leaves 2 rows.
            if (m_eventBindingList.Count > 1000)
            {
                m_eventBindingList.Clear();
            }
            foreach (EventsItem item in root.@params.events)
            {  
                m_eventBindingList.Add(item);
            }

            eventsCount.Text = m_eventBindingList.Count.ToString();

            // When "show new events" is on, the grid scrolls so the last row is the first one
            // shown.
            if (m_show_new_events)
            {
                if (EventDataGridView.Rows.Count > 0)
                {
                    EventDataGridView.FirstDisplayedScrollingRowIndex = EventDataGridView.Rows.Count - 1;
                }
            }
        }


        private void EventDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header row, and clicks there are ignored. Only the details column
            // opens the detail window.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == details.Index)
                {
                    // The event is taken from the grid's current row, which the click has just
                    // selected, rather than directly from e.RowIndex.
                    EventsItem eventItem = EventDataGridView.CurrentRow.DataBoundItem as EventsItem;

                    // One detail window is created on first use and reused afterwards. Later
                    // clicks only bring it to the front and replace its text.
                    if (g_detailForm == null)
                    {
                        g_detailForm = new EventDetailForm();
                        g_detailForm.Show();
                    }

                    g_detailForm.TopMost = true;
                    g_detailForm.SetEventDetail(eventItem.eventDetails);
                }
            }
        }

        private void ClearListButton_Click(object sender, EventArgs e)
        {
            m_eventBindingList.Clear();
            eventsCount.Text = "0";
        }

        private void showNewEventsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_show_new_events = showNewEventsCheckBox.Checked;
        }


        /// <summary>
        /// The "open volume" button is the one visible while sound is on. Clicking it closes the
        /// sound and swaps it for the "close volume" button.
        /// </summary>
        private void playbackOpenVolumeBtn_Click(object sender, EventArgs e)
        {
            int ret = g_hcs.Video_SoundClose(m_playback_handle);
            if (-1 == ret)
            {
                int err = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + err, Warning);
            }
            else
            {
                playbackCloseVolumeBtn.Visible = true;
                playbackOpenVolumeBtn.Visible = false;
            }
        }

        private void playbackCloseVolumeBtn_Click(object sender, EventArgs e)
        {
            int ret = g_hcs.Video_SoundOpen(m_playback_handle);
            if (-1 == ret)
            {
                int err = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + err, Warning);
            }
            else
            {
                playbackCloseVolumeBtn.Visible = false;
                playbackOpenVolumeBtn.Visible = true;

                int volume = g_hcs.Video_GetVolume(m_playback_handle);
                // The modulo keeps a non-negative volume within the 0..100 bar range. For example,
                // 150 becomes 49.
                playbackVolTrackBar.Value = volume % (101);
                playbackVolLabel.Text = playbackVolTrackBar.Value.ToString();
            }
        }

        private void previewCloseVolumeBtn_Click(object sender, EventArgs e)
        {
            int ret = g_hcs.Video_SoundOpen(m_preview_handle);
            if (-1 == ret)
            {
                int err = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + err, Warning);
            }
            else
            {
                previewCloseVolumeBtn.Visible = false;
                previewOpenVolumeBtn.Visible = true;

                int volume = g_hcs.Video_GetVolume(m_preview_handle);
                previewVolumeBar.Value = volume % (101);
                previewVolLabel.Text = previewVolumeBar.Value.ToString();
            }
        }

        private void previewOpenVolumeBtn_Click(object sender, EventArgs e)
        {
            int ret = g_hcs.Video_SoundClose(m_preview_handle);
            if (-1 == ret)
            {
                int err = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + err, Warning);
            }
            else
            {
                previewCloseVolumeBtn.Visible = true;
                previewOpenVolumeBtn.Visible = false;
            }
        }

        /// <summary>
        /// Applies the volume when the mouse is released. A value above zero first opens the sound
        /// if it is off, and stops here if that fails. A value of zero only switches the buttons to
        /// muted without calling SoundClose. The volume is then sent in both cases.
        /// </summary>
        private void playbackVolTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            int vol = playbackVolTrackBar.Value;
            if (vol > 0)
            {
                // A hidden "open" button means the sound is currently closed.
                if (!playbackOpenVolumeBtn.Visible)
                {
                    int ret = g_hcs.Video_SoundOpen(m_playback_handle);
                    if (-1 == ret)
                    {
                        int err = g_hcs.Video_GetLastError();
                        MessageBoxForm.Show("ErrorCode:" + err, Warning);
                        return;
                    }
                    else
                    {
                        playbackCloseVolumeBtn.Visible = false;
                        playbackOpenVolumeBtn.Visible = true;
                    }
                }
            }
            else
            {
                playbackCloseVolumeBtn.Visible = true;
                playbackOpenVolumeBtn.Visible = false;
            }

            
            int ret2 = g_hcs.Video_SetVolume(m_playback_handle, vol);
            if (-1 == ret2)
            {
                int err = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + err, Warning);
            }
        }

        /// <summary>
        /// This is the same sequence as playbackVolTrackBar_MouseUp, applied to the preview handle
        /// and the preview controls.
        /// </summary>
        private void previewVolumeBar_MouseUp(object sender, MouseEventArgs e)
        {
            int vol = previewVolumeBar.Value;
            if (vol > 0)
            {
                if (!previewOpenVolumeBtn.Visible)
                {
                    int ret = g_hcs.Video_SoundOpen(m_preview_handle);
                    if (-1 == ret)
                    {
                        int err = g_hcs.Video_GetLastError();
                        MessageBoxForm.Show("ErrorCode:" + err, Warning);
                        return;
                    }
                    else
                    {
                        previewCloseVolumeBtn.Visible = false;
                        previewOpenVolumeBtn.Visible = true;
                    }
                }
            }
            else
            {
                previewCloseVolumeBtn.Visible = true;
                previewOpenVolumeBtn.Visible = false;
            }

            int ret2 = g_hcs.Video_SetVolume(m_preview_handle, vol);
            if (-1 == ret2)
            {
                int err = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + err, Warning);
            }
        }

        /// <summary>
        /// The flag takes effect the next time listening starts, when listenButton_Click builds the
        /// local URL.
        /// </summary>
        private void IPV6_CheckedChanged(object sender, EventArgs e)
        {
            m_ipv6 = IPV6.Checked;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
