using System;
using System.Collections.Generic;
using System.IO;
using HCVideoSDKExport;

namespace QualeNor
{
    //INI文件读写：程序工作目录下的一个文件
    static class OperateIniFile
    {
        /// <summary>
        /// Resolved on every access against the current working directory, so changing
        /// Environment.CurrentDirectory later moves where settings are read and written.
        /// </summary>
        public static string FileName
        {
            get { return Path.Combine(Environment.CurrentDirectory, "QualeNor.ini"); }
        }

        /// <summary>
        /// Returns everything after the first '=' of the matching line, untrimmed; "Url=a=b" yields
        /// "a=b". The default comes back when the file, the section or the key is missing.
        /// </summary>
        public static string ReadIniData(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1);
        }

        /// <summary>
        /// Each call reads the whole file and rewrites it, so every changed key costs one full file
        /// rewrite. The line is written as key=value with no spaces.
        /// </summary>
        public static void WriteIniData(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else
            {
                // A key not yet present goes into the first header line that matches exactly.
                int start = lines.IndexOf("[" + section + "]");
                if (start < 0)
                {
                    // A missing section is appended at the end of the file, and the key goes
                    // directly under it.
                    lines.Add("[" + section + "]");
                    start = lines.Count - 1;
                }
                // Stop at the next header so the new key is added as the last line of its section,
                // or at file end when the section is last.
                int end = start + 1;
                while (end < lines.Count && !lines[end].StartsWith("["))
                {
                    end++;
                }
                lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(FileName, lines);
        }

        private static List<string> ReadLines()
        {
            return File.Exists(FileName) ? new List<string>(File.ReadAllLines(FileName)) : new List<string>();
        }

        /// <summary>
        /// Returns the index of the first line in the section that starts with "key=" after
        /// trimming, or -1. Matching is case-sensitive, so "Url =x" or "url=x" is not found, and
        /// key "Url" never matches "UrlX=".
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    // Every header switches the state, so a section repeated later in the file is
                    // searched again.
                    inSection = line == "[" + section + "]";
                }
                else if (inSection && line.StartsWith(key + "="))
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// One INI section per subclass. The base constructor calls the abstract loader before the
    /// subclass constructor body runs, so overrides may rely only on static key fields and section.
    /// </summary>
    abstract class ConfigInfo
    {
        protected string section;

        public ConfigInfo(string section)
        {
            this.section = section;
            // Anything a subclass constructor body assigns after this replaces the loaded value.
            LoadConfigInfoFromFile();
        }

        public abstract void LoadConfigInfoFromFile();

        //值有变化时写入INI文件，返回新值
        protected string Update(string key, string oldValue, string newValue)
        {
            // Ordinal string compare. A value equal to the one in memory is never written, so a
            // value that came from a default is not added to the file.
            if (newValue != oldValue)
            {
                OperateIniFile.WriteIniData(section, key, newValue);
            }
            return newValue;
        }
    }

    /// <summary>
    /// Each subclass stores Url and Authentication under its own section.
    /// </summary>
    abstract class PlayConfigInfo : ConfigInfo
    {
        protected static string url_key = "Url";
        protected static string auth_key = "Authentication";

        public string _url { get; set; }
        public string _auth { get; set; }

        public PlayConfigInfo(string section) : base(section) { }
    }

    class APITestConfigInfo : ConfigInfo
    {
        public const string HTTP = "http";
        public const string HTTPS = "https";

        private static string app_key_key = "AppKey";
        private static string app_secret_key = "AppSecret";
        private static string server_IP_key = "ServerIP";
        private static string server_port_key = "ServerPort";
        private static string protocol_type_key = "ProtocolType";
        private static string api_key = "API";

        public string app_key { get; set; }
        public string app_secret { get; set; }
        public string server_IP { get; set; }
        public string server_port { get; set; }
        public string protocol_type { get; set; }
        public string api { get; set; }

        public APITestConfigInfo() : base("APITest") { }

        public override void LoadConfigInfoFromFile()
        {
            app_key = OperateIniFile.ReadIniData(section, app_key_key, "");
            app_secret = OperateIniFile.ReadIniData(section, app_secret_key, "");
            server_IP = OperateIniFile.ReadIniData(section, server_IP_key, "");
            server_port = OperateIniFile.ReadIniData(section, server_port_key, "");
            // Falls back to "https" when the file has no ProtocolType.
            protocol_type = OperateIniFile.ReadIniData(section, protocol_type_key, HTTPS);
            api = OperateIniFile.ReadIniData(section, api_key, "");
        }

        /// <summary>
        /// Each changed field triggers a separate file rewrite, up to six per call.
        /// </summary>
        public void SetAPIConfigInfo(string appKey, string appSecret, string serverIP, string serverPort, string protocolType, string API)
        {
            app_key = Update(app_key_key, app_key, appKey);
            app_secret = Update(app_secret_key, app_secret, appSecret);
            server_IP = Update(server_IP_key, server_IP, serverIP);
            server_port = Update(server_port_key, server_port, serverPort);
            protocol_type = Update(protocol_type_key, protocol_type, protocolType);
            api = Update(api_key, api, API);
        }
    }

    class PreviewConfigInfo : PlayConfigInfo
    {
        private static string gpu_key = "GPU";

        public bool _gpu { get; set; }

        public PreviewConfigInfo() : base("Preview") { }

        public override void LoadConfigInfoFromFile()
        {
            _url = OperateIniFile.ReadIniData(this.section, url_key, "");
            _auth = OperateIniFile.ReadIniData(this.section, auth_key, "");
            // Only "1" means true; a missing key or any other text reads as false.
            _gpu = OperateIniFile.ReadIniData(this.section, gpu_key, "") == "1";
        }

        public void SetPreviewConfigInfo(PlayInfo play_info, bool GPU)
        {
            _url = Update(url_key, _url, play_info.url);
            _auth = Update(auth_key, _auth, play_info.authentication);
            // The bool is turned into "1"/"0" so Update can compare and store it, then parsed
            // back.
            _gpu = Update(gpu_key, _gpu ? "1" : "0", GPU ? "1" : "0") == "1";
        }
    }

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

        /// <summary>
        /// Same rule as Update, written inline: only changed fields are written, each with its own
        /// file rewrite.
        /// </summary>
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
                OperateIniFile.WriteIniData(this.section, gpu_key, value);
            }
            if (Reverse != _reverse)
            {
                _reverse = Reverse;
                String value = _reverse ? "1" : "0";
                OperateIniFile.WriteIniData(this.section, reverse_key, value);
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
            // The port is kept as text and not checked; it is "8080" when the key is absent.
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

    /// <summary>
    /// Construction reads the INI file once per key, 19 reads over the five sections, and throws if
    /// the file cannot be read.
    /// </summary>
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
