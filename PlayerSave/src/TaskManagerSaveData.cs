/*
 * Wraps the saved ActiveCategory entries as a protobuf-net message with one repeated field. The
 * list is created up front and is never replaced, so loading fills it in place, and an empty list
 * writes nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="TaskManagerSaveData")]
	[Serializable]
	public class TaskManagerSaveData : IExtensible
	{
		private readonly List<ActiveCategory> _activeCategories = new List<ActiveCategory>();

		[global::ProtoBuf.ProtoMember(1, Name="activeCategories", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<ActiveCategory> activeCategories
		{
			get
			{
				return this._activeCategories;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
