using HCVideoSDKExport;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QualeNor.Tests
{
    public class VideoTests
    {
        private static void FillPlayback(FormDriver d, string begin, string end)
        {
            d.Get<TextBox>("playbackUrl").Text = "rtsp://127.0.0.1/playback";
            d.Get<TextBox>("playbackAuth").Text = "token";
            d.Get<TextBox>("playbackBeginTime").Text = begin;
            d.Get<TextBox>("playbackEndTime").Text = end;
            d.Get<TextBox>("playbackSize").Text = "1024";
        }

        [Fact]
        public void PreviewShowsOnTheFirstFrameOffersItsToolsAndStops()
        {
            FormDriver.Run(d =>
            {
                d.Get<TextBox>("previewUrl").Text = "rtsp://127.0.0.1/preview";
                d.Get<TextBox>("previewAuth").Text = "token";
                // The test wraps the decode callback to copy the first frame. Every frame is still
                // passed on, so the picture keeps showing.
                HCVideoSDKImpl sdk = d.Get<HCVideoSDKImpl>("g_hcs");
                pfnDecodeDataCallback show = sdk.m_DecodeDataCallback;
                byte[] frame = null;
                sdk.m_DecodeDataCallback = (handle, data, length, width, height, type, stamp, user) =>
                {
                    if (frame == null)
                    {
                        byte[] copy = new byte[length];
                        // The data pointer is read only inside the callback, so the frame is
                        // copied here.
                        Marshal.Copy(data, copy, 0, length);
                        frame = copy;
                    }
                    show(handle, data, length, width, height, type, stamp, user);
                };
                d.Click("previewButton");
                Assert.Equal("Stop", d.Get<Button>("previewButton").Text);
                // The picture shows and the loading label hides once a frame has arrived.
                Assert.True(d.WaitFor(() => d.Get<PictureBox>("PreviewWindow").Visible && !d.Get<Label>("previewLoading").Visible));
                // 1920 * 1080 * 3 / 2 = 3,110,400 bytes: 1.5 bytes per pixel, as in 4:2:0 YUV.
                Assert.Equal(1920 * 1080 * 3 / 2, frame.Length);
                Assert.True(d.Get<FlowLayoutPanel>("previewOperatePanel").Visible);

                d.Click("getVideoInfoButton");
                Assert.True(d.WaitFor(() => d.Messages.Count == 1));
                Assert.Contains("H264", d.Messages[0]);
                Assert.Contains("Frame Width: 1920", d.Messages[0]);

                d.Click("previewCloseVolumeBtn");
                Assert.True(d.Get<Button>("previewOpenVolumeBtn").Visible);
                Assert.Equal("50", d.Get<Label>("previewVolLabel").Text);

                d.Click("snapButton");
                d.Click("recordingButton");
                Assert.Equal("Stop Recording", d.Get<Button>("recordingButton").Text);
                d.Click("recordingButton");
                // Snapshot and recording each add a message, after the video info one.
                Assert.Equal(3, d.Messages.Count);
                Assert.StartsWith("Snapshot Success!", d.Messages[1]);
                Assert.StartsWith("Recording Success!", d.Messages[2]);
                // Both files land in the working directory, which is the test's own.
                Assert.Single(Directory.GetFiles(d.Directory, "*.jpg"));
                Assert.Single(Directory.GetFiles(d.Directory, "*.mp4"));

                d.Click("previewButton");
                Assert.Equal("Start", d.Get<Button>("previewButton").Text);
                Assert.False(d.Get<FlowLayoutPanel>("previewOperatePanel").Visible);
                // Stopping the preview adds no message.
                Assert.Equal(3, d.Messages.Count);
                Assert.Contains("Url=rtsp://127.0.0.1/preview", d.Ini());
            });
        }

        [Fact]
        public void PlaybackClockMovesPausesSeeksAndEnds()
        {
            FormDriver.Run(d =>
            {
                FillPlayback(d, "2026-01-01T00:00:00", "2026-01-01T01:00:00");
                d.Click("playbackStartBtn");
                Assert.Equal("Stop", d.Get<Button>("playbackStartBtn").Text);
                // The total is end minus begin: one hour.
                Assert.Equal("01:00:00", d.Get<Label>("playbackTotalTime").Text);
                Assert.True(d.WaitFor(() => d.Get<PictureBox>("playbackWindow").Visible));
                Assert.True(d.WaitFor(() => d.Get<Label>("playbackCurrentTime").Text == "00:00:01"));

                HCVideoSDKImpl sdk = d.Get<HCVideoSDKImpl>("g_hcs");
                int handle = d.Get<int>("m_playback_handle");
                d.Click("playbackPauseBtn");
                Assert.Equal("Restore", d.Get<Button>("playbackPauseBtn").Text);
                // The clock must stand still while paused. 1.2 s is longer than one displayed
                // second.
                int paused = sdk.Video_GetCurrentPlayTime(handle);
                Thread.Sleep(1200);
                Assert.Equal(paused, sdk.Video_GetCurrentPlayTime(handle));

                // 500 lands at 00:30 of a one-hour range, so the bar runs 0 to 1000 over the whole
                // range.
                d.Get<TrackBar>("playbackTimeTrackBar").Value = 500;
                // The seek happens in the MouseUp handler, called here with null sender and args.
                d.Call("playbackTimeTrackBar_MouseUp", null, null);
                // Seeking resumes play after a pause.
                Assert.Equal("Pause", d.Get<Button>("playbackPauseBtn").Text);
                Assert.True(d.WaitFor(() => d.Get<Label>("playbackCurrentTime").Text.StartsWith("00:30:0")));
                // A few seconds of play after the seek move the bar only a little past 500.
                Assert.InRange(d.Get<TrackBar>("playbackTimeTrackBar").Value, 500, 510);

                // At 999 only about 3.6 s remain. Playback must end by itself: handle -1, total
                // reset, time table hidden, no message.
                d.Get<TrackBar>("playbackTimeTrackBar").Value = 999;
                d.Call("playbackTimeTrackBar_MouseUp", null, null);
                d.Get<ComboBox>("playbackSpeed").SelectedIndex = 4;
                Assert.True(d.WaitFor(() => d.Get<Button>("playbackStartBtn").Text == "Start"));
                Assert.Equal(-1, d.Get<int>("m_playback_handle"));
                Assert.Equal("00:00:00", d.Get<Label>("playbackTotalTime").Text);
                Assert.False(d.Get<TableLayoutPanel>("playbackTimeTable").Visible);
                Assert.Empty(d.Messages);
            });
        }

        [Fact]
        public void PlaybackToolsSnapshotInfoAndSound()
        {
            FormDriver.Run(d =>
            {
                FillPlayback(d, "2026-01-01T00:00:00", "2026-01-01T01:00:00");
                d.Click("playbackStartBtn");
                // Folder dialogs are answered with the form's proposal. The test expects that
                // proposal to be Snapshot under the working directory and creates it first.
                Directory.CreateDirectory(Path.Combine(d.Directory, "Snapshot"));
                d.Click("playbackSnapshotBtn");
                d.Click("playbackVideoInfoBtn");
                d.Click("playbackCloseVolumeBtn");
                d.Get<TrackBar>("playbackVolTrackBar").Value = 0;
                // The volume change takes effect in the MouseUp handler, and the SDK must then
                // report 0.
                d.Call("playbackVolTrackBar_MouseUp", null, null);
                // Only the snapshot and the video info give messages. The sound controls give
                // none.
                Assert.True(d.WaitFor(() => d.Messages.Count == 2));
                Assert.StartsWith("Snapshot Success!", d.Messages[0]);
                Assert.Single(Directory.GetFiles(Path.Combine(d.Directory, "Snapshot"), "*.jpg"));
                Assert.Contains("Video Frame Rate: 25", d.Messages[1]);
                Assert.True(d.Get<Button>("playbackCloseVolumeBtn").Visible);
                Assert.Equal(0, d.Get<HCVideoSDKImpl>("g_hcs").Video_GetVolume(d.Get<int>("m_playback_handle")));
            });
        }

        [Fact]
        public void PlaybackSettingsAreReadBackOnTheNextStart()
        {
            FormDriver.Run(d =>
            {
                FillPlayback(d, "2026-01-01T00:00:00", "2026-01-01T00:10:00");
                d.Get<CheckBox>("playbackReverse").Checked = true;
                d.Click("playbackStartBtn");
                // Reverse playback starts at the end: 00:10:00 of the ten-minute range.
                Assert.Equal("00:10:00", d.Get<Label>("playbackCurrentTime").Text);
                d.Click("playbackStartBtn");
                // The form is rebuilt in the same directory, so the next start reads the INI file
                // written by this one.
                d.Close();
                d.Open();
                Assert.Equal("2026-01-01T00:10:00", d.Get<TextBox>("playbackEndTime").Text);
                Assert.Equal("1024", d.Get<TextBox>("playbackSize").Text);
                Assert.True(d.Get<CheckBox>("playbackReverse").Checked);
                Assert.False(d.Get<CheckBox>("playbackGPU").Checked);
            });
        }

        [Fact]
        public void PlaybackRefusesEmptyFieldsAndBadTimes()
        {
            FormDriver.Run(d =>
            {
                // Empty fields are refused first. Then month 13 in the begin time is refused with
                // its own text.
                d.Click("playbackStartBtn");
                FillPlayback(d, "2026-13-01T00:00:00", "2026-01-01T00:10:00");
                d.Click("playbackStartBtn");
                Assert.True(d.WaitFor(() => d.Messages.Count == 2));
                Assert.Equal(new[] { "Input playback info error.", "BeginTime Error!" }, d.Messages);
                Assert.Equal("Start", d.Get<Button>("playbackStartBtn").Text);
            });
        }

        [Fact]
        public void ISO8601TimesBecomeTimeStamps()
        {
            double begin = MainForm.ISO8601ToTimeStamp("2026-01-01T00:00:00");
            // The +08:00 offset and the milliseconds must leave the result exactly one hour, 3600
            // seconds, past the begin time.
            Assert.Equal(begin + 3600, MainForm.ISO8601ToTimeStamp("2026-01-01T01:00:00.000+08:00"));
            // A date without a time and free text both give -1.
            Assert.Equal(-1, MainForm.ISO8601ToTimeStamp("2026-01-01"));
            Assert.Equal(-1, MainForm.ISO8601ToTimeStamp("yesterday at noon"));
        }

        // a download of the playback's range, into the folder that the dialog proposes
        private static void StartDownload(FormDriver d)
        {
            FillPlayback(d, "2026-01-01T00:00:00", "2026-01-01T00:10:00");
            d.Click("playbackStartBtn");
            // The Download folder is the proposal the folder dialog is expected to return, so it
            // must exist.
            Directory.CreateDirectory(Path.Combine(d.Directory, "Download"));
            d.Click("playbackDownloadBtn");
            Assert.Equal("Stop Download", d.Get<Button>("playbackDownloadBtn").Text);
            // Any progress shows the download is running.
            Assert.True(d.WaitFor(() => d.Get<ProgressBar>("downloadProgressBar").Value > 0));
        }

        [Fact]
        public void DownloadShowsProgressThenCompletes()
        {
            FormDriver.Run(d =>
            {
                StartDownload(d);
                Assert.True(d.WaitFor(() => d.Messages.Count == 1));
                Assert.StartsWith("Download Video Completed!", d.Messages[0]);
                Assert.Equal("Start Download", d.Get<Button>("playbackDownloadBtn").Text);
                Assert.True(new FileInfo(Directory.GetFiles(Path.Combine(d.Directory, "Download"), "*.avi")[0]).Length > 0);
            });
        }

        [Fact]
        public void DownloadStopsByHand()
        {
            FormDriver.Run(d =>
            {
                StartDownload(d);
                d.Click("playbackDownloadBtn");
                Assert.True(d.WaitFor(() => d.Messages.Count == 1));
                // A download stopped by hand still reports, but never as completed. Its handle
                // goes back to -1.
                Assert.StartsWith("Download Video ", d.Messages[0]);
                Assert.DoesNotContain("Completed", d.Messages[0]);
                Assert.Equal(-1, d.Get<int>("m_download_handle"));
            });
        }

        [Fact]
        public void IntercomTalksIntoAWaveFileUntilStopped()
        {
            FormDriver.Run(d =>
            {
                d.Get<TextBox>("talkUrl").Text = "rtsp://127.0.0.1/talk";
                d.Get<TextBox>("talkAuth").Text = "token";
                d.Click("startTalkButton");
                Assert.True(d.Get<Button>("talkingButton").Visible);
                Assert.False(d.Get<Button>("startTalkButton").Visible);
                // Gives the talk some time to write audio.
                Thread.Sleep(300);
                d.Click("talkingButton");
                Assert.True(d.Get<Button>("startTalkButton").Visible);
                string[] files = Directory.GetFiles(Path.Combine(d.Directory, "IntercomWav"), "*.wav");
                Assert.Single(files);
                byte[] wav = File.ReadAllBytes(files[0]);
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
                // A canonical WAV header is 44 bytes, so anything longer holds sample data.
                Assert.True(wav.Length > 44);
                Assert.Empty(d.Messages);
                Assert.Contains("Url=rtsp://127.0.0.1/talk", d.Ini());
            });
        }
    }
}
