/*
 * Defines a request with an optional PayloadSecurity at tag 1 and a repeated list of Album
 * messages at tag 2. As with the other list members, albums has no setter and is filled in place.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PublishAlbumsRequest")]
    public class PublishAlbumsRequest : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        /// <summary>
        /// An empty list sends no tag 2 entries; decoding appends each Album in the order written.
        /// </summary>
        private readonly List<Album> _albums = new List<Album>();
        private IExtension extensionObject;

        public PublishAlbumsRequest() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name="albums", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Album> albums
        {
            get { return _albums; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
