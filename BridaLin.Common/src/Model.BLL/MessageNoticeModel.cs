/*
 * Property bag for a single message notice, with no behaviour. MessageType and MessageStatus are
 * raw integers, and this class defines none of their codes.
 */
using System;

namespace BridaLin.Model.BLL
{
    /// <summary>
    /// 消息通知
    /// </summary>
    public class MessageNoticeModel
    {
        public string MessageNoticeId { get; set; }
        public string MessageTitle { get; set; }
        public int MessageType { get; set; }
        public string MessageContent { get; set; }
        public string Sender { get; set; }
        public string SenderName { get; set; }
        /// <summary>
        /// SenderTime and CreateTime are not nullable, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime SenderTime { get; set; }
        public string Receiver { get; set; }
        public string ReceiverName { get; set; }
        public int MessageStatus { get; set; }
        public DateTime CreateTime { get; set; }
        public string Creator { get; set; }
    }
}
