/*
 * Pairs with OnlineStatusRequest and shares its tag 1 PayloadSecurity block. It returns a repeated
 * list of FriendsOnlineStatus messages at tag 2 and an optional Error at tag 3. Nothing here makes
 * the list and the error exclusive, so a reader sees both when both were set.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineStatusResponse")]
    public class OnlineStatusResponse : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        /// <summary>
        /// Each FriendsOnlineStatus is a nested message written as its own tag 2 entry in list
        /// order, and appended on decode.
        /// </summary>
        private readonly List<FriendsOnlineStatus> _friendsOnlineStatus = new List<FriendsOnlineStatus>();
        /// <summary>
        /// Stays null unless set; after decoding, null means no tag 3 arrived.
        /// </summary>
        private Error _error = null;
        private IExtension extensionObject;

        public OnlineStatusResponse() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name="friendsOnlineStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FriendsOnlineStatus> friendsOnlineStatus
        {
            get { return _friendsOnlineStatus; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="error", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Error error
        {
            get { return _error; }
            set { _error = value; }
        }
        /// <summary>
        /// Extension store access for protobuf-net, created on demand.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
