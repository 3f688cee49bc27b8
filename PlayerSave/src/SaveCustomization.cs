/*
 * Describes a saved album page as protobuf-net messages: AlbumSave holds one optional
 * AlbumBackground and ordered lists of AlbumText, AlbumSticker and AlbumCharacter entries. Each
 * entry stores a layout as anchored position, size delta, rotation about Z and a single scaleX,
 * plus orderInLayer and its own content. That content is a background name, bundle and sticker
 * names, text with a font and four color channels, or a prefab character name, a pose and a nested
 * ListCustomizations. Serializing the AlbumSave root writes the whole tree and reading rebuilds
 * it. Strings start empty, numbers default to 0, and fields equal to those defaults are left out
 * of the output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PlayerSave
{
	/// <summary>
	/// The only non-repeated child of AlbumSave; it stores a name and a four-float layout.
	/// </summary>
	[Serializable, ProtoContract(Name=@"AlbumBackground")]
	public class AlbumBackground : IExtensible
	{
		private string _backgroundName;
		private float _anchoredPositionX;
		private float _anchoredPositionY;
		private float _sizeDeltaX;
		private float _sizeDeltaY;
		private IExtension extensionObject;

		/// <summary>
		/// This matches DefaultValue(""): an empty name is never written, so this line is what
		/// keeps it from loading as null.
		/// </summary>
		public AlbumBackground()
		{
			this._backgroundName = string.Empty;
		}

		[ProtoMember(1, IsRequired=false, Name=@"backgroundName", DataFormat=DataFormat.Default), DefaultValue("")]
		public string backgroundName
		{
			get
			{
				return this._backgroundName;
			}
			set
			{
				this._backgroundName = value;
			}
		}

		/// <summary>
		/// Each float member costs a one-byte key plus four bytes when written; for tag 2 with the
		/// fixed32 wire type the key is (2 &lt;&lt; 3) | 5 = 21.
		/// </summary>
		[DefaultValue(0f), ProtoMember(2, IsRequired=false, Name=@"anchoredPositionX", DataFormat=DataFormat.FixedSize)]
		public float anchoredPositionX
		{
			get
			{
				return this._anchoredPositionX;
			}
			set
			{
				this._anchoredPositionX = value;
			}
		}

		[DefaultValue(0f), ProtoMember(3, IsRequired=false, Name=@"anchoredPositionY", DataFormat=DataFormat.FixedSize)]
		public float anchoredPositionY
		{
			get
			{
				return this._anchoredPositionY;
			}
			set
			{
				this._anchoredPositionY = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name=@"sizeDeltaX", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float sizeDeltaX
		{
			get
			{
				return this._sizeDeltaX;
			}
			set
			{
				this._sizeDeltaX = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name=@"sizeDeltaY", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float sizeDeltaY
		{
			get
			{
				return this._sizeDeltaY;
			}
			set
			{
				this._sizeDeltaY = value;
			}
		}

		/// <summary>
		/// Fields in the input with tags not declared in this class are kept here and written again
		/// on save.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// One placed character. It has the same layout floats as the other album entries, but here
	/// they use tags 1 to 5, with name, customizations, scale, layer order and pose after them.
	/// </summary>
	[Serializable, ProtoContract(Name=@"AlbumCharacter")]
	public class AlbumCharacter : IExtensible
	{
		private float _anchoredPositionX;
		private float _anchoredPositionY;
		private float _sizeDeltaX;
		private float _sizeDeltaY;
		private float _rotationZ;
		private string _prefabCharacterName;
		/// <summary>
		/// A nested message with no initializer, so it stays null if the character was saved
		/// without customizations.
		/// </summary>
		private ListCustomizations _characterCustomizations;
		private float _scaleX;
		private int _orderInLayer;
		private string _poseName;
		private IExtension extensionObject;

		/// <summary>
		/// Both string members start empty for the same reason as in AlbumBackground; the
		/// customizations stay null.
		/// </summary>
		public AlbumCharacter()
		{
			this._prefabCharacterName = string.Empty;
			this._poseName = string.Empty;
		}

		[DefaultValue(0f), ProtoMember(1, IsRequired=false, Name=@"anchoredPositionX", DataFormat=DataFormat.FixedSize)]
		public float anchoredPositionX
		{
			get
			{
				return this._anchoredPositionX;
			}
			set
			{
				this._anchoredPositionX = value;
			}
		}

		[DefaultValue(0f), ProtoMember(2, IsRequired=false, Name=@"anchoredPositionY", DataFormat=DataFormat.FixedSize)]
		public float anchoredPositionY
		{
			get
			{
				return this._anchoredPositionY;
			}
			set
			{
				this._anchoredPositionY = value;
			}
		}

		[DefaultValue(0f), ProtoMember(3, IsRequired=false, Name=@"sizeDeltaX", DataFormat=DataFormat.FixedSize)]
		public float sizeDeltaX
		{
			get
			{
				return this._sizeDeltaX;
			}
			set
			{
				this._sizeDeltaX = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name=@"sizeDeltaY", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float sizeDeltaY
		{
			get
			{
				return this._sizeDeltaY;
			}
			set
			{
				this._sizeDeltaY = value;
			}
		}

		[DefaultValue(0f), ProtoMember(5, IsRequired=false, Name=@"rotationZ", DataFormat=DataFormat.FixedSize)]
		public float rotationZ
		{
			get
			{
				return this._rotationZ;
			}
			set
			{
				this._rotationZ = value;
			}
		}

		[ProtoMember(6, IsRequired=false, Name=@"prefabCharacterName", DataFormat=DataFormat.Default), DefaultValue("")]
		public string prefabCharacterName
		{
			get
			{
				return this._prefabCharacterName;
			}
			set
			{
				this._prefabCharacterName = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name=@"characterCustomizations", DataFormat=DataFormat.Default), DefaultValue((object) null)]
		public ListCustomizations characterCustomizations
		{
			get
			{
				return this._characterCustomizations;
			}
			set
			{
				this._characterCustomizations = value;
			}
		}

		/// <summary>
		/// Only the X scale is stored; a value of 0 is not written and loads back as 0, not 1.
		/// </summary>
		[DefaultValue(0f), ProtoMember(8, IsRequired=false, Name=@"scaleX", DataFormat=DataFormat.FixedSize)]
		public float scaleX
		{
			get
			{
				return this._scaleX;
			}
			set
			{
				this._scaleX = value;
			}
		}

		/// <summary>
		/// orderInLayer is a varint: small positive values take one byte, while any negative order
		/// takes ten.
		/// </summary>
		[ProtoMember(9, IsRequired=false, Name=@"orderInLayer", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int orderInLayer
		{
			get
			{
				return this._orderInLayer;
			}
			set
			{
				this._orderInLayer = value;
			}
		}

		/// <summary>
		/// Because the constructor set it to empty, a pose that was never written loads as an empty
		/// string.
		/// </summary>
		[DefaultValue(""), ProtoMember(10, IsRequired=false, Name=@"poseName", DataFormat=DataFormat.Default)]
		public string poseName
		{
			get
			{
				return this._poseName;
			}
			set
			{
				this._poseName = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Root message for one album page: the optional background under tag 1 and the three element
	/// lists under tags 2 to 4.
	/// </summary>
	[Serializable, ProtoContract(Name=@"AlbumSave")]
	public class AlbumSave : IExtensible
	{
		/// <summary>
		/// This is nullable: with no background set, nothing is written for tag 1, and loading
		/// leaves it null.
		/// </summary>
		private AlbumBackground _backgroundData;
		private IExtension extensionObject;
		/// <summary>
		/// The three lists are readonly and have no setter, so they are created once here and
		/// protobuf-net appends loaded entries to them. Loading into an AlbumSave that already has
		/// entries adds to them rather than replacing them.
		/// </summary>
		private readonly List<AlbumText> _textDataList;
		private readonly List<AlbumSticker> _stickerDataList;
		private readonly List<AlbumCharacter> _characterDataList;

		/// <summary>
		/// Creating the lists here is what lets deserialization work without setters; an empty list
		/// writes nothing and loads back as empty, not null.
		/// </summary>
		public AlbumSave()
		{
			this._textDataList = new List<AlbumText>();
			this._stickerDataList = new List<AlbumSticker>();
			this._characterDataList = new List<AlbumCharacter>();
		}

		[DefaultValue((object) null), ProtoMember(1, IsRequired=false, Name=@"backgroundData", DataFormat=DataFormat.Default)]
		public AlbumBackground backgroundData
		{
			get
			{
				return this._backgroundData;
			}
			set
			{
				this._backgroundData = value;
			}
		}

		/// <summary>
		/// Entries keep their saved order; each one is written as a separate length-prefixed
		/// message under tag 2.
		/// </summary>
		[ProtoMember(2, Name=@"textDataList", DataFormat=DataFormat.Default)]
		public List<AlbumText> textDataList
		{
			get
			{
				return this._textDataList;
			}
		}

		[ProtoMember(3, Name=@"stickerDataList", DataFormat=DataFormat.Default)]
		public List<AlbumSticker> stickerDataList
		{
			get
			{
				return this._stickerDataList;
			}
		}

		[ProtoMember(4, Name=@"characterDataList", DataFormat=DataFormat.Default)]
		public List<AlbumCharacter> characterDataList
		{
			get
			{
				return this._characterDataList;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A placed sticker identified by bundle name and sticker name. Its tags put orderInLayer at 3
	/// and the layout floats at 4 to 8, unlike AlbumCharacter, so entries must be mapped by
	/// property, not by tag number.
	/// </summary>
	[Serializable, ProtoContract(Name=@"AlbumSticker")]
	public class AlbumSticker : IExtensible
	{
		private string _bundleName;
		private string _stickerName;
		private int _orderInLayer;
		private float _anchoredPositionX;
		private float _anchoredPositionY;
		private float _sizeDeltaX;
		private float _sizeDeltaY;
		private float _rotationZ;
		private float _scaleX;
		private IExtension extensionObject;

		/// <summary>
		/// Both names start empty to match DefaultValue(""), since empty names are not written.
		/// </summary>
		public AlbumSticker()
		{
			this._bundleName = string.Empty;
			this._stickerName = string.Empty;
		}

		[DefaultValue(""), ProtoMember(1, IsRequired=false, Name=@"bundleName", DataFormat=DataFormat.Default)]
		public string bundleName
		{
			get
			{
				return this._bundleName;
			}
			set
			{
				this._bundleName = value;
			}
		}

		[DefaultValue(""), ProtoMember(2, IsRequired=false, Name=@"stickerName", DataFormat=DataFormat.Default)]
		public string stickerName
		{
			get
			{
				return this._stickerName;
			}
			set
			{
				this._stickerName = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name=@"orderInLayer", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int orderInLayer
		{
			get
			{
				return this._orderInLayer;
			}
			set
			{
				this._orderInLayer = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name=@"anchoredPositionX", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float anchoredPositionX
		{
			get
			{
				return this._anchoredPositionX;
			}
			set
			{
				this._anchoredPositionX = value;
			}
		}

		[DefaultValue(0f), ProtoMember(5, IsRequired=false, Name=@"anchoredPositionY", DataFormat=DataFormat.FixedSize)]
		public float anchoredPositionY
		{
			get
			{
				return this._anchoredPositionY;
			}
			set
			{
				this._anchoredPositionY = value;
			}
		}

		[DefaultValue(0f), ProtoMember(6, IsRequired=false, Name=@"sizeDeltaX", DataFormat=DataFormat.FixedSize)]
		public float sizeDeltaX
		{
			get
			{
				return this._sizeDeltaX;
			}
			set
			{
				this._sizeDeltaX = value;
			}
		}

		[DefaultValue(0f), ProtoMember(7, IsRequired=false, Name=@"sizeDeltaY", DataFormat=DataFormat.FixedSize)]
		public float sizeDeltaY
		{
			get
			{
				return this._sizeDeltaY;
			}
			set
			{
				this._sizeDeltaY = value;
			}
		}

		[DefaultValue(0f), ProtoMember(8, IsRequired=false, Name=@"rotationZ", DataFormat=DataFormat.FixedSize)]
		public float rotationZ
		{
			get
			{
				return this._rotationZ;
			}
			set
			{
				this._rotationZ = value;
			}
		}

		/// <summary>
		/// scaleX keeps the 0 default like the other floats, so an element saved with scale 0 and
		/// one saved without a scale load the same.
		/// </summary>
		[DefaultValue(0f), ProtoMember(9, IsRequired=false, Name=@"scaleX", DataFormat=DataFormat.FixedSize)]
		public float scaleX
		{
			get
			{
				return this._scaleX;
			}
			set
			{
				this._scaleX = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// One text element: its content and font name, the layout floats, and a color split into four
	/// float channels under tags 7 to 10.
	/// </summary>
	[Serializable, ProtoContract(Name=@"AlbumText")]
	public class AlbumText : IExtensible
	{
		private string _textString;
		private string _fontName;
		private int _orderInLayer;
		private float _anchoredPositionX;
		private float _anchoredPositionY;
		private float _rotationZ;
		private float _fontColorR;
		private float _fontColorG;
		private float _fontColorB;
		private float _fontColorA;
		private float _sizeDeltaX;
		private float _sizeDeltaY;
		private float _scaleX;
		private IExtension extensionObject;

		/// <summary>
		/// Text and font name start empty so that, as with the other entries, an empty value that
		/// was skipped on write loads as empty.
		/// </summary>
		public AlbumText()
		{
			this._textString = string.Empty;
			this._fontName = string.Empty;
		}

		[DefaultValue(""), ProtoMember(1, IsRequired=false, Name=@"textString", DataFormat=DataFormat.Default)]
		public string textString
		{
			get
			{
				return this._textString;
			}
			set
			{
				this._textString = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name=@"fontName", DataFormat=DataFormat.Default), DefaultValue("")]
		public string fontName
		{
			get
			{
				return this._fontName;
			}
			set
			{
				this._fontName = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name=@"orderInLayer", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int orderInLayer
		{
			get
			{
				return this._orderInLayer;
			}
			set
			{
				this._orderInLayer = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name=@"anchoredPositionX", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float anchoredPositionX
		{
			get
			{
				return this._anchoredPositionX;
			}
			set
			{
				this._anchoredPositionX = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name=@"anchoredPositionY", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float anchoredPositionY
		{
			get
			{
				return this._anchoredPositionY;
			}
			set
			{
				this._anchoredPositionY = value;
			}
		}

		[ProtoMember(6, IsRequired=false, Name=@"rotationZ", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float rotationZ
		{
			get
			{
				return this._rotationZ;
			}
			set
			{
				this._rotationZ = value;
			}
		}

		/// <summary>
		/// Each color channel defaults to 0 and is omitted when 0, so a text with no stored color
		/// loads with all four channels at 0. A color whose R, G and B are 0 writes only
		/// fontColorA, and only if that is nonzero.
		/// </summary>
		[DefaultValue(0f), ProtoMember(7, IsRequired=false, Name=@"fontColorR", DataFormat=DataFormat.FixedSize)]
		public float fontColorR
		{
			get
			{
				return this._fontColorR;
			}
			set
			{
				this._fontColorR = value;
			}
		}

		[DefaultValue(0f), ProtoMember(8, IsRequired=false, Name=@"fontColorG", DataFormat=DataFormat.FixedSize)]
		public float fontColorG
		{
			get
			{
				return this._fontColorG;
			}
			set
			{
				this._fontColorG = value;
			}
		}

		[DefaultValue(0f), ProtoMember(9, IsRequired=false, Name=@"fontColorB", DataFormat=DataFormat.FixedSize)]
		public float fontColorB
		{
			get
			{
				return this._fontColorB;
			}
			set
			{
				this._fontColorB = value;
			}
		}

		[DefaultValue(0f), ProtoMember(10, IsRequired=false, Name=@"fontColorA", DataFormat=DataFormat.FixedSize)]
		public float fontColorA
		{
			get
			{
				return this._fontColorA;
			}
			set
			{
				this._fontColorA = value;
			}
		}

		[DefaultValue(0f), ProtoMember(11, IsRequired=false, Name=@"sizeDeltaX", DataFormat=DataFormat.FixedSize)]
		public float sizeDeltaX
		{
			get
			{
				return this._sizeDeltaX;
			}
			set
			{
				this._sizeDeltaX = value;
			}
		}

		[DefaultValue(0f), ProtoMember(12, IsRequired=false, Name=@"sizeDeltaY", DataFormat=DataFormat.FixedSize)]
		public float sizeDeltaY
		{
			get
			{
				return this._sizeDeltaY;
			}
			set
			{
				this._sizeDeltaY = value;
			}
		}

		/// <summary>
		/// Tag 13 is the highest in this file, and tags 1 to 15 all fit in a one-byte key, so (13
		/// &lt;&lt; 3) | 5 = 109 is the key written before these four bytes.
		/// </summary>
		[ProtoMember(13, IsRequired=false, Name=@"scaleX", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float scaleX
		{
			get
			{
				return this._scaleX;
			}
			set
			{
				this._scaleX = value;
			}
		}

		/// <summary>
		/// The same extension store as the other album messages; it is separate per instance, so
		/// undeclared fields stay with the element they came from.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
