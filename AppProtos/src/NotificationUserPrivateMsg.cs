/*
 * Carries a private-message notification as a protobuf-net message. It has the same ten tags,
 * names and types as NotificationUserGuildUpdate and differs from it only in contract name.
 * Protobuf bytes carry no type name, so an encoding of either can be decoded as the other. The
 * receiving side must know from elsewhere which one it holds.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationUserPrivateMsg")]
    public class NotificationUserPrivateMsg : global::ProtoBuf.IExtensible
    {
        private string _id = "";
        private string _senderId = "";
        private readonly List<string> _receiverIds = new List<string>();
        /// <summary>
        /// message and title are free strings with no length limit or null check here; a null is
        /// left out when written and reads back as "".
        /// </summary>
        private string _message = "";
        private SourceType _source = SourceType.ORIGINAL;
        private string _senderName = "";
        /// <summary>
        /// dateCreated and timeToLive are raw longs; this class only stores them and does no time
        /// arithmetic.
        /// </summary>
        private long _dateCreated = default(long);
        private long _timeToLive = default(long);
        private string _title = "";
        /// <summary>
        /// Repeated tag 10 strings, appended on decode in the order written.
        /// </summary>
        private readonly List<string> _parameters = new List<string>();
        private IExtension extensionObject;

        public NotificationUserPrivateMsg() {}

        /// <summary>
        /// id is optional at tag 1; an empty id looks the same on the wire as one never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="senderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string senderId
        {
            get { return _senderId; }
            set { _senderId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, Name="receiverIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> receiverIds
        {
            get { return _receiverIds; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SourceType.ORIGINAL)]
        public SourceType source
        {
            get { return _source; }
            set { _source = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string senderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="dateCreated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long dateCreated
        {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="timeToLive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeToLive
        {
            get { return _timeToLive; }
            set { _timeToLive = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        [global::ProtoBuf.ProtoMember(10, Name="parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> parameters
        {
            get { return _parameters; }
        }
        /// <summary>
        /// Extension store access for protobuf-net, created on demand.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
