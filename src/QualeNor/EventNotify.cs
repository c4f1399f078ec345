/*
 * Classes that mirror the notification JSON: Root holds params, which holds the events list, and
 * each item carries the event fields as plain strings.
 */
using System.Collections.Generic;

namespace QualeNor
{
    //平台事件通知：{"method":"OnEventNotify","params":{"events":[...]}}
    public class Root
    {
        /// <summary>
        /// The property and its type are both named params, escaped with @ because params is a C#
        /// keyword, so the name matches the JSON key.
        /// </summary>
        public @params @params { get; set; }
    }

    public class @params
    {
        public List<EventsItem> events { get; set; }
    }

    public class EventsItem
    {
        public string eventId { get; set; }
        public string srcType { get; set; }
        public string srcName { get; set; }
        public string eventType { get; set; }
        public string happenTime { get; set; }
        //事件的完整JSON（缩进后），详情窗口显示
        public string eventDetails { get; set; }
        //详情列的链接文字
        public string details { get { return "Details"; } }
    }
}
