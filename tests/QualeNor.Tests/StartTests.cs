using System.Windows.Forms;
using Xunit;

namespace QualeNor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsEveryTabFromTheIni()
        {
            // One section per tab. GPU=1 and Reverse=0 become checked and unchecked boxes.
            string ini = "[APITest]\nAppKey=k1\nAppSecret=s1\nServerIP=127.0.0.1\nServerPort=9443\nProtocolType=http\nAPI=/api/x\n"
                + "[Preview]\nUrl=rtsp://p\nAuthentication=pa\nGPU=1\n"
                + "[Playback]\nUrl=rtsp://b\nAuthentication=ba\nBeginTime=2026-01-01T00:00:00\nEndTime=2026-01-01T01:00:00\nSize=100\nGPU=1\nReverse=0\n"
                + "[Intercom]\nUrl=rtsp://t\nAuthentication=ta\n[EventNotify]\nListenPort=9999\n";
            // The INI text is written before the form is created, so the form reads it at start.
            FormDriver.Run(d =>
            {
                Assert.Equal(5, d.Get<TabControl>("tabControl").TabPages.Count);
                Assert.Equal("k1", d.Get<TextBox>("appKeyTextBox").Text);
                Assert.Equal("9443", d.Get<TextBox>("serverPortTextBox").Text);
                Assert.True(d.Get<RadioButton>("httpRadioButton").Checked);
                Assert.Equal("rtsp://p", d.Get<TextBox>("previewUrl").Text);
                Assert.True(d.Get<CheckBox>("PreviewGPU").Checked);
                Assert.Equal("2026-01-01T01:00:00", d.Get<TextBox>("playbackEndTime").Text);
                Assert.True(d.Get<CheckBox>("playbackGPU").Checked);
                Assert.False(d.Get<CheckBox>("playbackReverse").Checked);
                Assert.Equal("ta", d.Get<TextBox>("talkAuth").Text);
                Assert.Equal("9999", d.Get<TextBox>("listenPortTextBox").Text);
            }, ini);
        }
    }
}
