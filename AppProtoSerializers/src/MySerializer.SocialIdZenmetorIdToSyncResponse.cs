/*
 * Serializes several AppProtos message types and two enums with protobuf-net, as static write/read
 * pairs on the MySerializer type model. Each message writer checks the exact runtime type and
 * emits its known fields in field-number order. It skips null references, empty strings and zero
 * numbers, and wraps each nested message in StartSubItem/EndSubItem so it is written
 * length-delimited, then appends kept extension data. Each message reader loops over field headers
 * until ReadFieldHeader returns 0 or less, creates its target on the first field seen, and merges
 * into any object passed in. Unknown field numbers go into extension data so a later write can
 * emit them again; the enum writers emit their own field-1 header, while the enum readers read
 * only the bare value.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class MySerializer : TypeModel
{
/// <summary>
/// Writes a SocialIdZenmetorId body: nested socialId as field 1, zenmetorId as field 2, username as
/// field 3, then any kept unknown fields.
/// </summary>
private static void WriteSocialIdZenmetorId(global::AppProtos.SocialIdZenmetorId obj, ProtoWriter dest)
{
    // The check is for the exact type, not assignability, so an instance of a derived class is
    // passed to ThrowUnexpectedSubtype instead of being written with only this type's fields.
    if(obj.GetType() != typeof(global::AppProtos.SocialIdZenmetorId)) ThrowUnexpectedSubtype(typeof(global::AppProtos.SocialIdZenmetorId), obj.GetType());
        global::AppProtos.SocialId tmp = obj.socialId;
        // A null socialId writes nothing at all for field 1, so a reader merging into an existing
        // object keeps that object's current socialId.
        if(tmp != null)
        {
            // WireType.String marks a length-delimited field. StartSubItem and EndSubItem must
            // bracket the nested write with the same token so the child's byte length can be
            // recorded ahead of its content.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp, dest);
            
            WriteSocialId(tmp, dest);
            
            ProtoWriter.EndSubItem(token, dest);
        }
        string val = obj.zenmetorId;
        if(val != null)
        {
            // An empty string is skipped just like null, so "" and null produce identical bytes
            // and a reader cannot tell them apart.
            if(val != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        val = obj.username;
        if(val != null)
        {
            if(val != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        // Fields that an earlier read could not match to a known number were stored on the object;
        // they are written here, after all known fields, so unrecognised data survives a
        // read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
/// <summary>
/// Merges incoming fields into obj, which may be null; the loop ends when ReadFieldHeader returns 0
/// or less, which marks the end of this message or of the enclosing sub-item.
/// </summary>
private static global::AppProtos.SocialIdZenmetorId ReadSocialIdZenmetorId(global::AppProtos.SocialIdZenmetorId obj, ProtoReader source)
{
    int num;
    // The while loop has no braces: the switch below is its whole body, and the null check after
    // it runs once, after the last field.
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
        case 1: // socialId
            // The object is created only when a field actually arrives, and NoteObject registers
            // it with the reader before any field value is stored on it.
            if(obj == null) {global::AppProtos.SocialIdZenmetorId newObj = new global::AppProtos.SocialIdZenmetorId(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            {
                    // The current socialId is passed to ReadSocialId so that a repeated field 1
                    // merges into one child object rather than replacing it; the property is
                    // assigned only when a non-null result comes back.
                    global::AppProtos.SocialId tmp = obj.socialId;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::AppProtos.SocialId newObj = ReadSocialId(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    if(newObj != null) obj.socialId = newObj;
            }
            break;
        case 2: // zenmetorId
            if(obj == null) {global::AppProtos.SocialIdZenmetorId newObj = new global::AppProtos.SocialIdZenmetorId(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            {
                    string newObj = source.ReadString();
                    // A null string keeps the previous zenmetorId.
                    if(newObj != null) obj.zenmetorId = newObj;
            }
            break;
        case 3: // username
            if(obj == null) {global::AppProtos.SocialIdZenmetorId newObj = new global::AppProtos.SocialIdZenmetorId(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            {
                    string newObj = source.ReadString();
                    if(newObj != null) obj.username = newObj;
            }
            break;
        // Any field number other than 1, 2 or 3 lands here, including one that a newer schema may
        // add; its raw bytes are kept on obj for the writer to append later.
        default: // IExtensible
            if(obj == null) {global::AppProtos.SocialIdZenmetorId newObj = new global::AppProtos.SocialIdZenmetorId(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            source.AppendExtensionData(obj);
            break;
    }
            
            // If the message carried no fields at all and no object was passed in, a fresh default
            // instance is created here, so a caller that passed null gets a non-null result.
            if(obj == null) {global::AppProtos.SocialIdZenmetorId newObj = new global::AppProtos.SocialIdZenmetorId(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
    return obj;
}
/// <summary>
/// SortType wire values: NumOfLikes 0, DateAdded 1, Trending 2.
/// </summary>
private static void WriteSortType(global::AppProtos.SortType obj, ProtoWriter dest)
{
        // The field header (tag 1, varint) is written before the value, so DateAdded becomes tag 1
        // followed by the varint 1, and Trending becomes tag 1 followed by 2.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    // Each member is mapped to its wire number explicitly instead of being cast, so any value
    // outside the three named members reaches ThrowEnumException rather than being written as a
    // raw integer.
    switch(obj) 
    {
        case global::AppProtos.SortType.NumOfLikes:
            ProtoWriter.WriteInt32(0, dest);
            break;
        case global::AppProtos.SortType.DateAdded:
            ProtoWriter.WriteInt32(1, dest);
            break;
        case global::AppProtos.SortType.Trending:
            ProtoWriter.WriteInt32(2, dest);
            break;
        default:
            ProtoWriter.ThrowEnumException(dest, obj);
            break;
    }
            // no trailer required
}
/// <summary>
/// Reads only the varint value and no field header, unlike WriteSortType, which writes a header
/// first. The incoming obj is overwritten when the number is known.
/// </summary>
private static global::AppProtos.SortType ReadSortType(global::AppProtos.SortType obj, ProtoReader source)
{
    int tmp = source.ReadInt32();
    switch(tmp)
    {
        // The default case comes first but is matched only when no other case fits; a wire value
        // of 3, for example, reaches ThrowEnumException.
        default:
            source.ThrowEnumException(typeof(global::AppProtos.SortType), tmp);
            break;
        case 0:
            obj = global::AppProtos.SortType.NumOfLikes;
            break;
        case 1:
            obj = global::AppProtos.SortType.DateAdded;
            break;
        case 2:
            obj = global::AppProtos.SortType.Trending;
            break;
    }
            // no trailer required
    return obj;
}
/// <summary>
/// SourceType wire values: ORIGINAL 1, FOLLOWUP 2. No member maps to 0.
/// </summary>
private static void WriteSourceType(global::AppProtos.SourceType obj, ProtoWriter dest)
{
        // ORIGINAL is written as 1 and FOLLOWUP as 2 under field header 1; an enum value holding 0
        // or any other unnamed number goes to ThrowEnumException.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(obj) 
    {
        case global::AppProtos.SourceType.ORIGINAL:
            ProtoWriter.WriteInt32(1, dest);
            break;
        case global::AppProtos.SourceType.FOLLOWUP:
            ProtoWriter.WriteInt32(2, dest);
            break;
        default:
            ProtoWriter.ThrowEnumException(dest, obj);
            break;
    }
            // no trailer required
}
/// <summary>
/// As with ReadSortType, only the bare varint is consumed here; a known value replaces obj and is
/// returned.
/// </summary>
private static global::AppProtos.SourceType ReadSourceType(global::AppProtos.SourceType obj, ProtoReader source)
{
    int tmp = source.ReadInt32();
    switch(tmp)
    {
        // A 0 on the wire arrives here like any other unlisted number, because only 1 and 2 have
        // cases.
        default:
            source.ThrowEnumException(typeof(global::AppProtos.SourceType), tmp);
            break;
        case 1:
            obj = global::AppProtos.SourceType.ORIGINAL;
            break;
        case 2:
            obj = global::AppProtos.SourceType.FOLLOWUP;
            break;
    }
            // no trailer required
    return obj;
}
/// <summary>
/// Writes payloadSecurity as nested field 1, then level and timezoneOffset as varint fields 2 and
/// 3, then kept unknown fields, after the same exact-type check used by the other writers.
/// </summary>
private static void WriteStrangerMatchRequest(global::AppProtos.StrangerMatchRequest obj, ProtoWriter dest)
{
    if(obj.GetType() != typeof(global::AppProtos.StrangerMatchRequest)) ThrowUnexpectedSubtype(typeof(global::AppProtos.StrangerMatchRequest), obj.GetType());
        global::AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
        if(tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tmp, dest);
            
            WritePayloadSecurity(tmp, dest);
            
            ProtoWriter.EndSubItem(token, dest);
        }
        int val = obj.level;
        // Only zero is skipped, so negative values are written. WriteInt32 encodes a negative
        // number as a ten-byte varint; a timezoneOffset of -300, for example, costs ten bytes plus
        // its header.
        if(val != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        // The same local is reused for the second int field; each value is read from obj just
        // before its own test, so nothing leaks between the two fields.
        val = obj.timezoneOffset;
        if(val != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
/// <summary>
/// Same merge loop as the other readers, with braces and a shared val local; a field that is absent
/// from the input leaves the corresponding property of a passed-in obj untouched.
/// </summary>
private static global::AppProtos.StrangerMatchRequest ReadStrangerMatchRequest(global::AppProtos.StrangerMatchRequest obj, ProtoReader source)
{
    int tmp1;
    while((tmp1 = source.ReadFieldHeader()) > 0)
    {
        int val;
        switch(tmp1)
        {
            case 1: // payloadSecurity
                if(obj == null) {global::AppProtos.StrangerMatchRequest newObj = new global::AppProtos.StrangerMatchRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
                {
                        global::AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::AppProtos.PayloadSecurity newObj = ReadPayloadSecurity(tmp, source);
                        ProtoReader.EndSubItem(token, source);
                        if(newObj != null) obj.payloadSecurity = newObj;
                }
                break;
            case 2: // level
                if(obj == null) {global::AppProtos.StrangerMatchRequest newObj = new global::AppProtos.StrangerMatchRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
                {
                        val = source.ReadInt32();
                        // The value is stored directly, so if field 2 appears twice the later
                        // occurrence wins, and an explicit 0 on the wire does set level to 0.
                        obj.level = val;
                }
                break;
            case 3: // timezoneOffset
                if(obj == null) {global::AppProtos.StrangerMatchRequest newObj = new global::AppProtos.StrangerMatchRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
                {
                        val = source.ReadInt32();
                        obj.timezoneOffset = val;
                }
                break;
            default: // IExtensible
                if(obj == null) {global::AppProtos.StrangerMatchRequest newObj = new global::AppProtos.StrangerMatchRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
                source.AppendExtensionData(obj);
                break;
        }
    }
            
            // Guarantees a non-null result when the input held no fields and no object was
            // supplied.
            if(obj == null) {global::AppProtos.StrangerMatchRequest newObj = new global::AppProtos.StrangerMatchRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
    return obj;
}
/// <summary>
/// Writes a StrangerMatchResponse: payloadSecurity as field 1, error as field 2, each
/// zenmetorIdClothing as field 3, then kept unknown fields.
/// </summary>
private static void WriteStrangerMatchResponse(global::AppProtos.StrangerMatchResponse obj, ProtoWriter dest)
{
    if(obj.GetType() != typeof(global::AppProtos.StrangerMatchResponse)) ThrowUnexpectedSubtype(typeof(global::AppProtos.StrangerMatchResponse), obj.GetType());
        global::AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
        // A single token variable serves every nested write in this method; that works because
        // each Start/End pair finishes before the next one starts.
        SubItemToken token;
        if(tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(tmp, dest);
            
            WritePayloadSecurity(tmp, dest);
            
            ProtoWriter.EndSubItem(token, dest);
        }
        global::AppProtos.Error tmp1 = obj.error;
        if(tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            token = ProtoWriter.StartSubItem(tmp1, dest);
            
            WriteError(tmp1, dest);
            
            ProtoWriter.EndSubItem(token, dest);
        }
        // Each element becomes its own field-3 occurrence with its own length prefix, in list
        // order; an empty or null list writes nothing.
        List<global::AppProtos.ZenmetorIdClothing> list = obj.zenmetorIdClothings;
        if(list != null)
        {
            foreach(global::AppProtos.ZenmetorIdClothing subItem in list)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteZenmetorIdClothing(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
/// <summary>
/// Merges into obj like the other readers: payloadSecurity and error go through their readers with
/// the current value, and zenmetorIdClothing entries are added to a collection.
/// </summary>
private static global::AppProtos.StrangerMatchResponse ReadStrangerMatchResponse(global::AppProtos.StrangerMatchResponse obj, ProtoReader source)
{
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
        case 1: // payloadSecurity
            if(obj == null) {global::AppProtos.StrangerMatchResponse newObj = new global::AppProtos.StrangerMatchResponse(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            {
                    global::AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::AppProtos.PayloadSecurity newObj = ReadPayloadSecurity(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    if(newObj != null) obj.payloadSecurity = newObj;
            }
            break;
        case 2: // error
            if(obj == null) {global::AppProtos.StrangerMatchResponse newObj = new global::AppProtos.StrangerMatchResponse(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            {
                    global::AppProtos.Error tmp = obj.error;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::AppProtos.Error newObj = ReadError(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    if(newObj != null) obj.error = newObj;
            }
            break;
        case 3: // zenmetorIdClothings
            if(obj == null) {global::AppProtos.StrangerMatchResponse newObj = new global::AppProtos.StrangerMatchResponse(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            {
                    // Items are added to the object's current list, so reading into an existing
                    // response appends to the entries it already had rather than replacing them.
                    ICollection<global::AppProtos.ZenmetorIdClothing> tmp = obj.zenmetorIdClothings;
                    if(tmp == null) tmp = new List<global::AppProtos.ZenmetorIdClothing>();
                    // After the first item, TryReadFieldHeader consumes the next header only if it
                    // carries the same field number. For input fields 3, 3, 2, both items are read
                    // in this inner loop, and the outer loop then handles field 2.
                    int field = source.FieldNumber;
                    do {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Each element is read with null, so every occurrence becomes a fresh object
                    // instead of merging into an earlier element.
                    global::AppProtos.ZenmetorIdClothing newObj = ReadZenmetorIdClothing(null, source);
                    ProtoReader.EndSubItem(token, source);
                    tmp.Add(newObj);
                    } while (source.TryReadFieldHeader(field));
            }
            break;
        default: // IExtensible
            if(obj == null) {global::AppProtos.StrangerMatchResponse newObj = new global::AppProtos.StrangerMatchResponse(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            source.AppendExtensionData(obj);
            break;
    }
            
            if(obj == null) {global::AppProtos.StrangerMatchResponse newObj = new global::AppProtos.StrangerMatchResponse(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
    return obj;
}
/// <summary>
/// Writes payloadSecurity and user as nested fields 1 and 2 and dirtyIndicator as varint field 3,
/// skipped when it is 0, after the exact-type check.
/// </summary>
private static void WriteSyncRequest(global::AppProtos.SyncRequest obj, ProtoWriter dest)
{
    if(obj.GetType() != typeof(global::AppProtos.SyncRequest)) ThrowUnexpectedSubtype(typeof(global::AppProtos.SyncRequest), obj.GetType());
        global::AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
        SubItemToken token;
        if(tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(tmp, dest);
            
            WritePayloadSecurity(tmp, dest);
            
            ProtoWriter.EndSubItem(token, dest);
        }
        global::AppProtos.User tmp1 = obj.user;
        if(tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            token = ProtoWriter.StartSubItem(tmp1, dest);
            
            WriteUser(tmp1, dest);
            
            ProtoWriter.EndSubItem(token, dest);
        }
        int val = obj.dirtyIndicator;
        if(val != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
/// <summary>
/// Merges fields into obj; the nested payloadSecurity and user are read into their current values,
/// while dirtyIndicator is overwritten by the last occurrence.
/// </summary>
private static global::AppProtos.SyncRequest ReadSyncRequest(global::AppProtos.SyncRequest obj, ProtoReader source)
{
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
        case 1: // payloadSecurity
            if(obj == null) {global::AppProtos.SyncRequest newObj = new global::AppProtos.SyncRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            {
                    global::AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::AppProtos.PayloadSecurity newObj = ReadPayloadSecurity(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    if(newObj != null) obj.payloadSecurity = newObj;
            }
            break;
        case 2: // user
            if(obj == null) {global::AppProtos.SyncRequest newObj = new global::AppProtos.SyncRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            {
                    global::AppProtos.User tmp = obj.user;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::AppProtos.User newObj = ReadUser(tmp, source);
                    ProtoReader.EndSubItem(token, source);
                    if(newObj != null) obj.user = newObj;
            }
            break;
        case 3: // dirtyIndicator
            if(obj == null) {global::AppProtos.SyncRequest newObj = new global::AppProtos.SyncRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            {
                    // No range check is applied; whatever int the varint decodes to, including 0,
                    // is stored.
                    int tmp = source.ReadInt32();
                    obj.dirtyIndicator = tmp;
            }
            break;
        default: // IExtensible
            if(obj == null) {global::AppProtos.SyncRequest newObj = new global::AppProtos.SyncRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
            source.AppendExtensionData(obj);
            break;
    }
            
            if(obj == null) {global::AppProtos.SyncRequest newObj = new global::AppProtos.SyncRequest(); ProtoReader.NoteObject(newObj, source); obj = newObj;}
    return obj;
}
/// <summary>
/// Writes fields strictly in number order: payloadSecurity as 1, twelve notification lists as 2 to
/// 13, error as 14, four more lists as 15 to 18, dateLastUpdated as 19, and guild projects as 20.
/// It then appends extension data; every list element is its own length-delimited occurrence.
/// </summary>
private static void WriteSyncResponse(global::AppProtos.SyncResponse obj, ProtoWriter dest)
{
    if(obj.GetType() != typeof(global::AppProtos.SyncResponse)) ThrowUnexpectedSubtype(typeof(global::AppProtos.SyncResponse), obj.GetType());
        global::AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
        SubItemToken token;
        if(tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            token = ProtoWriter.StartSubItem(tmp, dest);
            
            WritePayloadSecurity(tmp, dest);
            
            ProtoWriter.EndSubItem(token, dest);
        }
        List<global::AppProtos.NotificationServerGeneral> list = obj.notificationServerGenerals;
        if(list != null)
        {
            // The field number written with each element is what the reader uses to tell which
            // list the element belongs to, so each list's tag must stay distinct and match its
            // reader case.
            foreach(global::AppProtos.NotificationServerGeneral subItem in list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationServerGeneral(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationServerGift> list1 = obj.notificationServerGifts;
        if(list1 != null)
        {
            foreach(global::AppProtos.NotificationServerGift subItem in list1)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationServerGift(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationServerEvent> list2 = obj.notificationServerEvents;
        if(list2 != null)
        {
            foreach(global::AppProtos.NotificationServerEvent subItem in list2)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationServerEvent(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationServerSpecific> list3 = obj.notificationServerSpecifics;
        if(list3 != null)
        {
            foreach(global::AppProtos.NotificationServerSpecific subItem in list3)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationServerSpecific(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationServerSpecificGift> list4 = obj.notificationServerSpecificGifts;
        if(list4 != null)
        {
            foreach(global::AppProtos.NotificationServerSpecificGift subItem in list4)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationServerSpecificGift(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationServerSpecificGems> list5 = obj.notificationServerSpecificGemses;
        if(list5 != null)
        {
            foreach(global::AppProtos.NotificationServerSpecificGems subItem in list5)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationServerSpecificGems(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationUserGiftGive> list6 = obj.notificationUserGiftGives;
        if(list6 != null)
        {
            foreach(global::AppProtos.NotificationUserGiftGive subItem in list6)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserGiftGive(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationUserFriendInvite> list7 = obj.notificationUserFriendInvites;
        if(list7 != null)
        {
            foreach(global::AppProtos.NotificationUserFriendInvite subItem in list7)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserFriendInvite(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationUserGuildApply> list8 = obj.notificationUserGuildApplies;
        if(list8 != null)
        {
            foreach(global::AppProtos.NotificationUserGuildApply subItem in list8)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserGuildApply(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationUserGuildInvite> list9 = obj.notificationUserGuildInvites;
        if(list9 != null)
        {
            foreach(global::AppProtos.NotificationUserGuildInvite subItem in list9)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserGuildInvite(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationUserPartyInvite> list10 = obj.notificationUserPartyInvites;
        if(list10 != null)
        {
            foreach(global::AppProtos.NotificationUserPartyInvite subItem in list10)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserPartyInvite(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationUserAlbumBroadcast> list11 = obj.notificationUserAlbumBroadcasts;
        if(list11 != null)
        {
            foreach(global::AppProtos.NotificationUserAlbumBroadcast subItem in list11)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserAlbumBroadcast(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // error sits between the notification lists as field 14; a null error is omitted entirely.
        global::AppProtos.Error tmp1 = obj.error;
        if(tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
            token = ProtoWriter.StartSubItem(tmp1, dest);
            
            WriteError(tmp1, dest);
            
            ProtoWriter.EndSubItem(token, dest);
        }
        List<global::AppProtos.FriendsOnlineStatus> list12 = obj.friendsOnlineStatus;
        if(list12 != null)
        {
            foreach(global::AppProtos.FriendsOnlineStatus subItem in list12)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteFriendsOnlineStatus(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationUserGuildJoined> list13 = obj.notificationUserGuildJoined;
        if(list13 != null)
        {
            foreach(global::AppProtos.NotificationUserGuildJoined subItem in list13)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserGuildJoined(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationUserGuildLeft> list14 = obj.notificationUserGuildLeft;
        if(list14 != null)
        {
            foreach(global::AppProtos.NotificationUserGuildLeft subItem in list14)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserGuildLeft(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<global::AppProtos.NotificationUserGuildUpdate> list15 = obj.notificationUserGuildUpdate;
        if(list15 != null)
        {
            foreach(global::AppProtos.NotificationUserGuildUpdate subItem in list15)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserGuildUpdate(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // dateLastUpdated is the only 64-bit field here and uses WriteInt64 under a varint header;
        // a value of 0 is skipped, so a reader keeps its existing value.
        long val = obj.dateLastUpdated;
        if(val != 0)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
            ProtoWriter.WriteInt64(val, dest);
        }
        List<global::AppProtos.NotificationUserGuildProject> list16 = obj.notificationUserGuildProjects;
        if(list16 != null)
        {
            foreach(global::AppProtos.NotificationUserGuildProject subItem in list16)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
                token = ProtoWriter.StartSubItem(subItem, dest);
                WriteNotificationUserGuildProject(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Kept unknown fields are written after field 20, so they always follow every known field
        // in the output.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
