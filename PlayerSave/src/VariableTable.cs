/*
 * Holds a table of IntIntPair entries as one repeated protobuf-net field. The list is never
 * replaced, so loading appends into it, and duplicate pairs are kept as written because nothing
 * here checks for them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="VariableTable")]
	[Serializable]
	public class VariableTable : IExtensible
	{
		private readonly List<IntIntPair> _VarTable = new List<IntIntPair>();

		[global::ProtoBuf.ProtoMember(1, Name="VarTable", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<IntIntPair> VarTable
		{
			get
			{
				return this._VarTable;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
