/*
 * Pairs with PublishAlbumsRequest, holding optional PayloadSecurity, an optional Error and a
 * repeated Album list. Its tag numbers differ from the request's: albums is tag 3 here but tag 2
 * there, and error takes tag 2. So the two types cannot decode each other's bytes field for field.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PublishAlbumsResponse")]
    public class PublishAlbumsResponse : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        /// <summary>
        /// Readonly list created with the object; decoding appends Album entries, so a reused
        /// instance keeps earlier albums.
        /// </summary>
        private readonly List<Album> _albums = new List<Album>();
        private Error _error = null;
        private IExtension extensionObject;

        public PublishAlbumsResponse() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        /// <summary>
        /// A null error writes no tag 2, and after decoding null means no tag 2 arrived.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="error", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Error error
        {
            get { return _error; }
            set { _error = value; }
        }
        [global::ProtoBuf.ProtoMember(3, Name="albums", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Album> albums
        {
            get { return _albums; }
        }
        /// <summary>
        /// Extension store access for protobuf-net, created on demand.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
