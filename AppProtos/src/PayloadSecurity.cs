/*
 * Defines the nested block that the request and response messages shown here carry at tag 1: three
 * strings and an unsigned sequence number. It only holds values and checks none of them, nor how
 * they relate to one another.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayloadSecurity")]
    public class PayloadSecurity : global::ProtoBuf.IExtensible
    {
        private string _userId = "";
        private string _zenmetorId = "";
        /// <summary>
        /// Empty by default and then left off the wire, as userId and zenmetorId are.
        /// </summary>
        private string _sessionKey = "";
        /// <summary>
        /// A ulong under TwosComplement encodes as an unsigned varint. 0 is omitted, 1 to 127 take
        /// one byte, and values up to ulong.MaxValue take at most ten bytes.
        /// </summary>
        private ulong _syncSeq = default(ulong);
        private IExtension extensionObject;

        public PayloadSecurity() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="zenmetorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string zenmetorId
        {
            get { return _zenmetorId; }
            set { _zenmetorId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="sessionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sessionKey
        {
            get { return _sessionKey; }
            set { _sessionKey = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="syncSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong syncSeq
        {
            get { return _syncSeq; }
            set { _syncSeq = value; }
        }
        /// <summary>
        /// Extension store access for protobuf-net, created on demand.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
