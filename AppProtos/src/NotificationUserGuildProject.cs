/*
 * Holds one guild-project notification as a protobuf-net message. Tags 1 to 9 carry the
 * notification fields common to these classes, and tags 10 to 12 add the guild name, the project's
 * status and a rewards string. Each property is a plain field accessor with no checks, so any
 * value set is written as given. A scalar equal to its DefaultValue is left off the wire, and when
 * it is absent on read the field initialiser stays. A default-valued field and a missing one
 * therefore read back the same, while unknown tags go to the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotificationUserGuildProject")]
    public class NotificationUserGuildProject : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as "" rather than null, so a reader gets "" when tag 1 is absent; "" also equals
        /// the DefaultValue, so an empty id is never written.
        /// </summary>
        private string _id = "";
        private string _senderId = "";
        /// <summary>
        /// Readonly and exposed without a setter, so protobuf-net adds each tag 3 entry to this
        /// same list; decoding into an instance that already holds ids appends to them. An empty
        /// list writes no tag 3 at all.
        /// </summary>
        private readonly List<string> _receiverIds = new List<string>();
        private string _message = "";
        private SourceType _source = SourceType.ORIGINAL;
        private string _senderName = "";
        /// <summary>
        /// dateCreated and timeToLive use TwosComplement, the plain varint form: 0 is omitted,
        /// small positives take few bytes, and any negative value takes ten bytes.
        /// </summary>
        private long _dateCreated = default(long);
        private long _timeToLive = default(long);
        private string _title = "";
        private string _guildName = "";
        /// <summary>
        /// PS_NONE is both the initial value and the DefaultValue, so a PS_NONE status is not
        /// serialized and a missing tag 11 decodes as PS_NONE.
        /// </summary>
        private ProjectStatus _status = ProjectStatus.PS_NONE;
        private string _rewards = "";
        /// <summary>
        /// Lazily created store for fields this class does not declare; it stays null until
        /// GetExtensionObject is asked to create it or the reader meets an unknown tag.
        /// </summary>
        private IExtension extensionObject;

        public NotificationUserGuildProject() {}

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
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ProjectStatus.PS_NONE)]
        public ProjectStatus status
        {
            get { return _status; }
            set { _status = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }
        /// <summary>
        /// Explicit IExtensible member used by protobuf-net; it passes the field by reference so
        /// Extensible can allocate and keep the store on first need.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
