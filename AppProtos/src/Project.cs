/*
 * Describes a project as a protobuf-net message. It holds a numeric id, a type string, a status,
 * progress against a goal, member limits and counts, a start time and lifetime, reward and city
 * strings, and the members as nested ProjectMember messages. Every scalar is optional with a zero
 * or empty default that is omitted when written. A freshly constructed Project therefore encodes
 * to no bytes at all. Links between values, such as progress against goal or members against
 * maxMembers, are not enforced in this class.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Project")]
    public class Project : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unlike the notification classes, id here is a long varint at tag 1; 0 is the default and
        /// is not written.
        /// </summary>
        private long _id = default(long);
        private string _type = "";
        private ProjectStatus _status = ProjectStatus.PS_NONE;
        /// <summary>
        /// progress, goal and maxMembers are ints with no bounds check: progress 150 with goal 100
        /// is stored and sent as given.
        /// </summary>
        private int _progress = default(int);
        private int _goal = default(int);
        private int _maxMembers = default(int);
        private long _timeStarted = default(long);
        /// <summary>
        /// Nested members are appended on decode; the list's Count is not derived from memberSize
        /// at tag 10, which is stored and sent separately.
        /// </summary>
        private readonly List<ProjectMember> _members = new List<ProjectMember>();
        /// <summary>
        /// ttlInMinute is an int while timeStarted is a long; this class does no arithmetic between
        /// them.
        /// </summary>
        private int _ttlInMinute = default(int);
        private int _memberSize = default(int);
        /// <summary>
        /// rewards and cities are single strings, not lists; any structure inside them is parsed
        /// elsewhere.
        /// </summary>
        private string _rewards = "";
        private string _cities = "";
        private IExtension extensionObject;

        public Project() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ProjectStatus.PS_NONE)]
        public ProjectStatus status
        {
            get { return _status; }
            set { _status = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int progress
        {
            get { return _progress; }
            set { _progress = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="goal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goal
        {
            get { return _goal; }
            set { _goal = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="maxMembers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxMembers
        {
            get { return _maxMembers; }
            set { _maxMembers = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="timeStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeStarted
        {
            get { return _timeStarted; }
            set { _timeStarted = value; }
        }
        [global::ProtoBuf.ProtoMember(8, Name="members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProjectMember> members
        {
            get { return _members; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="ttlInMinute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ttlInMinute
        {
            get { return _ttlInMinute; }
            set { _ttlInMinute = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="memberSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int memberSize
        {
            get { return _memberSize; }
            set { _memberSize = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="cities", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cities
        {
            get { return _cities; }
            set { _cities = value; }
        }
        /// <summary>
        /// Extension store access for protobuf-net, created on demand.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
