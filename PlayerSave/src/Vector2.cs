/*
 * A point with two integer coordinates, saved as a protobuf-net message. A zero coordinate equals
 * the default and is left out, so the point (0, 0) is written as an empty message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="Vector2")]
	[Serializable]
	public class Vector2 : IExtensible
	{
		private int _x;

		private int _y;

		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="x", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int x
		{
			get
			{
				return this._x;
			}
			set
			{
				this._x = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="y", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int y
		{
			get
			{
				return this._y;
			}
			set
			{
				this._y = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
