/*
 * A protobuf-net message with one string key and one string value, so map-like data can be saved
 * as a repeated list of pairs. Both start as empty strings, which equal the declared default, so
 * an empty key or value is left out when written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="StringStringPair")]
	[Serializable]
	public class StringStringPair : IExtensible
	{
		private string _key = string.Empty;

		private string _value = string.Empty;

		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="key", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string key
		{
			get
			{
				return this._key;
			}
			set
			{
				this._key = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="value", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
