using System;
using HCVideoSDKExport;

namespace QualeNor
{
    class PlaybackConfigInfo : PlayConfigInfo
    {
        private static string gpu_key = "GPU";
        private static string begin_time_key = "BeginTime";
        private static string end_time_key = "EndTime";
        private static string size_key = "Size";
        private static string reverse_key = "Reverse";

        public bool _gpu { get; set; }
        public string _begin_time { get; set; }
        public string _end_time { get; set; }
        public string _size { get; set; }
        public bool _reverse { get; set; }

        public PlaybackConfigInfo() : base("Playback") { }

        public override void LoadConfigInfoFromFile()
        {
            _url = OperateIniFile.ReadIniData(this.section, url_key, "");
            _auth = OperateIniFile.ReadIniData(this.section, auth_key, "");
            _begin_time = OperateIniFile.ReadIniData(this.section, begin_time_key, "");
            _end_time = OperateIniFile.ReadIniData(this.section, end_time_key, "");
            _size = OperateIniFile.ReadIniData(this.section, size_key, "");
            String temp = OperateIniFile.ReadIniData(this.section, gpu_key, "");
            _gpu = temp == "1";
            temp = OperateIniFile.ReadIniData(this.section, reverse_key, "");
            _reverse = temp == "1";
        }

        public void SetPlaybackConfigInfo(PlayInfo play_info, string beginTime, string endTime, string Size, bool GPU, bool Reverse)
        {
            if (play_info.url != _url)
            {
                _url = play_info.url;
                OperateIniFile.WriteIniData(this.section, url_key, _url);
            }
            if (play_info.authentication != _auth)
            {
                _auth = play_info.authentication;
                OperateIniFile.WriteIniData(this.section, auth_key, _auth);
            }
            if (beginTime != _begin_time)
            {
                _begin_time = beginTime;
                OperateIniFile.WriteIniData(this.section, begin_time_key, _begin_time);
            }
            if (endTime != _end_time)
            {
                _end_time = endTime;
                OperateIniFile.WriteIniData(this.section, end_time_key, _end_time);
            }
            if (Size != _size)
            {
                _size = Size;
                OperateIniFile.WriteIniData(this.section, size_key, _size);
            }
            if(GPU != _gpu)
            {
                _gpu = GPU;
                String value = _gpu ? "1" : "0";
                OperateIniFile.WriteIniData(this.section, gpu_key, value); ;
            }
            if (Reverse != _reverse)
            {
                _reverse = Reverse;
                String value = _reverse ? "1" : "0";
                OperateIniFile.WriteIniData(this.section, reverse_key, value); ;
            }
        }
    }

    class IntercomConfigInfo : PlayConfigInfo
    {
        public IntercomConfigInfo() : base("Intercom") { }

        public override void LoadConfigInfoFromFile()
        {
            _url = OperateIniFile.ReadIniData(this.section, url_key, "");
            _auth = OperateIniFile.ReadIniData(this.section, auth_key, "");
        }

        public void SetIntercomConfigInfo(PlayInfo info)
        {
            if (info.url != _url)
            {
                _url = info.url;
                OperateIniFile.WriteIniData(this.section, url_key, _url);
            }
            if (info.authentication != _auth)
            {
                _auth = info.authentication;
                OperateIniFile.WriteIniData(this.section, auth_key, _auth);
            }
        }
    }

    class EventNotifyConfigInfo : ConfigInfo
    {
        private static string listen_port_key = "ListenPort";

        public string _listen_port { get; set; }

        public EventNotifyConfigInfo() : base("EventNotify") { }

        public override void LoadConfigInfoFromFile()
        {
            _listen_port = OperateIniFile.ReadIniData(section, listen_port_key, "8080");
        }

        public void SetEventNotifyConfigInfo(string port)
        {
            if (port != _listen_port)
            {
                _listen_port = port;
                OperateIniFile.WriteIniData(section, listen_port_key, _listen_port);
            }
        }
    }

    class MyConfigInfo
    {
        public APITestConfigInfo api_config { get; set; }
        public PreviewConfigInfo preview_config { get; set; }
        public PlaybackConfigInfo playback_config { get; set; }
        public IntercomConfigInfo intercom_config { get; set; }
        public EventNotifyConfigInfo event_notify_config { get; set; }

        public MyConfigInfo()
        {
            api_config = new APITestConfigInfo();
            preview_config = new PreviewConfigInfo();
            playback_config = new PlaybackConfigInfo();
            intercom_config = new IntercomConfigInfo();
            event_notify_config = new EventNotifyConfigInfo();
        }
    }
}
