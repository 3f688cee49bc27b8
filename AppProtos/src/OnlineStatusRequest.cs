/*
 * Defines a request message with an optional PayloadSecurity block at tag 1 and a repeated string
 * list at tag 2.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AppProtos
{
    /// <summary>
    /// Asks for the online status of the listed zenmetorIds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineStatusRequest")]
    public class OnlineStatusRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means no tag 1 is written; the caller builds and assigns the nested block.
        /// </summary>
        private PayloadSecurity _payloadSecurity = null;
        /// <summary>
        /// Filled through the getter; a List keeps duplicates, so the same id added twice is sent
        /// twice.
        /// </summary>
        private readonly List<string> _zenmetorIds = new List<string>();
        private IExtension extensionObject;

        public OnlineStatusRequest() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name="zenmetorIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> zenmetorIds
        {
            get { return _zenmetorIds; }
        }
        /// <summary>
        /// Extension store access for protobuf-net, created on demand.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
