// Reader of Album and the writers and readers of keys 6 to 16, which no other part holds.
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Builds or fills an Album from the current message, merging into obj when one is passed in.
  /// Each pass of the loop handles one field. Scalars and strings overwrite what is there, and the
  /// five byte-array lists gain entries. Field numbers with no case here are kept as extension
  /// data. The result is never null: if no field arrives, a fresh Album is made after the loop, so
  /// an empty message still gives an instance.
  /// </summary>
  private static AppProtos.Album ReadAlbum ( AppProtos.Album obj, ProtoBuf.ProtoReader reader )
  {
    int field;
    // ReadFieldHeader returns 0 at the end of the input, or at the end of the current nested
    // message's length, and that ends the loop. Any positive value is the field number that picks
    // the case below.
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      case 1: {
        // The instance is made only when the first field arrives, so a caller's obj is reused as
        // it is. NoteObject hands the new instance to the reader right after construction, before
        // any of its fields are set.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        string id;
        id = reader.ReadString();
        // Only a non-null string replaces the current id. An empty string read from the input does
        // replace it.
        if (id != null) obj.id = id;
        continue;
      }
      case 2: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        string authorId;
        authorId = reader.ReadString();
        if (authorId != null) obj.authorId = authorId;
        continue;
      }
      case 3: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        // Add is called on obj.content directly, so the Album must already hold a non-null list
        // here. Entries are appended to whatever it contains, so reading into an existing Album
        // grows the list rather than replacing it.
        System.Collections.Generic.List<byte[]> list;
        list = obj.content;
        int fieldNumber;
        // The field number is saved so the loop can keep taking entries while the next header
        // repeats it. For example, three field-3 entries in a row are read in one pass of this
        // case: the outer header takes the first, and TryReadFieldHeader takes the next two. It
        // returns false once a different field follows, and the outer loop then reads that field
        // normally.
        fieldNumber = reader.FieldNumber;
        do {
          // Passing null as the existing array makes AppendBytes give this entry its own array,
          // filled from one length-delimited value.
          list.Add(ProtoBuf.ProtoReader.AppendBytes(null, reader));
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 4: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        // Numeric fields have no null guard, so a value read here always replaces the current one,
        // zero included. A repeated field-4 entry leaves the last value read.
        obj.finalScore = reader.ReadDouble();
        continue;
      }
      case 5: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.finalGlobalRank = reader.ReadInt32();
        continue;
      }
      case 6: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.finalBracketRank = reader.ReadInt32();
        continue;
      }
      case 7: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        string bracketKey;
        bracketKey = reader.ReadString();
        if (bracketKey != null) obj.bracketKey = bracketKey;
        continue;
      }
      case 8: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.baseSales = reader.ReadDouble();
        continue;
      }
      case 9: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.bracketWeight = reader.ReadInt32();
        continue;
      }
      case 10: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.banned = reader.ReadBoolean();
        continue;
      }
      case 11: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.dateCreated = reader.ReadInt64();
        continue;
      }
      case 12: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.dateLastUpdated = reader.ReadInt64();
        continue;
      }
      case 13: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.datePublished = reader.ReadInt64();
        continue;
      }
      case 14: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.popularIndex = reader.ReadInt32();
        continue;
      }
      case 15: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        string songName;
        songName = reader.ReadString();
        if (songName != null) obj.songName = songName;
        continue;
      }
      case 16: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        string genre;
        genre = reader.ReadString();
        if (genre != null) obj.genre = genre;
        continue;
      }
      case 17: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        string globalKey;
        globalKey = reader.ReadString();
        if (globalKey != null) obj.globalKey = globalKey;
        continue;
      }
      case 18: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.finalVoteCounter = reader.ReadInt32();
        continue;
      }
      case 19: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.projectSales = reader.ReadInt32();
        continue;
      }
      // The lists frameOne to frameFour (fields 20 to 23) follow the same append pattern as
      // content in field 3. Each needs its list already non-null on the Album.
      case 20: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        System.Collections.Generic.List<byte[]> list;
        list = obj.frameOne;
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          list.Add(ProtoBuf.ProtoReader.AppendBytes(null, reader));
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 21: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        System.Collections.Generic.List<byte[]> list;
        list = obj.frameTwo;
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          list.Add(ProtoBuf.ProtoReader.AppendBytes(null, reader));
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 22: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        System.Collections.Generic.List<byte[]> list;
        list = obj.frameThree;
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          list.Add(ProtoBuf.ProtoReader.AppendBytes(null, reader));
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 23: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        System.Collections.Generic.List<byte[]> list;
        list = obj.frameFour;
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          list.Add(ProtoBuf.ProtoReader.AppendBytes(null, reader));
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 24: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        string creatorName;
        creatorName = reader.ReadString();
        if (creatorName != null) obj.creatorName = creatorName;
        continue;
      }
      case 25: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        obj.finalBracketAlbumCount = reader.ReadInt32();
        continue;
      }
      case 26: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        string guildName;
        guildName = reader.ReadString();
        if (guildName != null) obj.guildName = guildName;
        continue;
      }
      // Any field number without a case, for example 27, is kept on the Album through IExtensible
      // instead of being dropped, so a later write that appends extension data can send it back
      // out. The cast needs Album to implement IExtensible. The break here only leaves the switch;
      // the while loop goes on with the next header, just as continue does.
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    // This covers input with no fields for this message, such as an empty buffer or a zero-length
    // nested message, so callers get an instance instead of null.
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Album(), reader);
    return obj;
  }

  /// <summary>
  /// Writes an AnalyticsDataV2 as fields 1 to 5 in rising order, skips each field that holds its
  /// default value, and ends with any stored extension data. WriteAppstoreIapValidationRequest
  /// calls it between StartSubItem and EndSubItem for field 4, so here it writes only the fields
  /// and no length of its own.
  /// </summary>
  private static void WriteAnalyticsDataV2 ( AppProtos.AnalyticsDataV2 obj, ProtoBuf.ProtoWriter writer )
  {
    // Only the exact type may be written; an instance of a derived class stops here with an
    // exception. obj must be non-null, because GetType is called on it.
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.AnalyticsDataV2)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.AnalyticsDataV2), obj.GetType());
    AppProtos.Environment analyticsEnvironment;
    analyticsEnvironment = obj.analyticsEnvironment;
    // PROD counts as the default and is not written at all. On read the field is then absent, and
    // analyticsEnvironment keeps whatever value the new or merged instance already has.
    if (analyticsEnvironment != AppProtos.Environment.PROD)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      // Enum members are mapped to wire numbers by hand rather than cast. For example,
      // ENVIRONMENT_3 gives a field-1 varint header followed by the value 3. Any value outside the
      // three named members throws through ThrowEnumException, after the header has already been
      // written.
      switch (analyticsEnvironment)
      {
      case AppProtos.Environment.PROD: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
      case AppProtos.Environment.ENVIRONMENT_2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
      case AppProtos.Environment.ENVIRONMENT_3: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
      default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, analyticsEnvironment); break;
      }
    }
    AppProtos.Environment receiptEnvironment;
    receiptEnvironment = obj.receiptEnvironment;
    // The same rule as for field 1 applies: PROD is left out, and the other two members go out as
    // 2 or 3 under field 2.
    if (receiptEnvironment != AppProtos.Environment.PROD)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      switch (receiptEnvironment)
      {
      case AppProtos.Environment.PROD: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
      case AppProtos.Environment.ENVIRONMENT_2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
      case AppProtos.Environment.ENVIRONMENT_3: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
      default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, receiptEnvironment); break;
      }
    }
    string analyticsGameId;
    analyticsGameId = obj.analyticsGameId;
    // Both null and "" are left out, so an empty id and a missing one read back alike, and the
    // reader then keeps the instance's existing value.
    if (analyticsGameId != null && analyticsGameId != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(analyticsGameId, writer);
    }
    string localCurrencyCode;
    localCurrencyCode = obj.localCurrencyCode;
    if (localCurrencyCode != null && localCurrencyCode != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(localCurrencyCode, writer);
    }
    float localCurrencyAmount;
    localCurrencyAmount = obj.localCurrencyAmount;
    // object.Equals boxes both values and compares them as floats, so 0f and -0f are both skipped
    // while NaN is written. For example, 2.5f goes out as a field-5 header with wire type Fixed32,
    // followed by four bytes.
    if (!object.Equals(localCurrencyAmount, 0f))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
      ProtoBuf.ProtoWriter.WriteSingle(localCurrencyAmount, writer);
    }
    // Unknown fields stored when this instance was read are appended after the known ones, so a
    // read-then-write round trip keeps them.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads fields 1 to 5 into obj, or into a new AnalyticsDataV2 made at the first field or after
  /// the loop. When called from ReadAppstoreIapValidationRequest, the loop stops at the end of the
  /// sub-item that caller opened.
  /// </summary>
  private static AppProtos.AnalyticsDataV2 ReadAnalyticsDataV2 ( AppProtos.AnalyticsDataV2 obj, ProtoBuf.ProtoReader reader )
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      case 1: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AnalyticsDataV2(), reader);
        // The wire number is read as a plain int and mapped back by hand: 1, 2 and 3 give PROD,
        // ENVIRONMENT_2 and ENVIRONMENT_3. Any other number, such as 0 or 4, throws instead of
        // storing an unnamed enum value.
        int value = reader.ReadInt32();
        switch (value)
        {
        case 1: obj.analyticsEnvironment = AppProtos.Environment.PROD; break;
        case 2: obj.analyticsEnvironment = AppProtos.Environment.ENVIRONMENT_2; break;
        case 3: obj.analyticsEnvironment = AppProtos.Environment.ENVIRONMENT_3; break;
        default: reader.ThrowEnumException(typeof(AppProtos.Environment), value); break;
        }
        continue;
      }
      case 2: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AnalyticsDataV2(), reader);
        // This uses the same number-to-member mapping as field 1, applied to receiptEnvironment.
        int value = reader.ReadInt32();
        switch (value)
        {
        case 1: obj.receiptEnvironment = AppProtos.Environment.PROD; break;
        case 2: obj.receiptEnvironment = AppProtos.Environment.ENVIRONMENT_2; break;
        case 3: obj.receiptEnvironment = AppProtos.Environment.ENVIRONMENT_3; break;
        default: reader.ThrowEnumException(typeof(AppProtos.Environment), value); break;
        }
        continue;
      }
      case 3: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AnalyticsDataV2(), reader);
        string analyticsGameId;
        analyticsGameId = reader.ReadString();
        if (analyticsGameId != null) obj.analyticsGameId = analyticsGameId;
        continue;
      }
      case 4: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AnalyticsDataV2(), reader);
        string localCurrencyCode;
        localCurrencyCode = reader.ReadString();
        if (localCurrencyCode != null) obj.localCurrencyCode = localCurrencyCode;
        continue;
      }
      case 5: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AnalyticsDataV2(), reader);
        // The float is read as four fixed bytes, matching the Fixed32 wire type the writer uses
        // for field 5.
        obj.localCurrencyAmount = reader.ReadSingle();
        continue;
      }
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AnalyticsDataV2(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AnalyticsDataV2(), reader);
    return obj;
  }

  /// <summary>
  /// Writes the request's three strings as fields 1 to 3 and its two nested messages as fields 4
  /// and 5. Each nested message is framed by StartSubItem and EndSubItem around the matching Write
  /// method. Null members and empty strings are left out.
  /// </summary>
  private static void WriteAppstoreIapValidationRequest ( AppProtos.AppstoreIapValidationRequest obj, ProtoBuf.ProtoWriter writer )
  {
    // One token variable serves both nested messages. Each StartSubItem is closed by its own
    // EndSubItem before the next one opens, so the two frames never overlap.
    ProtoBuf.SubItemToken token;
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.AppstoreIapValidationRequest)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.AppstoreIapValidationRequest), obj.GetType());
    string receipt;
    receipt = obj.receipt;
    if (receipt != null && receipt != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(receipt, writer);
    }
    string transactionId;
    transactionId = obj.transactionId;
    if (transactionId != null && transactionId != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(transactionId, writer);
    }
    string productId;
    productId = obj.productId;
    if (productId != null && productId != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(productId, writer);
    }
    AppProtos.AnalyticsDataV2 analyticsData;
    analyticsData = obj.analyticsData;
    if (analyticsData != null)
    {
      // Nested messages use wire type String because they are length-delimited. StartSubItem opens
      // the frame and EndSubItem closes it, so WriteAnalyticsDataV2 must run between the two, and
      // the token has to come back to EndSubItem as it was returned.
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(analyticsData, writer);
      WriteAnalyticsDataV2 ( analyticsData, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    AppProtos.IdentifierV2 identifier;
    identifier = obj.identifier;
    if (identifier != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(identifier, writer);
      WriteIdentifierV2 ( identifier, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads a request into obj or a new instance. Strings replace current values, and nested
  /// messages are merged into the ones already held.
  /// </summary>
  private static AppProtos.AppstoreIapValidationRequest ReadAppstoreIapValidationRequest ( AppProtos.AppstoreIapValidationRequest obj, ProtoBuf.ProtoReader reader )
  {
    ProtoBuf.SubItemToken token;
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      case 1: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AppstoreIapValidationRequest(), reader);
        string receipt;
        receipt = reader.ReadString();
        if (receipt != null) obj.receipt = receipt;
        continue;
      }
      case 2: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AppstoreIapValidationRequest(), reader);
        string transactionId;
        transactionId = reader.ReadString();
        if (transactionId != null) obj.transactionId = transactionId;
        continue;
      }
      case 3: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AppstoreIapValidationRequest(), reader);
        string productId;
        productId = reader.ReadString();
        if (productId != null) obj.productId = productId;
        continue;
      }
      case 4: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AppstoreIapValidationRequest(), reader);
        // The current analyticsData is passed down, so a second field-4 entry merges into the
        // first instead of replacing it. StartSubItem bounds the reader to the nested length,
        // which makes the loop in ReadAnalyticsDataV2 end there; EndSubItem then returns to this
        // message's fields.
        AppProtos.AnalyticsDataV2 existing = obj.analyticsData;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.AnalyticsDataV2 result = ReadAnalyticsDataV2(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        // ReadAnalyticsDataV2 returns obj after creating it when needed, so for this field the
        // result is an instance.
        if (result != null) obj.analyticsData = result;
        continue;
      }
      case 5: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AppstoreIapValidationRequest(), reader);
        // The identifier is merged into the one already held, with the same start, read and end
        // order as field 4.
        AppProtos.IdentifierV2 existing = obj.identifier;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.IdentifierV2 result = ReadIdentifierV2(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if (result != null) obj.identifier = result;
        continue;
      }
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AppstoreIapValidationRequest(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AppstoreIapValidationRequest(), reader);
    return obj;
  }

  /// <summary>
  /// Writes payloadSecurity as field 1, then one field-2 entry per Currency, each framed as its own
  /// sub-item. A null list or an empty list writes nothing for field 2.
  /// </summary>
  private static void WriteAwardPlayerRequest ( AppProtos.AwardPlayerRequest obj, ProtoBuf.ProtoWriter writer )
  {
    ProtoBuf.SubItemToken token;
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.AwardPlayerRequest)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.AwardPlayerRequest), obj.GetType());
    AppProtos.PayloadSecurity payloadSecurity;
    payloadSecurity = obj.payloadSecurity;
    if (payloadSecurity != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
      WritePayloadSecurity ( payloadSecurity, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    System.Collections.Generic.List<AppProtos.Currency> awardedCurrencies;
    awardedCurrencies = obj.awardedCurrencies;
    if (awardedCurrencies != null)
    {
      // Items are written as separate field-2 entries in list order. The do/while in
      // ReadAwardPlayerRequest collects consecutive entries of this form.
      foreach (AppProtos.Currency awardedCurrenciesItem in awardedCurrencies)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(awardedCurrenciesItem, writer);
        WriteCurrency ( awardedCurrenciesItem, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads the request, merging payloadSecurity into any existing one and appending each Currency
  /// entry to awardedCurrencies.
  /// </summary>
  private static AppProtos.AwardPlayerRequest ReadAwardPlayerRequest ( AppProtos.AwardPlayerRequest obj, ProtoBuf.ProtoReader reader )
  {
    ProtoBuf.SubItemToken token;
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      case 1: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerRequest(), reader);
        AppProtos.PayloadSecurity existing = obj.payloadSecurity;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if (result != null) obj.payloadSecurity = result;
        continue;
      }
      case 2: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerRequest(), reader);
        // Add is called on awardedCurrencies directly, so it must already be non-null on the
        // instance. Each entry is read with null as the existing value, so no entry is merged into
        // another: two field-2 entries give two list items.
        System.Collections.Generic.List<AppProtos.Currency> list;
        list = obj.awardedCurrencies;
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          // Each Currency has its own length, so the reader is bounded per item. StartSubItem
          // comes before ReadCurrency and EndSubItem after it; TryReadFieldHeader then checks
          // whether another field-2 entry follows.
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.Currency item = ReadCurrency(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          list.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerRequest(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerRequest(), reader);
    return obj;
  }

  /// <summary>
  /// Writes payloadSecurity, error, success and the currencies list as fields 1 to 4. A null
  /// member, a false success and a null list each write nothing.
  /// </summary>
  private static void WriteAwardPlayerResponse ( AppProtos.AwardPlayerResponse obj, ProtoBuf.ProtoWriter writer )
  {
    ProtoBuf.SubItemToken token;
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.AwardPlayerResponse)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.AwardPlayerResponse), obj.GetType());
    AppProtos.PayloadSecurity payloadSecurity;
    payloadSecurity = obj.payloadSecurity;
    if (payloadSecurity != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
      WritePayloadSecurity ( payloadSecurity, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    AppProtos.Error error;
    error = obj.error;
    if (error != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(error, writer);
      WriteError ( error, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    bool success;
    success = obj.success;
    // A false success is never written, so a reader sees no field 3 and the value stays as the
    // instance holds it. True goes out as a varint under field 3.
    if (success)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(success, writer);
    }
    System.Collections.Generic.List<AppProtos.Currency> currencies;
    currencies = obj.currencies;
    if (currencies != null)
    {
      foreach (AppProtos.Currency currenciesItem in currencies)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(currenciesItem, writer);
        WriteCurrency ( currenciesItem, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads the response. The two nested messages are merged into existing ones, success is
  /// overwritten, and Currency entries are appended to currencies, which must be non-null on the
  /// instance.
  /// </summary>
  private static AppProtos.AwardPlayerResponse ReadAwardPlayerResponse ( AppProtos.AwardPlayerResponse obj, ProtoBuf.ProtoReader reader )
  {
    ProtoBuf.SubItemToken token;
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      case 1: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerResponse(), reader);
        AppProtos.PayloadSecurity existing = obj.payloadSecurity;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if (result != null) obj.payloadSecurity = result;
        continue;
      }
      case 2: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerResponse(), reader);
        AppProtos.Error existing = obj.error;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.Error result = ReadError(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if (result != null) obj.error = result;
        continue;
      }
      case 3: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerResponse(), reader);
        // Each field-3 entry overwrites success, so the last one read decides the value.
        obj.success = reader.ReadBoolean();
        continue;
      }
      case 4: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerResponse(), reader);
        System.Collections.Generic.List<AppProtos.Currency> list;
        list = obj.currencies;
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.Currency item = ReadCurrency(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          list.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerResponse(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardPlayerResponse(), reader);
    return obj;
  }

  /// <summary>
  /// Writes payloadSecurity and a single currency as fields 1 and 2, each as a framed nested
  /// message when non-null.
  /// </summary>
  private static void WriteAwardSubscriberRequest ( AppProtos.AwardSubscriberRequest obj, ProtoBuf.ProtoWriter writer )
  {
    ProtoBuf.SubItemToken token;
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.AwardSubscriberRequest)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.AwardSubscriberRequest), obj.GetType());
    AppProtos.PayloadSecurity payloadSecurity;
    payloadSecurity = obj.payloadSecurity;
    if (payloadSecurity != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
      WritePayloadSecurity ( payloadSecurity, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    AppProtos.Currency currency;
    currency = obj.currency;
    if (currency != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(currency, writer);
      WriteCurrency ( currency, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads the request. Field 2 holds a single Currency, unlike the list in AwardPlayerRequest, so
  /// repeated field-2 entries are merged into the one already held instead of being collected.
  /// </summary>
  private static AppProtos.AwardSubscriberRequest ReadAwardSubscriberRequest ( AppProtos.AwardSubscriberRequest obj, ProtoBuf.ProtoReader reader )
  {
    ProtoBuf.SubItemToken token;
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      case 1: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardSubscriberRequest(), reader);
        AppProtos.PayloadSecurity existing = obj.payloadSecurity;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if (result != null) obj.payloadSecurity = result;
        continue;
      }
      case 2: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardSubscriberRequest(), reader);
        AppProtos.Currency existing = obj.currency;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.Currency result = ReadCurrency(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if (result != null) obj.currency = result;
        continue;
      }
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardSubscriberRequest(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardSubscriberRequest(), reader);
    return obj;
  }

  /// <summary>
  /// This message has no fields of its own. After the exact-type check, only the extension data
  /// stored on the instance is written.
  /// </summary>
  private static void WriteAwardSubscriberResponse ( AppProtos.AwardSubscriberResponse obj, ProtoBuf.ProtoWriter writer )
  {
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.AwardSubscriberResponse)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.AwardSubscriberResponse), obj.GetType());
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Every field number falls to the default case, so the whole content of the message is kept as
  /// extension data. An empty message still gives a new instance.
  /// </summary>
  private static AppProtos.AwardSubscriberResponse ReadAwardSubscriberResponse ( AppProtos.AwardSubscriberResponse obj, ProtoBuf.ProtoReader reader )
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardSubscriberResponse(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.AwardSubscriberResponse(), reader);
    return obj;
  }

  /// <summary>
  /// This has the same shape as WriteAwardSubscriberResponse: the exact-type check, then extension
  /// data only.
  /// </summary>
  private static void WriteCheckUserSubscrRequest ( AppProtos.CheckUserSubscrRequest obj, ProtoBuf.ProtoWriter writer )
  {
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.CheckUserSubscrRequest)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CheckUserSubscrRequest), obj.GetType());
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// This has the same shape as ReadAwardSubscriberResponse: each field goes to extension data, and
  /// the result is never null.
  /// </summary>
  private static AppProtos.CheckUserSubscrRequest ReadCheckUserSubscrRequest ( AppProtos.CheckUserSubscrRequest obj, ProtoBuf.ProtoReader reader )
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CheckUserSubscrRequest(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CheckUserSubscrRequest(), reader);
    return obj;
  }

  /// <summary>
  /// This is the type check followed by extension data only, with no fields of its own.
  /// </summary>
  private static void WriteCheckUserSubscrResponse ( AppProtos.CheckUserSubscrResponse obj, ProtoBuf.ProtoWriter writer )
  {
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.CheckUserSubscrResponse)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CheckUserSubscrResponse), obj.GetType());
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Each incoming field is kept as extension data; an empty message yields a new instance.
  /// </summary>
  private static AppProtos.CheckUserSubscrResponse ReadCheckUserSubscrResponse ( AppProtos.CheckUserSubscrResponse obj, ProtoBuf.ProtoReader reader )
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CheckUserSubscrResponse(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CheckUserSubscrResponse(), reader);
    return obj;
  }

  /// <summary>
  /// This is the type check followed by extension data only, with no fields of its own.
  /// </summary>
  private static void WriteCheckVotesRequest ( AppProtos.CheckVotesRequest obj, ProtoBuf.ProtoWriter writer )
  {
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.CheckVotesRequest)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CheckVotesRequest), obj.GetType());
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Each incoming field is kept as extension data; an empty message yields a new instance.
  /// </summary>
  private static AppProtos.CheckVotesRequest ReadCheckVotesRequest ( AppProtos.CheckVotesRequest obj, ProtoBuf.ProtoReader reader )
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CheckVotesRequest(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CheckVotesRequest(), reader);
    return obj;
  }

  /// <summary>
  /// This is the type check followed by extension data only, with no fields of its own.
  /// </summary>
  private static void WriteCheckVotesResponse ( AppProtos.CheckVotesResponse obj, ProtoBuf.ProtoWriter writer )
  {
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.CheckVotesResponse)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CheckVotesResponse), obj.GetType());
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Each incoming field is kept as extension data; an empty message yields a new instance.
  /// </summary>
  private static AppProtos.CheckVotesResponse ReadCheckVotesResponse ( AppProtos.CheckVotesResponse obj, ProtoBuf.ProtoReader reader )
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CheckVotesResponse(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CheckVotesResponse(), reader);
    return obj;
  }

  /// <summary>
  /// Writes payloadSecurity as a nested message under field 1, then name, desc and isPublic as
  /// fields 2 to 4. Null or empty strings and a false isPublic are left out.
  /// </summary>
  private static void WriteCreateGuildRequest ( AppProtos.CreateGuildRequest obj, ProtoBuf.ProtoWriter writer )
  {
    ProtoBuf.SubItemToken token;
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.CreateGuildRequest)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CreateGuildRequest), obj.GetType());
    AppProtos.PayloadSecurity payloadSecurity;
    payloadSecurity = obj.payloadSecurity;
    if (payloadSecurity != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
      WritePayloadSecurity ( payloadSecurity, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    string name;
    name = obj.name;
    if (name != null && name != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
    string desc;
    desc = obj.desc;
    if (desc != null && desc != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(desc, writer);
    }
    bool isPublic;
    isPublic = obj.isPublic;
    if (isPublic)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(isPublic, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads the request into obj or a new instance. payloadSecurity is merged into any existing one,
  /// and name, desc and isPublic are overwritten as their fields arrive.
  /// </summary>
  private static AppProtos.CreateGuildRequest ReadCreateGuildRequest ( AppProtos.CreateGuildRequest obj, ProtoBuf.ProtoReader reader )
  {
    ProtoBuf.SubItemToken token;
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      case 1: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CreateGuildRequest(), reader);
        // The existing payloadSecurity is handed down so the nested read can merge into it. The
        // reader stays bounded to the sub-item between StartSubItem and EndSubItem.
        AppProtos.PayloadSecurity existing = obj.payloadSecurity;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if (result != null) obj.payloadSecurity = result;
        continue;
      }
      case 2: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CreateGuildRequest(), reader);
        string name;
        name = reader.ReadString();
        if (name != null) obj.name = name;
        continue;
      }
      case 3: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CreateGuildRequest(), reader);
        string desc;
        desc = reader.ReadString();
        if (desc != null) obj.desc = desc;
        continue;
      }
      case 4: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CreateGuildRequest(), reader);
        // isPublic goes out only when true, so it is set here only when a field-4 entry exists.
        // Otherwise it keeps the instance's current value.
        obj.isPublic = reader.ReadBoolean();
        continue;
      }
      default: {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CreateGuildRequest(), reader);
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.CreateGuildRequest(), reader);
    return obj;
  }
}
