/*
 * Defines one entry of Project.members: a string zenmetorId and that member's own int progress.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProjectMember")]
    public class ProjectMember : global::ProtoBuf.IExtensible
    {
        private string _zenmetorId = "";
        /// <summary>
        /// Per-member progress, separate from Project.progress, which nothing here sums into. Zero
        /// is the default and is not written, so a member with no progress encodes as its id alone.
        /// </summary>
        private int _progress = default(int);
        private IExtension extensionObject;

        public ProjectMember() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="zenmetorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string zenmetorId
        {
            get { return _zenmetorId; }
            set { _zenmetorId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int progress
        {
            get { return _progress; }
            set { _progress = value; }
        }
        /// <summary>
        /// Extension store access for protobuf-net, created on demand.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
