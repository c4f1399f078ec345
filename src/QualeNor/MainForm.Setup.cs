/*
 * Sets up the main window of a desktop tool for a video SDK and an HTTP gateway: it loads saved
 * settings into the controls, starts the SDK and wires the SDK's message, decode, stream and
 * download callbacks to this form. Button handlers start and stop preview, recording, snapshots
 * and voice talk through g_hcs, using integer handles where -1 means none. After the preview or
 * talk start call succeeds, the settings that were used are written back into m_config_info. SDK
 * callbacks never touch controls directly; they post small handlers through syncContext, which
 * show the video window, reset playback or flag an abnormal stream. The API tab sends one REST
 * request with the app key and secret and shows the indented reply, and helpers turn trackbar
 * positions and ISO 8601 strings into seconds for playback seeking.
 */
using GlobalCommon;
using HCVideoSDKExport;
using MyHttpListener;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace QualeNor
{
    public partial class MainForm : Form
    {
        public static EventDetailForm g_detailForm { get; set; }

        /// <summary>
        /// Single SDK wrapper for the form; every preview, record, snapshot, seek and talk call
        /// below goes through it, and its four callback fields are assigned in MainForm_Load after
        /// InitSDK.
        /// </summary>
        private HCVideoSDKImpl g_hcs = new HCVideoSDKImpl();
        /// <summary>
        /// Built in the constructor so the Init methods can fill the controls on load; API settings
        /// are written back before each request, preview and intercom settings only after their
        /// start call succeeds.
        /// </summary>
        private MyConfigInfo m_config_info;

        //Preview
        private int m_preview_handle = -1;
        //PlayBack
        private int m_playback_handle = -1;
        //download
        private int m_download_handle = -1;

        /// <summary>
        /// These three flags are separate from the handles: a preview handle exists as soon as the
        /// start call returns, but m_is_previewing and m_is_playbacking turn true only when the
        /// first decoded frame's posted handler runs.
        /// </summary>
        private bool m_is_recording = false;
        private bool m_is_previewing = false;
        private bool m_is_playbacking = false;


        private string m_record_file_name;

        private string m_download_file_name;

        /// <summary>
        /// Playback position state kept in seconds: the seek code adds an offset to
        /// m_playback_begin_time, and m_playback_total_seconds scales the 0 to 1000 trackbar range
        /// used by the seek and scroll handlers.
        /// </summary>
        private int m_playback_begin_time = 0;
        private long m_playback_total_seconds = 0;
        private long m_playback_current_time = 0;
        private bool m_playback_paused = false;
        /// <summary>
        /// Put back to 1 after every seek, together with the speed combo's first entry.
        /// </summary>
        private int m_playback_speed = 1;

        //download
        private float m_download_percent = 0.0f;
        private bool m_download_paused = false;

        /// <summary>
        /// When true, the trackbar is read from the other end, so position 1000 - Value is used in
        /// seek and scroll.
        /// </summary>
        private bool m_is_reverse_play = false;

        //event notify
        HttpListenerImpl m_http_listener = null;
        bool m_is_listening = false;
        /// <summary>
        /// Read in the constructor after InitializeComponent, once controls exist on this thread,
        /// so callbacks can queue work back onto the UI thread with Post.
        /// </summary>
        System.Threading.SynchronizationContext syncContext = null;
        /// <summary>
        /// Created in MainForm_Load and bound as the grid's data source; the grid shows only its
        /// designer columns because automatic column generation is turned off.
        /// </summary>
        BindingList<EventsItem> m_eventBindingList = null;
        bool m_show_new_events = true;

        bool m_ipv6 = false;

        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl;
        private TabPage APITestTabPage;
        private TabPage PreviewTabPage;
        private TabPage playbackTabPage;
        private TabPage VoiceIntercomTabPage;
        private FlowLayoutPanel flowLayoutPanel2;
        private TextBox appKeyTextBox;
        private FlowLayoutPanel flowLayoutPanel3;
        private TextBox appSecretTextBox;
        private TextBox serverIPTextBox;
        private TextBox serverPortTextBox;
        private RadioButton httpRadioButton;
        private RadioButton httpsRadioButton;
        private TextBox apiTextBox;
        private Button apiTestButton;
        private ComboBox methodComboBox;
        private TextBox previewUrl;
        private TextBox previewAuth;
        private Button previewButton;
        private ComboBox snapTypeComboBox;
        private Button snapButton;
        private CheckBox PreviewGPU;
        private FolderBrowserDialog folderBrowserDialog;
        private Button recordingButton;
        private Button getVideoInfoButton;
        private TrackBar previewVolumeBar;
        private PictureBox PreviewWindow;
        private Label previewLoading;
        private Button startTalkButton;
        private Button talkingButton;
        private TextBox talkUrl;
        private TextBox talkAuth;
        private Label playbackLoading;
        private PictureBox playbackWindow;
        private Label label21;
        private TableLayoutPanel tableLayoutPanel18;
        private Button OKBtn;
        private TextBox playbackUrl;
        private TextBox playbackEndTime;
        private TextBox playbackBeginTime;
        private TextBox playbackAuth;
        private TableLayoutPanel playbackInfoTable;
        private Button OpenPlaybackInfoTabBtn;
        private Button playbackStartBtn;
        private Button playbackPauseBtn;
        private Button playbackDownloadBtn;
        private TrackBar playbackTimeTrackBar;
        private System.Windows.Forms.Timer timeUpdateTimer;
        private FlowLayoutPanel playbackSnapVolumPanel;
        private TrackBar playbackVolTrackBar;
        private Button playbackVideoInfoBtn;
        private Button playbackSnapshotBtn;
        private ComboBox playbackSnapType;
        private Label playbackCurrentTime;
        private CheckBox playbackGPU;
        private TextBox playbackSize;
        private ProgressBar downloadProgressBar;
        private System.Windows.Forms.Timer downloadTimer;
        private Label downloadPercentLabel;
        private FlowLayoutPanel playbackDownloadPanel;
        private Button nextButton;
        private ComboBox playbackSpeed;
        private TableLayoutPanel playbackTimeTable;
        private Button downloadPauseBtn;
        private CheckBox playbackReverse;
        private TabPage EventNotifyTabPage;
        private TableLayoutPanel tableLayoutPanel10;
        private FlowLayoutPanel flowLayoutPanel16;
        private TextBox listenPortTextBox;
        private Button listenButton;
        private TextBox localUrlTextBox;
        private Button ClearListButton;
        private RichTextBox bodyTextBox;
        private RichTextBox responseTextBox;
        private CheckBox showNewEventsCheckBox;
        private Label eventsCount;
        private Label previewVolLabel;
        private Label playbackVolLabel;
        private Button previewOpenVolumeBtn;
        private Button previewCloseVolumeBtn;
        private Panel panel4;
        private Button playbackCloseVolumeBtn;
        private Button playbackOpenVolumeBtn;
        private TableLayoutPanel tableLayoutPanel11;
        private FlowLayoutPanel flowLayoutPanel9;
        private FlowLayoutPanel previewOperatePanel;
        private Label playbackTotalTime;
        private ComboBox downloadFileType;
        private DataGridView EventDataGridView;
        private DataGridViewTextBoxColumn eventId;
        private DataGridViewTextBoxColumn srcType;
        private DataGridViewTextBoxColumn srcName;
        private DataGridViewTextBoxColumn eventType;
        private DataGridViewTextBoxColumn time;
        private DataGridViewLinkColumn details;
        private CheckBox IPV6;

        public MainForm()
        {
            InitializeComponent();
            // Must come after InitializeComponent: creating the first control is what gives the
            // thread its WinForms synchronization context.
            syncContext = System.Threading.SynchronizationContext.Current;
            m_config_info = new MyConfigInfo();

            m_http_listener = new HttpListenerImpl();
            // Incoming event notifications are passed to RecvEventNotifyInDelegate through this
            // delegate.
            m_http_listener.recvEventNotify = new RecvEventNotify(RecvEventNotifyInDelegate);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Each Init method copies one section of the saved configuration into its tab's
            // controls before any handler can read those controls.
            InitAPITestInfo();
            InitPreviewInfo();
            InitPlaybackInfo();
            InitIntercomInfo();
            InitEventNotifyInfo();
            // Starting every combo at its first entry makes sure the handlers that read .Text or
            // SelectedIndex never see an empty selection.
            this.methodComboBox.SelectedIndex = 0;
            this.snapTypeComboBox.SelectedIndex = 0;
            this.playbackSnapType.SelectedIndex = 0;
            this.playbackSpeed.SelectedIndex = 0;
            this.downloadFileType.SelectedIndex = 0;

            // The SDK is initialised before the callbacks are assigned; UninitSdk in
            // MainForm_FormClosing is its counterpart.
            g_hcs.InitSDK();

            //注册解码回调
            g_hcs.m_DecodeDataCallback = new pfnDecodeDataCallback(OnDecodeDataCallback);
            //注册消息回调

            g_hcs.m_MsgCallback = new pfnMsgCallback(OnMsgCallback);

            //注册数据回调
            g_hcs.m_StreamCallback = new pfnStreamCallback(OnStreamCallback);

            //注册下载回调
            g_hcs.m_DownloadCallback = new pfnDownloadCallback(OnDownloadCallback);

            m_eventBindingList = new BindingList<EventsItem>();

            // Without this the grid would add a column for every public property of EventsItem
            // next to the designer columns.
            this.EventDataGridView.AutoGenerateColumns = false;

            this.EventDataGridView.DataSource = this.m_eventBindingList;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the SDK when the window closes; open preview or playback handles are not
            // stopped here first.
            g_hcs.UninitSdk();
        }

        /// <summary>
        /// Owner-draw handler that repaints the whole tab strip on every call, not only the item in
        /// e.Index: a dark background over the client area, a 45 pixel black band for the headers,
        /// then each tab in a loop.
        /// </summary>
        private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            Rectangle pageBounds = tabControl.ClientRectangle;

            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            SolidBrush blackBackgroundBrush = new SolidBrush(Color.FromArgb(23, 23, 23));
            SolidBrush blueBackgroundBrush = new SolidBrush(Color.FromArgb(0, 191, 255));
            SolidBrush greyTextBrush = new SolidBrush(Color.FromArgb(200, 200, 200));
            SolidBrush whiteTextBrush = new SolidBrush(Color.FromArgb(250, 250, 250));
            Font tabFont = tabControl.Font;
            SolidBrush greyBackGroundBrush = new SolidBrush(Color.FromArgb(35, 35, 35));
            e.Graphics.FillRectangle(greyBackGroundBrush, pageBounds);

            Rectangle tabBackGroundBounds = pageBounds;
            // Fixed height of the header band; tab rectangles taller than this would stick out of
            // the black strip.
            tabBackGroundBounds.Height = 45;

            e.Graphics.FillRectangle(blackBackgroundBrush, tabBackGroundBounds);

            for (int i = 0; i < this.tabControl.TabPages.Count; i++)
            {
                Rectangle tabBounds = this.tabControl.GetTabRect(i);
                SolidBrush bkBrush = null;
                SolidBrush textBrush = null;

                if (i == this.tabControl.SelectedIndex)
                {
                    textBrush = whiteTextBrush;
                    bkBrush = blueBackgroundBrush;
                    // The selected tab is filled 2 pixels larger on every side than its GetTabRect
                    // bounds, so a 100 by 30 tab gets a 104 by 34 blue block, then a 1 pixel blue
                    // outline is drawn 1 pixel outside the tab.
                    Rectangle selectedBounds = tabBounds;
                    selectedBounds.X -= 2;
                    selectedBounds.Y -= 2;
                    selectedBounds.Width += 4;
                    selectedBounds.Height += 4;
                    e.Graphics.FillRectangle(bkBrush, selectedBounds);

                    Pen bkPen = new Pen(blueBackgroundBrush, 1);
                    Rectangle bkPenBounds = tabBounds;
                    bkPenBounds.X -= 1;
                    bkPenBounds.Y -= 1;
                    bkPenBounds.Width += 2;
                    bkPenBounds.Height += 2;
                    e.Graphics.DrawRectangle(bkPen, bkPenBounds);
                }
                else
                {
                    // Other tabs keep their exact bounds, filled black with a grey 1 pixel outline
                    // drawn just outside them.
                    textBrush = greyTextBrush;
                    bkBrush = blackBackgroundBrush;
                    e.Graphics.FillRectangle(bkBrush, tabBounds);

                    Pen bkPen = new Pen(greyTextBrush, 1);
                    Rectangle bkPenBounds = tabBounds;
                    bkPenBounds.X -= 1;
                    bkPenBounds.Y -= 1;
                    bkPenBounds.Width += 2;
                    bkPenBounds.Height += 2;
                    e.Graphics.DrawRectangle(bkPen, bkPenBounds);

                }
                // Text is centred both ways inside the tab rectangle because of the StringFormat
                // alignment set above.
                e.Graphics.DrawString(this.tabControl.TabPages[i].Text, tabFont, textBrush, tabBounds, stringFormat);
            }
        }

        private void InitAPITestInfo()
        {
            this.appKeyTextBox.Text = m_config_info.api_config.app_key;
            this.appSecretTextBox.Text = m_config_info.api_config.app_secret;
            this.serverIPTextBox.Text = m_config_info.api_config.server_IP;
            this.serverPortTextBox.Text = m_config_info.api_config.server_port;
            this.apiTextBox.Text = m_config_info.api_config.api;
            // Any stored protocol other than the HTTPS constant checks the HTTP button, so an
            // unknown or empty value falls back to HTTP.
            if (m_config_info.api_config.protocol_type == APITestConfigInfo.HTTPS)
            {
                this.httpsRadioButton.Checked = true;
            }
            else
            {
                this.httpRadioButton.Checked = true;
            }
        }

        private void InitPreviewInfo()
        {
            this.previewUrl.Text = m_config_info.preview_config._url;
            this.previewAuth.Text = m_config_info.preview_config._auth;
            this.PreviewGPU.Checked = m_config_info.preview_config._gpu;
        }

        private void InitPlaybackInfo()
        {
            this.playbackUrl.Text = m_config_info.playback_config._url;
            this.playbackAuth.Text = m_config_info.playback_config._auth;
            playbackBeginTime.Text = m_config_info.playback_config._begin_time;
            playbackEndTime.Text = m_config_info.playback_config._end_time;
            playbackSize.Text = m_config_info.playback_config._size;
            this.playbackGPU.Checked = m_config_info.playback_config._gpu;
            this.playbackReverse.Checked = m_config_info.playback_config._reverse;
        }

        private void InitIntercomInfo()
        {
            this.talkUrl.Text = m_config_info.intercom_config._url;
            this.talkAuth.Text = m_config_info.intercom_config._auth;
        }

        private void InitEventNotifyInfo()
        {
            this.listenPortTextBox.Text = m_config_info.event_notify_config._listen_port;
        }

        private void SetAPIConfigInfo()
        {
            // Only two outcomes are possible: HTTPS when its radio button is checked, HTTP in
            // every other case.
            String protocalType;
            if (this.httpsRadioButton.Checked)
            {
                protocalType = APITestConfigInfo.HTTPS;
            }
            else
            {
                protocalType = APITestConfigInfo.HTTP;
            }
            m_config_info.api_config.SetAPIConfigInfo(this.appKeyTextBox.Text, this.appSecretTextBox.Text, 
                                                        this.serverIPTextBox.Text, this.serverPortTextBox.Text, 
                                                        protocalType, this.apiTextBox.Text);
        }

        private void apiTestButton_Click(object sender, EventArgs e)
        {
            // The response box is cleared and given a local time stamp header before the request,
            // and the reply is appended after it.
            this.responseTextBox.Text = "Test Time: " + DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") + "\r\n Response:\r\n";
            // Must run before the URL is built, because the URL and keys are read back from
            // m_config_info, not from the text boxes.
            SetAPIConfigInfo();
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Accept", "application/json");
            headers.Add("ContentType", "application/json;charset=UTF-8");
            String url = m_config_info.api_config.protocol_type + "://" + m_config_info.api_config.server_IP + ":" + m_config_info.api_config.server_port + "/artemis" + m_config_info.api_config.api;
            String response = "";
            // The request is chosen by the combo's text; POST and PUT send the body box, GET and
            // DELETE send no body, and each call gets the same value 10 as its last argument.
            switch (this.methodComboBox.Text)
            {
                case "POST":
                    response = HttpClientImpl.Post(url, headers, m_config_info.api_config.app_key, m_config_info.api_config.app_secret, this.bodyTextBox.Text, 10);
                    break;
                case "GET":
                    response = HttpClientImpl.Get(url, headers, m_config_info.api_config.app_key, m_config_info.api_config.app_secret, 10);
                    break;
                case "PUT":
                    response = HttpClientImpl.Put(url, headers, m_config_info.api_config.app_key, m_config_info.api_config.app_secret, this.bodyTextBox.Text, 10);
                    break;
                case "DELETE":
                    response = HttpClientImpl.Delete(url, headers, m_config_info.api_config.app_key, m_config_info.api_config.app_secret, 10);
                    break;
            }

            // If the combo text matches none of the four methods, response stays empty and that
            // empty string is what gets formatted.
            this.responseTextBox.Text += Json.MyJson.JsonStringIndented(response);
        }

        //消息回调
        public void OnMsgCallback(int iPlayHandle, int iMessage, IntPtr pUserData)
        {
            // pUserData is read as an Int32 and cast to PlayType, which is how one callback serves
            // both preview and playback.
            PlayType type = (PlayType)HCVideoSDKImpl.IntPtrToStruct<Int32>(pUserData);
            switch ((MessageType)iMessage)
            {
                case MessageType.PLAY_START:
                    
                    break;
                case MessageType.PLAY_END:

                    break;
                case MessageType.PLAY_EXCEPTION:

                    break;
                case MessageType.STREAM_START:
                    
                    break;
                // Only a playback stream end is acted on; the reset runs on the UI thread through
                // the posted PlaybackFinishedInDelegate.
                case MessageType.STREAM_END:
                    if(PlayType.PLAYBACK == type)
                    {
                        syncContext.Post(new SendOrPostCallback(PlaybackFinishedInDelegate), null);
                    }
                    
                    break;
                case MessageType.STREAM_EXCEPTION:
                    // A stream exception only changes the matching loading label's text, so an
                    // error shows only while the label is visible.
                    if (type == PlayType.PREVIEW)
                    {
                        syncContext.Post(new SendOrPostCallback(PreviewAbnormalInDelegate), null);
                    }
                    else if (PlayType.PLAYBACK == type)
                    {
                        syncContext.Post(new SendOrPostCallback(PlaybackAbnormalFlowInDelegate), null);
                    }
                    break;
            }
        }

        //码流解码回调
        public void OnDecodeDataCallback(int iPlayHandle, IntPtr pDataArray, int iDataLen, int iWidth, int iHeight, int iFrameType, int iTimeStamp, IntPtr pUserData)
        {
            // Each decoded frame is checked, but work is posted only while the matching flag is
            // still false; frames that arrive before the posted handler sets the flag queue extra
            // posts that repeat the same visibility changes.
            PlayType type = (PlayType)HCVideoSDKImpl.IntPtrToStruct<Int32>(pUserData);
            switch (type)
            {
                case PlayType.PREVIEW:
                    if (!m_is_previewing)
                    {
                        syncContext.Post(new SendOrPostCallback(ShowPreviewWindowInDelegate), null);
                    }
                    break;
                case PlayType.PLAYBACK:
                    if (!m_is_playbacking)
                    {
                        syncContext.Post(new SendOrPostCallback(ShowPlaybackWindowInDelegate), null);
                    }
                    break;
                default:
                    break;
            }

        }

        //数据回调
        public void OnStreamCallback(int iPlayHandle, int iStreamDataType, IntPtr pDataArray, int iDataLen, IntPtr pUserData)
        {
            //将数据回调出来，用户可以根据需要使用数据
        }

        //下载回调
        public void OnDownloadCallback(int iDownloadHandle, float fPercent, int iMsg, IntPtr pUserData)
        {
            // The shared m_download_percent is written here and read elsewhere; message 2 stores
            // 1.1, above the 0 to 1 range of a fraction, and posts DownloadFinished, while every
            // other message stores the reported fPercent.
            if (2 == iMsg)
            {
                m_download_percent = 1.1f;
                syncContext.Post(new SendOrPostCallback(DownloadFinishedInDelegate), null);
            } 
            else
            {
                m_download_percent = fPercent;
            }
            
        }

        /// <summary>
        /// Runs on the UI thread for the first preview frame: hides the loading label, shows the
        /// video window and sets the flag that stops further posts.
        /// </summary>
        private void ShowPreviewWindowInDelegate(Object obj)
        {
            this.previewLoading.Visible = false;
            this.PreviewWindow.Visible = true;
            m_is_previewing = true;
        }

        private void ShowPlaybackWindowInDelegate(Object obj)
        {
            this.playbackLoading.Visible = false;
            this.playbackWindow.Visible = true;
            m_is_playbacking = true;
        }

        private void DownloadFinishedInDelegate(Object obj)
        {
            DownloadFinished();
        }

        /// <summary>
        /// Resets the playback tab only when StopPlayback returns true; otherwise the handle and
        /// all controls stay as they were.
        /// </summary>
        private void PlaybackFinishedInDelegate(Object obj)
        {
            if (StopPlayback())
            {
                this.playbackStartBtn.ForeColor = Color.FromArgb(255, 255, 255);
                this.playbackStartBtn.Text = "Start";
                this.playbackWindow.Image = null;
                // Setting the handle back to -1 is what lets the next Start press begin a new
                // playback.
                m_playback_handle = -1;
                m_is_playbacking = false;
                timeUpdateTimer.Enabled = false;
                // The trackbar, clock labels, pause state and volume controls all go back to their
                // initial values, so the next playback starts from a clean state.
                playbackTimeTrackBar.Value = 0;
                m_playback_current_time = 0;
                PlaybackOperatePanelVisible(false);
                playbackTotalTime.Text = "00:00:00";
                playbackCurrentTime.Text = "00:00:00";
                playbackPauseBtn.ForeColor = Color.FromArgb(255, 255, 255);
                playbackPauseBtn.Text = "Pause";
                m_playback_paused = false;
                playbackCloseVolumeBtn.Visible = true;
                playbackOpenVolumeBtn.Visible = false;
                playbackVolTrackBar.Value = 0;
                playbackVolLabel.Text = "0";
            }
        }

        private void PlaybackAbnormalFlowInDelegate(Object obj)
        {
            this.playbackLoading.Text = "Abnormal flow";
        }

        private void PreviewAbnormalInDelegate(Object obj)
        {
            this.previewLoading.Text = "Abnormal flow";
        }

        /// <summary>
        /// Asks the SDK to render the preview into the PictureBox's window handle; a returned
        /// handle of -1 means failure and the SDK's last error code is shown.
        /// </summary>
        private bool StartPreview()
        {
            bool ret = true;
            IntPtr showWnd = this.PreviewWindow.Handle;
            PlayInfo info = new PlayInfo();
            info.url = this.previewUrl.Text;
            info.authentication = this.previewAuth.Text;
            bool useGPU = false;
            if (this.PreviewGPU.Checked)
            {
                useGPU = true;
            }
            m_preview_handle = g_hcs.Video_StartPreview(info, useGPU, showWnd);
            if (-1 == m_preview_handle)
            {
                int iErrorCode = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + iErrorCode, Warning);
                return false;
            }
            else
            {
                // Saving happens only on success, so a URL that failed to play is not stored as
                // the next default.
                m_config_info.preview_config.SetPreviewConfigInfo(info, useGPU);
            }

            return ret;
        }


        private bool StopPreview()
        {
            bool ret = true;
            // Failure is judged only by a return of -1 here, while other calls in this file treat
            // any negative value as failure.
            int _res=g_hcs.Video_StopPreview(m_preview_handle);

            if (-1 == _res)
            {
                int iErrorCode = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + iErrorCode, Warning);
                return false;
            }

            return ret;
        }

        private void previewPlayButton_Click(object sender, EventArgs e)
        {
            // A handle of -1 means no preview is running, so the same button toggles between
            // starting and stopping.
            if (m_preview_handle == -1)
            {
                if (StartPreview())
                {
                    
                    this.previewLoading.Text = "Loading......";
                    this.previewButton.ForeColor = Color.FromArgb(255, 0, 0);
                    this.previewButton.Text = "Stop";
                    // The video window stays hidden behind the loading label until the first
                    // decoded frame posts ShowPreviewWindowInDelegate.
                    this.PreviewWindow.Visible = false;
                    this.previewLoading.Visible = true;
                    
                    this.previewOperatePanel.Visible = true;
                }
            }
            else
            {
                // Any recording on this preview handle is stopped before the preview itself,
                // because it records from that handle.
                if (m_is_recording)
                {
                    g_hcs.Video_StopRecord(m_preview_handle);
                    m_is_recording = false;
                    this.recordingButton.ForeColor = Color.FromArgb(153, 153, 153);
                    this.recordingButton.Text = "Start Recording";
                }
                if (StopPreview())
                {
                    this.previewButton.ForeColor = Color.FromArgb(255, 255, 255);
                    this.previewButton.Text = "Start";
                    this.previewOperatePanel.Visible = false;
                    
                    this.PreviewWindow.Image = null;
                    
                    // Clearing the handle and the previewing flag is what re-arms the decode
                    // callback to reveal the window on the next start.
                    m_preview_handle = -1;
                    m_is_previewing = false;
                    this.PreviewWindow.Visible = true;
                    this.previewLoading.Visible = false;
                    this.previewCloseVolumeBtn.Visible = true;
                    this.previewOpenVolumeBtn.Visible = false;
                    this.previewVolumeBar.Value = 0;
                    this.previewVolLabel.Text = "0";
                }
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Adds Ctrl+A select-all to any text box that uses this handler.
            if (e.Control && (e.KeyCode == Keys.A))
            {
                ((TextBox)sender).SelectAll();
            }
        }

        /// <summary>
        /// Returns the chosen folder, or an empty string when the dialog is cancelled; callers
        /// check the length and do nothing on empty.
        /// </summary>
        private string getPath()
        {
            String path = "";
            folderBrowserDialog.Reset();
            // The dialog is reset and then opens in the process's current directory each time.
            folderBrowserDialog.SelectedPath = Environment.CurrentDirectory;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                path = this.folderBrowserDialog.SelectedPath;
            }
            return path;
        }

        private void snapButton_Click(object sender, EventArgs e)
        {
            // Snapshots need a running preview; with no handle the click is ignored before any
            // dialog opens.
            if(-1 == m_preview_handle)
            {
                return;
            }
            String path = getPath();
            if (path.Length>0)
            {
                String extenion = snapTypeComboBox.Text;
                // The file name is the local time to the second plus the combo's text as
                // extension, for example 20xx...xxxxxx.jpg if the combo shows jpg.
                String fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "." + extenion;
                String FileFullName = path + "\\" + fileName;
                int ret = g_hcs.Video_PlaySnap(m_preview_handle, FileFullName);
                if (ret < 0)
                {
                    MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
                    return;
                }
                MessageBoxForm.Show("Snapshot Success!\r\nFile:" + FileFullName, Info);
            }
        }

        private void recordingButton_Click(object sender, EventArgs e)
        {
            if (!m_is_recording)
            {
                String path = getPath();
                if (path.Length > 0)
                {
                    // Recordings are always saved as .mp4 with the same time stamp naming as
                    // snapshots.
                    String fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".mp4";
                    String FileFullNAme = path + "\\" + fileName;
                    int ret = g_hcs.Video_StartRecord(m_preview_handle, FileFullNAme);
                    if (ret < 0)
                    {
                        MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
                        return;
                    }
                    m_is_recording = true;
                    // The path is kept so the stop branch can report which file was written.
                    m_record_file_name = FileFullNAme;
                    this.recordingButton.Text = "Stop Recording";
                    this.recordingButton.ForeColor = Color.FromArgb(255, 0, 0);
                }


            }
            else
            {
                // Stopping uses the same preview handle; on failure the flag stays true so the
                // button still offers Stop.
                int ret = g_hcs.Video_StopRecord(m_preview_handle);
                if (ret < 0)
                {
                    MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
                    return;
                }
                m_is_recording = false;
                this.recordingButton.ForeColor = Color.FromArgb(255, 255, 255);
                this.recordingButton.Text = "Start Recording";

                MessageBoxForm.Show("Recording Success!\r\nFile Name:" + m_record_file_name, Info);
            }


        }

        private void getVideoInfoButton_Click(object sender, EventArgs e)
        {
            stVideo_DetialInfo detialInfo = new stVideo_DetialInfo();

            int ret = g_hcs.Video_GetVideoInfo(m_preview_handle, ref detialInfo);
            if (ret < 0)
            {
                MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
                return;
            }

            // The modulo keeps a nonnegative code inside the lookup array; with five entries, a
            // code of 7 picks index 2.
            string info = "Encapsulation Type: " + EncapsulationTypeArray[detialInfo.iEncapsulationType % EncapsulationTypeArray.Length] + "\t\t\r\n\r\n";
            info += " Video Encode Type: " + EncodeTypeArray[detialInfo.iEncodeType % EncodeTypeArray.Length] + "\r\n\r\n";
            info += "  Video Frame Rate: " + detialInfo.iFrameRate + "\n\n";
            info += "       Frame Width: " + detialInfo.iWidth + "\r\n\r\n";
            info += "      Frame Height: " + detialInfo.iHeight;
            MessageBoxForm.Show(info, "Video Detials");
        }

        private void previewVolumeBar_Scroll(object sender, EventArgs e)
        {
            // Only the label follows the slider here; the value is not sent to the SDK in this
            // handler.
            int value = this.previewVolumeBar.Value;
            this.previewVolLabel.Text = value.ToString();
        }

        private void talkingButton_Click(object sender, EventArgs e)
        {
            // Talk is not tracked by a handle here; the start and stop buttons swap visibility so
            // only the valid action is offered.
            int ret = g_hcs.Video_StopTalk();
            if(ret < 0)
            {
                MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
                return;
            }
            this.talkingButton.Visible = false;
            this.startTalkButton.Visible = true;
            
        }

        private void startTalkButton_Click(object sender, EventArgs e)
        {
            PlayInfo stInfo = new PlayInfo();
            stInfo.url = talkUrl.Text;
            stInfo.authentication = talkAuth.Text;
            int ret = g_hcs.Video_StartTalk(stInfo);
            if (ret < 0)
            {
                MessageBoxForm.Show("ErrorCode:" + g_hcs.Video_GetLastError(), Warning);
                return;
            }
            this.talkingButton.Visible = true;
            this.startTalkButton.Visible = false;
            // The intercom URL and authentication are stored only after the talk has started.
            m_config_info.intercom_config.SetIntercomConfigInfo(stInfo);
        }

        private void HidePlaybackInfoPanel()
        {
            this.playbackInfoTable.Visible = false;
        }

        private void ShowPlaybackInfoPanel()
        {
            this.playbackInfoTable.Visible = true;
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            HidePlaybackInfoPanel();
        }

        private void OpenPlaybackInfoTabBtn_Click(object sender, EventArgs e)
        {
            
                // Toggles the playback info panel, while OKBtn_Click only hides it.
                this.playbackInfoTable.Visible = !this.playbackInfoTable.Visible;
            
        }

        private void playbackTimeTrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            // The position timer is stopped while the thumb is held so timer updates do not move
            // the thumb while the user drags it.
            timeUpdateTimer.Enabled = false;
        }

        private void playbackTimeTrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Seeks to where the thumb was released; a paused playback gets its Pause button and
            // flag reset and the timer restarted.
            playbackTimeTrackBarSeek();
            if (m_playback_paused)
            {
                this.playbackPauseBtn.ForeColor = Color.FromArgb(255, 255, 255);
                this.playbackPauseBtn.Text = "Pause";
                timeUpdateTimer.Enabled = true;
                m_playback_paused = false;
            }

            timeUpdateTimer.Enabled = true;
        }

        /// <summary>
        /// Turns the trackbar position into an absolute time stamp and seeks to it; the trackbar
        /// runs from 0 to 1000, so Value is a per-mille of the total length.
        /// </summary>
        private void playbackTimeTrackBarSeek()
        {
            long timeMilliseconds = 0;
            int timeStamp = 0;
            if (m_is_reverse_play)
            {
                // Reverse play reads the bar from the other end: with 600 total seconds and Value
                // 250, 600 × 750 = 450000 ms, an offset of 450 seconds.
                timeMilliseconds = (m_playback_total_seconds) * (1000 - playbackTimeTrackBar.Value);
            }
            else
            {
                // total_seconds × Value equals milliseconds because Value/1000 × total_seconds ×
                // 1000 cancels out; 600 seconds at Value 250 gives 150000 ms.
                timeMilliseconds = (m_playback_total_seconds) * playbackTimeTrackBar.Value;
            }
            
            // The offset in seconds is added to the begin time, so 150000 ms with a begin time of
            // B seeks to B + 150.
            timeStamp = (int)(timeMilliseconds / 1000.0 + m_playback_begin_time);
            int ret = g_hcs.Video_PlaybackSeek(m_playback_handle, timeStamp);
            if (-1 == ret)
            {
                int iErrorCode = g_hcs.Video_GetLastError();
                MessageBoxForm.Show("ErrorCode:" + iErrorCode, Warning);
            }

            // Speed goes back to normal after every seek, even one that failed, and the combo is
            // set to match.
            m_playback_speed = 1;
            
            this.playbackSpeed.SelectedIndex = 0;
        }

        private void playbackTimeTrackBar_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the arrow keys pause the timer, but KeyUp seeks on the release of every key.
            if(e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                timeUpdateTimer.Enabled = false;
            }
        }

        private void playbackTimeTrackBar_KeyUp(object sender, KeyEventArgs e)
        {
            playbackTimeTrackBarSeek();
            timeUpdateTimer.Enabled = true;
        }


        private void playbackTimeTrackBar_Scroll(object sender, EventArgs e)
        {
            long time_seconds=0;
            if (m_is_reverse_play)
            {
                // Same per-mille mapping as the seek, only for the label: 600 seconds at Value 250
                // shows 00:07:30 in reverse mode and 00:02:30 otherwise.
                time_seconds = (long)((m_playback_total_seconds) * (1000 - playbackTimeTrackBar.Value) / 1000.0);
            }
            else
            {
                time_seconds = (long)((m_playback_total_seconds) * (playbackTimeTrackBar.Value) / 1000.0);
            }
            
            playbackCurrentTime.Text = SecondsToString(time_seconds);
        }

        /// <summary>
        /// ISO8601时间格式转时间戳
        /// </summary>
        /// <param name="timeStr"></param>
        /// <returns></returns>
        public static double ISO8601ToTimeStamp(string timeStr)
        {
            // -1 is returned whenever parsing throws, for example on null input or text not in the
            // expected pattern.
            double ret = -1;
            try
            {
                string dateTimeStr = timeStr;
                if (dateTimeStr.Length > 19)
                {
                    // Keeps only the first 19 characters, yyyy-MM-ddTHH:mm:ss, so fractional
                    // seconds and any zone suffix such as .000+08:00 are dropped and the time is
                    // taken as local.
                    dateTimeStr = dateTimeStr.Remove(19);
                }
                dateTimeStr = dateTimeStr.Replace('T', ' ');
                DateTime dt = DateTime.ParseExact(dateTimeStr, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
                // The Unix epoch is turned into local time, so subtracting it from the local parse
                // gives seconds since the epoch in UTC terms.
                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                //结果为秒
                ret = (dt - dtStart).TotalSeconds;
            }
            catch (Exception)
            {
                //失败为返回-1
            }
            return ret;
        }

        private static string SecondsToString(long seconds)
        {
            // Negative input is clamped to zero, so it formats as 00:00:00.
            if (seconds < 0)
            {
                seconds = 0;
            }
            // Splits seconds into hours, minutes and seconds; 3725 gives 1, 2 and 5, shown as
            // 01:02:05.
            long hours = seconds / 3600;
            long minutes = (seconds % 3600) / 60;
            long seconds1 = (seconds % 3600) % 60;
            // D2 pads to two digits but does not cut, so 100 hours or more print with three or
            // more digits.
            string time_str = hours.ToString("D2") + ":" + minutes.ToString("D2") + ":" + seconds1.ToString("D2");
            return time_str;

        }
    }

}
