/*
 * Carries a party-invite notification as a protobuf-net message: the common notification tags 1 to
 * 10, then msgType at tag 11 marking it REQUEST or RESPONSE, and an int choice at tag 12. The
 * nested MsgType enum fixes both values' wire numbers. REQUEST, being 0, is the default, so a
 * message that never sets msgType reads back as REQUEST. choice also defaults to 0 and is omitted
 * when 0. A reader therefore cannot tell an explicit choice of 0 from none at all.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationUserPartyInvite")]
    public class NotificationUserPartyInvite : global::ProtoBuf.IExtensible
    {
        private string _id = "";
        private string _senderId = "";
        private readonly List<string> _receiverIds = new List<string>();
        private string _message = "";
        private SourceType _source = SourceType.ORIGINAL;
        private string _senderName = "";
        private long _dateCreated = default(long);
        private long _timeToLive = default(long);
        private string _title = "";
        /// <summary>
        /// Repeated strings at tag 10, filled in place; decoding appends, so a reused instance
        /// keeps earlier entries.
        /// </summary>
        private readonly List<string> _parameters = new List<string>();
        /// <summary>
        /// Initialised to REQUEST, which is also the DefaultValue; only RESPONSE causes tag 11 to
        /// be written.
        /// </summary>
        private MsgType _msgType = MsgType.REQUEST;
        /// <summary>
        /// No range check on choice: any int is stored and sent, and under TwosComplement a
        /// negative value takes ten bytes.
        /// </summary>
        private int _choice = default(int);
        private IExtension extensionObject;

        public NotificationUserPartyInvite() {}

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
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="msgType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.REQUEST)]
        public MsgType msgType
        {
            get { return _msgType; }
            set { _msgType = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="choice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int choice
        {
            get { return _choice; }
            set { _choice = value; }
        }
        /// <summary>
        /// Hands protobuf-net the extension store, creating it only when asked.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// The ProtoEnum Value numbers are what travel on the wire, so renaming a member leaves
        /// encoded data readable but changing a Value does not.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"MsgType")]
        public enum MsgType
        {

            /// <summary>
            /// Value 0 is also what a missing tag 11 decodes to.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"REQUEST", Value=0)]
            REQUEST = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"RESPONSE", Value=1)]
            RESPONSE = 1
        }
    }
}
