/*
 * Converts nine AppProtos request and response message types to and from the protobuf wire format,
 * with one Write and one Read method per type inside the MySerializer type model. Each writer
 * rejects derived types, emits field 1 as a length-prefixed PayloadSecurity sub-message through
 * WritePayloadSecurity, then writes the type's own fields while skipping null, empty or default
 * values, and finally re-emits the unknown fields kept on the object. Each reader loops over field
 * headers until the current message ends. It creates its target only when first needed and
 * registers it with NoteObject, merges repeated sub-messages into the instance already present,
 * and stores unrecognized fields as extension data. Nested PayloadSecurity, Error and RecentAlbums
 * values go to their own Write and Read methods, which must run between a matching StartSubItem
 * and EndSubItem pair.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591
#pragma warning disable CS0612
#pragma warning disable CS3021
#pragma warning disable IDE0079
#pragma warning disable IDE1006
    public sealed partial class MySerializer : TypeModel
    {
        /// <summary>
        /// Serializes a RecentAlbumsResponse as an optional field 1 security header followed by one
        /// field-2 entry per album. A null list and an empty list both produce no field 2 at all,
        /// so a reader cannot tell them apart.
        /// </summary>
        private static void WriteRecentAlbumsResponse(global::AppProtos.RecentAlbumsResponse obj, ProtoWriter writer)
        {
            // Only the exact type is accepted. A derived instance goes to ThrowUnexpectedSubtype
            // instead of being written with just this type's fields.
            if(((object)obj).GetType()!=typeof(global::AppProtos.RecentAlbumsResponse))ThrowUnexpectedSubtype(typeof(global::AppProtos.RecentAlbumsResponse), ((object)obj).GetType());
            // The security header is optional: when it is null, neither the field header nor a
            // length prefix is written.
            global::AppProtos.PayloadSecurity security=obj.payloadSecurity;
            if(security!=null)
            {
                // WireType.String marks a length-delimited value, which is how a nested message is
                // carried. The header must come before StartSubItem so the length prefix lands
                // directly after it.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The token records where the nested message begins. EndSubItem uses it to settle
                // the length prefix, so every StartSubItem here needs its EndSubItem, even when
                // the nested writer emits nothing.
                SubItemToken securityToken=ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoWriter.EndSubItem(securityToken, writer);
            }
            
            global::System.Collections.Generic.List<global::AppProtos.RecentAlbums> albums=obj.recentAlbums;
            if(albums!=null)
            {
                global::System.Collections.Generic.List<global::AppProtos.RecentAlbums> items=albums;
                // Each album becomes its own field-2 entry with its own header and length, in list
                // order; three albums give three separate 2-headers on the wire rather than one
                // packed block.
                foreach(global::AppProtos.RecentAlbums album in items)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // Each album gets a fresh token, so its length is computed from its own
                    // content only.
                    SubItemToken albumToken=ProtoWriter.StartSubItem(album, writer);
                    WriteRecentAlbums(album, writer);
                    ProtoWriter.EndSubItem(albumToken, writer);
                }
            }

            // Unknown fields captured when this object was read are appended after the known
            // fields. A message passed through this code therefore keeps fields this schema does
            // not list.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Fills obj in place when one is given, otherwise builds a new RecentAlbumsResponse. The
        /// loop stops when ReadFieldHeader returns 0, which happens at the end of the stream or of
        /// the enclosing sub-item limit.
        /// </summary>
        private static global::AppProtos.RecentAlbumsResponse ReadRecentAlbumsResponse(global::AppProtos.RecentAlbumsResponse obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber=reader.ReadFieldHeader())>0)
            {
                if(fieldNumber==1)
                {
                    // The instance is created lazily on the first field, so a caller-supplied obj
                    // is never replaced. NoteObject registers a new instance with the reader
                    // before any nested read runs.
                    if(obj==null)
                    {
                        global::AppProtos.RecentAlbumsResponse created=new global::AppProtos.RecentAlbumsResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // The current security value is handed to ReadPayloadSecurity so that a second
                    // field-1 entry merges into the first instead of discarding it, following
                    // protobuf merge rules for sub-messages.
                    global::AppProtos.PayloadSecurity existing=obj.payloadSecurity;
                    // StartSubItem reads the length prefix and limits the reader to it, so the
                    // nested reader stops at the end of the security message. EndSubItem then
                    // checks the position and restores the outer limit.
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity read=ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.PayloadSecurity security=read;
                    // A null result leaves whatever value the object already held.
                    if(security!=null)
                    {
                        obj.payloadSecurity=security;
                    }
                }
                else if(fieldNumber==2)
                {
                    if(obj==null)
                    {
                        global::AppProtos.RecentAlbumsResponse created=new global::AppProtos.RecentAlbumsResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // Albums are added to the list the object already holds; a fresh list is made
                    // here when it has none.
                    global::System.Collections.Generic.List<global::AppProtos.RecentAlbums> list=obj.recentAlbums;
                    if(list==null)
                    {
                        list=new global::System.Collections.Generic.List<global::AppProtos.RecentAlbums>();
                    }

                    // listField holds the current field number (2), so the loop below continues
                    // only while the very next header repeats it.
                    int listField = reader.FieldNumber;
                    // Reads a run of adjacent field-2 entries in one pass. For headers 2,2,1,2
                    // this loop takes two albums, the outer loop then handles field 1, and this
                    // branch runs again for the last album, fetching the list from obj anew.
                    do
                    {
                        SubItemToken token=ProtoReader.StartSubItem(reader);
                        // Each album starts from null, so every entry becomes a new instance and
                        // is never merged into an earlier one.
                        global::AppProtos.RecentAlbums album=ReadRecentAlbums(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(album);
                    } while(reader.TryReadFieldHeader(listField));
                }
                else
                {
                    if(obj==null)
                    {
                        global::AppProtos.RecentAlbumsResponse created=new global::AppProtos.RecentAlbumsResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    // Any other field number is kept as raw extension data on obj instead of being
                    // dropped, and AppendExtensionData writes it back out on the next
                    // serialization.
                    reader.AppendExtensionData(obj);
                }
            }
            // An empty message yields no headers and so never reaches the lazy creation above.
            // Building the instance here means the method never returns null.
            if(obj==null)
            {
                global::AppProtos.RecentAlbumsResponse created=new global::AppProtos.RecentAlbumsResponse();
                ProtoReader.NoteObject(created, reader);
                obj=created;
            }

            return obj;
        }

        /// <summary>
        /// Serializes a RegPushRequest as an optional security header, field 2 deviceType as a
        /// varint, and field 3 deviceToken as a length-prefixed string.
        /// </summary>
        private static void WriteRegPushRequest(global::AppProtos.RegPushRequest obj, ProtoWriter writer)
        {
            if(((object)obj).GetType()!=typeof(global::AppProtos.RegPushRequest))ThrowUnexpectedSubtype(typeof(global::AppProtos.RegPushRequest), ((object)obj).GetType());
            global::AppProtos.PayloadSecurity security=obj.payloadSecurity;
            if(security!=null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken securityToken=ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoWriter.EndSubItem(securityToken, writer);
            }
            
            global::AppProtos.DeviceType deviceType=obj.deviceType;
            // IPHONE is treated as the default and omitted, so the only value this branch reaches
            // the wire with is IPAD (2). A reader receiving no field 2 keeps its own current
            // value.
            if(deviceType!=global::AppProtos.DeviceType.IPHONE)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                global::AppProtos.DeviceType value=deviceType;
                // Enum members are mapped to wire numbers explicitly (IPHONE to 1, IPAD to 2)
                // rather than cast, so the encoding does not depend on the enum's underlying
                // integers. Any other member goes to ThrowEnumException.
                if(value==global::AppProtos.DeviceType.IPHONE)
                {
                    ProtoWriter.WriteInt32(1, writer);
                }
                else if(value==global::AppProtos.DeviceType.IPAD)
                {
                    ProtoWriter.WriteInt32(2, writer);
                }
                else
                {
                    ProtoWriter.ThrowEnumException(writer, value);
                }
            }

            string deviceToken=obj.deviceToken;
            // Null and empty tokens are both omitted, so a reader sees no field 3 in either case
            // and cannot tell which one the sender held.
            if(deviceToken!=null)
            {
                if(deviceToken!="")
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(deviceToken, writer);
                }

            }
            
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a RegPushRequest into obj or a new instance. Field 2 is decoded through the same
        /// explicit number-to-member table the writer uses.
        /// </summary>
        private static global::AppProtos.RegPushRequest ReadRegPushRequest(global::AppProtos.RegPushRequest obj, ProtoReader reader)
        {
            // Holds the decoded enum between the mapping and the assignment, starting from the
            // enum's default value.
            global::AppProtos.DeviceType deviceType = default;
            int fieldNumber;
            while((fieldNumber=reader.ReadFieldHeader())>0)
            {
                if(fieldNumber==1)
                {
                    if(obj==null)
                    {
                        global::AppProtos.RegPushRequest created=new global::AppProtos.RegPushRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    global::AppProtos.PayloadSecurity existing=obj.payloadSecurity;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity read=ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.PayloadSecurity security=read;
                    if(security!=null)
                    {
                        obj.payloadSecurity=security;
                    }
                }
                else if(fieldNumber==2)
                {
                    if(obj==null)
                    {
                        global::AppProtos.RegPushRequest created=new global::AppProtos.RegPushRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // The varint is decoded as a plain int and matched by hand: 1 gives IPHONE, 2
                    // gives IPAD, and any other number such as 0 or 3 is passed to
                    // ThrowEnumException.
                    int value=reader.ReadInt32();
                    if(value==1)
                    {
                        deviceType=global::AppProtos.DeviceType.IPHONE;
                    }
                    else if(value==2)
                    {
                        deviceType=global::AppProtos.DeviceType.IPAD;
                    }
                    else
                    {
                        reader.ThrowEnumException(typeof(global::AppProtos.DeviceType), value);
                    }

                    // deviceType is only assigned when field 2 appears. A message without it
                    // leaves obj.deviceType as the object already had it.
                    obj.deviceType=deviceType;
                }
                else if(fieldNumber==3)
                {
                    if(obj==null)
                    {
                        global::AppProtos.RegPushRequest created=new global::AppProtos.RegPushRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // A repeated field 3 overwrites the earlier value, because strings are
                    // replaced rather than merged, so the last occurrence wins.
                    string deviceToken=reader.ReadString();
                    if(deviceToken!=null)
                    {
                        obj.deviceToken=deviceToken;
                    }
                }
                else
                {
                    if(obj==null)
                    {
                        global::AppProtos.RegPushRequest created=new global::AppProtos.RegPushRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    // Unrecognized fields are preserved on the request for a later write.
                    reader.AppendExtensionData(obj);
                }
            }
            // Guarantees a non-null RegPushRequest even for zero-length input.
            if(obj==null)
            {
                global::AppProtos.RegPushRequest created=new global::AppProtos.RegPushRequest();
                ProtoReader.NoteObject(created, reader);
                obj=created;
            }

            return obj;
        }

        /// <summary>
        /// Serializes a RegPushResponse as two optional sub-messages: the security header in field
        /// 1 and an Error in field 2. Either one is skipped entirely when null.
        /// </summary>
        private static void WriteRegPushResponse(global::AppProtos.RegPushResponse obj, ProtoWriter writer)
        {
            if(((object)obj).GetType()!=typeof(global::AppProtos.RegPushResponse))ThrowUnexpectedSubtype(typeof(global::AppProtos.RegPushResponse), ((object)obj).GetType());
            global::AppProtos.PayloadSecurity security=obj.payloadSecurity;
            if(security!=null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken securityToken=ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoWriter.EndSubItem(securityToken, writer);
            }
            
            // The Error travels length-prefixed like the security header, with WriteError running
            // between its own Start/End pair so its length is measured separately.
            global::AppProtos.Error error=obj.error;
            if(error!=null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken errorToken=ProtoWriter.StartSubItem(error, writer);
                WriteError(error, writer);
                ProtoWriter.EndSubItem(errorToken, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a RegPushResponse, merging repeated security or error entries into the instances
        /// already on obj.
        /// </summary>
        private static global::AppProtos.RegPushResponse ReadRegPushResponse(global::AppProtos.RegPushResponse obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber=reader.ReadFieldHeader())>0)
            {
                if(fieldNumber==1)
                {
                    if(obj==null)
                    {
                        global::AppProtos.RegPushResponse created=new global::AppProtos.RegPushResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    global::AppProtos.PayloadSecurity existing=obj.payloadSecurity;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity read=ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.PayloadSecurity security=read;
                    if(security!=null)
                    {
                        obj.payloadSecurity=security;
                    }
                }
                else if(fieldNumber==2)
                {
                    if(obj==null)
                    {
                        global::AppProtos.RegPushResponse created=new global::AppProtos.RegPushResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // Passing the existing Error lets a second field-2 entry update the same Error
                    // object instead of replacing it.
                    global::AppProtos.Error existing=obj.error;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.Error read=ReadError(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.Error error=read;
                    // A null Error from ReadError keeps the previous one rather than clearing it.
                    if(error!=null)
                    {
                        obj.error=error;
                    }
                }
                else
                {
                    if(obj==null)
                    {
                        global::AppProtos.RegPushResponse created=new global::AppProtos.RegPushResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    // Field numbers other than 1 and 2 go to extension data on the response.
                    reader.AppendExtensionData(obj);
                }
            }
            // With no fields at all, a default RegPushResponse is returned, with payloadSecurity
            // and error left as the constructor sets them.
            if(obj==null)
            {
                global::AppProtos.RegPushResponse created=new global::AppProtos.RegPushResponse();
                ProtoReader.NoteObject(created, reader);
                obj=created;
            }

            return obj;
        }

        /// <summary>
        /// Writes a ReportRequest: field 1 security header, field 2 zenmetorId as text.
        /// </summary>
        private static void WriteReportRequest(global::AppProtos.ReportRequest obj, ProtoWriter writer)
        {
            // Any subclass of ReportRequest is rejected before anything is written.
            if(((object)obj).GetType()!=typeof(global::AppProtos.ReportRequest))ThrowUnexpectedSubtype(typeof(global::AppProtos.ReportRequest), ((object)obj).GetType());
            global::AppProtos.PayloadSecurity security=obj.payloadSecurity;
            if(security!=null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken securityToken=ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoWriter.EndSubItem(securityToken, writer);
            }
            
            // zenmetorId follows the same rule as other strings here: it is written only when
            // non-null and non-empty, so "" and null encode identically as an absent field 2.
            string zenmetorId=obj.zenmetorId;
            if(zenmetorId!=null)
            {
                if(zenmetorId!="")
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(zenmetorId, writer);
                }

            }
            
            // Preserved unknown fields are written last, after field 2.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a ReportRequest into obj or a new instance; zenmetorId keeps the last value seen.
        /// </summary>
        private static global::AppProtos.ReportRequest ReadReportRequest(global::AppProtos.ReportRequest obj, ProtoReader reader)
        {
            int fieldNumber;
            // Headers are consumed one at a time, and each branch reads exactly one value for its
            // field before looping back.
            while((fieldNumber=reader.ReadFieldHeader())>0)
            {
                if(fieldNumber==1)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ReportRequest created=new global::AppProtos.ReportRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // Security entries merge into the current instance, so split field-1 entries
                    // combine into one PayloadSecurity.
                    global::AppProtos.PayloadSecurity existing=obj.payloadSecurity;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity read=ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.PayloadSecurity security=read;
                    if(security!=null)
                    {
                        obj.payloadSecurity=security;
                    }
                }
                else if(fieldNumber==2)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ReportRequest created=new global::AppProtos.ReportRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    string zenmetorId=reader.ReadString();
                    // ReadString produces the text of one length-prefixed field. Only a non-null
                    // result replaces the stored id.
                    if(zenmetorId!=null)
                    {
                        obj.zenmetorId=zenmetorId;
                    }
                }
                else
                {
                    if(obj==null)
                    {
                        global::AppProtos.ReportRequest created=new global::AppProtos.ReportRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    // Fields outside 1 and 2 are not interpreted; they are stored raw on the
                    // request.
                    reader.AppendExtensionData(obj);
                }
            }
            // The empty-input case still returns a fresh, registered ReportRequest.
            if(obj==null)
            {
                global::AppProtos.ReportRequest created=new global::AppProtos.ReportRequest();
                ProtoReader.NoteObject(created, reader);
                obj=created;
            }

            return obj;
        }

        /// <summary>
        /// Serializes a ReportResponse with the same two optional sub-message fields as the other
        /// responses here: security in field 1, Error in field 2.
        /// </summary>
        private static void WriteReportResponse(global::AppProtos.ReportResponse obj, ProtoWriter writer)
        {
            if(((object)obj).GetType()!=typeof(global::AppProtos.ReportResponse))ThrowUnexpectedSubtype(typeof(global::AppProtos.ReportResponse), ((object)obj).GetType());
            global::AppProtos.PayloadSecurity security=obj.payloadSecurity;
            if(security!=null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken securityToken=ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoWriter.EndSubItem(securityToken, writer);
            }
            
            // Field 2 is written only when an Error object is set, so a response with error ==
            // null produces only field 1 and any preserved extension data.
            global::AppProtos.Error error=obj.error;
            if(error!=null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken errorToken=ProtoWriter.StartSubItem(error, writer);
                WriteError(error, writer);
                ProtoWriter.EndSubItem(errorToken, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a ReportResponse; any field may appear in any order or more than once, and each
        /// occurrence is applied as it arrives.
        /// </summary>
        private static global::AppProtos.ReportResponse ReadReportResponse(global::AppProtos.ReportResponse obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber=reader.ReadFieldHeader())>0)
            {
                if(fieldNumber==1)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ReportResponse created=new global::AppProtos.ReportResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    global::AppProtos.PayloadSecurity existing=obj.payloadSecurity;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity read=ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.PayloadSecurity security=read;
                    if(security!=null)
                    {
                        obj.payloadSecurity=security;
                    }
                }
                else if(fieldNumber==2)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ReportResponse created=new global::AppProtos.ReportResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // The Error already on the object, if any, is used as the merge target for
                    // this entry.
                    global::AppProtos.Error existing=obj.error;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.Error read=ReadError(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.Error error=read;
                    if(error!=null)
                    {
                        obj.error=error;
                    }
                }
                else
                {
                    if(obj==null)
                    {
                        global::AppProtos.ReportResponse created=new global::AppProtos.ReportResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    // Unrecognized numbers go to extension data so a round trip keeps them.
                    reader.AppendExtensionData(obj);
                }
            }
            // Returns a default ReportResponse when the input held no fields.
            if(obj==null)
            {
                global::AppProtos.ReportResponse created=new global::AppProtos.ReportResponse();
                ProtoReader.NoteObject(created, reader);
                obj=created;
            }

            return obj;
        }

        /// <summary>
        /// Serializes a ResetDBsRequest, whose only known field is the optional security header, so
        /// a request without one writes nothing but its extension data.
        /// </summary>
        private static void WriteResetDBsRequest(global::AppProtos.ResetDBsRequest obj, ProtoWriter writer)
        {
            if(((object)obj).GetType()!=typeof(global::AppProtos.ResetDBsRequest))ThrowUnexpectedSubtype(typeof(global::AppProtos.ResetDBsRequest), ((object)obj).GetType());
            global::AppProtos.PayloadSecurity security=obj.payloadSecurity;
            if(security!=null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken securityToken=ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoWriter.EndSubItem(securityToken, writer);
            }

            // Any preserved unknown fields form the rest of the message body.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a ResetDBsRequest. Only field 1 is understood, and every other number is kept as
        /// extension data.
        /// </summary>
        private static global::AppProtos.ResetDBsRequest ReadResetDBsRequest(global::AppProtos.ResetDBsRequest obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber=reader.ReadFieldHeader())>0)
            {
                if(fieldNumber==1)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetDBsRequest created=new global::AppProtos.ResetDBsRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // Merges into the current security header so repeated field-1 entries combine.
                    global::AppProtos.PayloadSecurity existing=obj.payloadSecurity;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity read=ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.PayloadSecurity security=read;
                    if(security!=null)
                    {
                        obj.payloadSecurity=security;
                    }
                }
                else
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetDBsRequest created=new global::AppProtos.ResetDBsRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    // Every field other than 1 takes this path.
                    reader.AppendExtensionData(obj);
                }
            }
            // Zero-length input gives a new, empty ResetDBsRequest rather than null.
            if(obj==null)
            {
                global::AppProtos.ResetDBsRequest created=new global::AppProtos.ResetDBsRequest();
                ProtoReader.NoteObject(created, reader);
                obj=created;
            }

            return obj;
        }

        /// <summary>
        /// Serializes a ResetDBsResponse with an optional security header and an optional Error,
        /// each as a length-prefixed nested message.
        /// </summary>
        private static void WriteResetDBsResponse(global::AppProtos.ResetDBsResponse obj, ProtoWriter writer)
        {
            if(((object)obj).GetType()!=typeof(global::AppProtos.ResetDBsResponse))ThrowUnexpectedSubtype(typeof(global::AppProtos.ResetDBsResponse), ((object)obj).GetType());
            global::AppProtos.PayloadSecurity security=obj.payloadSecurity;
            if(security!=null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken securityToken=ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoWriter.EndSubItem(securityToken, writer);
            }
            
            // The Error sub-message is omitted entirely when null; no empty length-prefixed entry
            // is written for it.
            global::AppProtos.Error error=obj.error;
            if(error!=null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken errorToken=ProtoWriter.StartSubItem(error, writer);
                WriteError(error, writer);
                ProtoWriter.EndSubItem(errorToken, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a ResetDBsResponse into obj or a new instance, applying fields in the order they
        /// arrive.
        /// </summary>
        private static global::AppProtos.ResetDBsResponse ReadResetDBsResponse(global::AppProtos.ResetDBsResponse obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber=reader.ReadFieldHeader())>0)
            {
                if(fieldNumber==1)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetDBsResponse created=new global::AppProtos.ResetDBsResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    global::AppProtos.PayloadSecurity existing=obj.payloadSecurity;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity read=ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.PayloadSecurity security=read;
                    if(security!=null)
                    {
                        obj.payloadSecurity=security;
                    }
                }
                else if(fieldNumber==2)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetDBsResponse created=new global::AppProtos.ResetDBsResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // Hands the current Error to ReadError so partial error entries merge
                    // together.
                    global::AppProtos.Error existing=obj.error;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.Error read=ReadError(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.Error error=read;
                    if(error!=null)
                    {
                        obj.error=error;
                    }
                }
                else
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetDBsResponse created=new global::AppProtos.ResetDBsResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    // Unknown fields are stored on the response.
                    reader.AppendExtensionData(obj);
                }
            }
            // Ensures the caller always receives an instance.
            if(obj==null)
            {
                global::AppProtos.ResetDBsResponse created=new global::AppProtos.ResetDBsResponse();
                ProtoReader.NoteObject(created, reader);
                obj=created;
            }

            return obj;
        }

        /// <summary>
        /// Serializes a ResetPlayerRequest: an optional security header and field 2 flag as a
        /// varint.
        /// </summary>
        private static void WriteResetPlayerRequest(global::AppProtos.ResetPlayerRequest obj, ProtoWriter writer)
        {
            if(((object)obj).GetType()!=typeof(global::AppProtos.ResetPlayerRequest))ThrowUnexpectedSubtype(typeof(global::AppProtos.ResetPlayerRequest), ((object)obj).GetType());
            global::AppProtos.PayloadSecurity security=obj.payloadSecurity;
            if(security!=null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken securityToken=ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoWriter.EndSubItem(securityToken, writer);
            }
            
            int flag=obj.flag;
            // Zero is the default and is omitted, so a flag of 0 leaves no field 2 on the wire. A
            // nonzero flag is written, and a negative one such as -1 becomes a ten-byte varint
            // because int32 values are sign-extended to 64 bits in this encoding.
            if(flag!=default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(flag, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a ResetPlayerRequest into obj or a new instance. The flag is stored raw with no
        /// range check.
        /// </summary>
        private static global::AppProtos.ResetPlayerRequest ReadResetPlayerRequest(global::AppProtos.ResetPlayerRequest obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber=reader.ReadFieldHeader())>0)
            {
                if(fieldNumber==1)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetPlayerRequest created=new global::AppProtos.ResetPlayerRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    global::AppProtos.PayloadSecurity existing=obj.payloadSecurity;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity read=ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.PayloadSecurity security=read;
                    if(security!=null)
                    {
                        obj.payloadSecurity=security;
                    }
                }
                else if(fieldNumber==2)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetPlayerRequest created=new global::AppProtos.ResetPlayerRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // Any value is stored, including an explicit 0 sent by another encoder, and a
                    // repeated field 2 leaves the last value read.
                    int flag=reader.ReadInt32();
                    obj.flag=flag;
                }
                else
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetPlayerRequest created=new global::AppProtos.ResetPlayerRequest();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    // Fields beyond 1 and 2 are kept as extension data.
                    reader.AppendExtensionData(obj);
                }
            }
            // An empty message still yields a ResetPlayerRequest whose flag is whatever its
            // constructor leaves.
            if(obj==null)
            {
                global::AppProtos.ResetPlayerRequest created=new global::AppProtos.ResetPlayerRequest();
                ProtoReader.NoteObject(created, reader);
                obj=created;
            }

            return obj;
        }

        /// <summary>
        /// Serializes a ResetPlayerResponse: optional security and Error sub-messages in fields 1
        /// and 2, then field 3 result as text.
        /// </summary>
        private static void WriteResetPlayerResponse(global::AppProtos.ResetPlayerResponse obj, ProtoWriter writer)
        {
            if(((object)obj).GetType()!=typeof(global::AppProtos.ResetPlayerResponse))ThrowUnexpectedSubtype(typeof(global::AppProtos.ResetPlayerResponse), ((object)obj).GetType());
            global::AppProtos.PayloadSecurity security=obj.payloadSecurity;
            if(security!=null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken securityToken=ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoWriter.EndSubItem(securityToken, writer);
            }
            
            // The Error is written only when present, between its own Start/End pair.
            global::AppProtos.Error error=obj.error;
            if(error!=null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken errorToken=ProtoWriter.StartSubItem(error, writer);
                WriteError(error, writer);
                ProtoWriter.EndSubItem(errorToken, writer);
            }
            
            // result follows the usual string rule: null and "" are both left out, so only
            // non-empty text produces field 3.
            string result=obj.result;
            if(result!=null)
            {
                if(result!="")
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(result, writer);
                }

            }
            
            // Preserved unknown fields follow field 3.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a ResetPlayerResponse. Sub-messages in fields 1 and 2 merge into existing
        /// instances, while field 3 replaces the stored text.
        /// </summary>
        private static global::AppProtos.ResetPlayerResponse ReadResetPlayerResponse(global::AppProtos.ResetPlayerResponse obj, ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber=reader.ReadFieldHeader())>0)
            {
                if(fieldNumber==1)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetPlayerResponse created=new global::AppProtos.ResetPlayerResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    global::AppProtos.PayloadSecurity existing=obj.payloadSecurity;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity read=ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.PayloadSecurity security=read;
                    if(security!=null)
                    {
                        obj.payloadSecurity=security;
                    }
                }
                else if(fieldNumber==2)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetPlayerResponse created=new global::AppProtos.ResetPlayerResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // Repeated Error entries accumulate into the one Error already on the object.
                    global::AppProtos.Error existing=obj.error;
                    SubItemToken token=ProtoReader.StartSubItem(reader);
                    global::AppProtos.Error read=ReadError(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    global::AppProtos.Error error=read;
                    if(error!=null)
                    {
                        obj.error=error;
                    }
                }
                else if(fieldNumber==3)
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetPlayerResponse created=new global::AppProtos.ResetPlayerResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    
                    // Reads the length-prefixed text of field 3; a later field 3 replaces an
                    // earlier one.
                    string result=reader.ReadString();
                    if(result!=null)
                    {
                        obj.result=result;
                    }
                }
                else
                {
                    if(obj==null)
                    {
                        global::AppProtos.ResetPlayerResponse created=new global::AppProtos.ResetPlayerResponse();
                        ProtoReader.NoteObject(created, reader);
                        obj=created;
                    }
                    // Unrecognized fields are kept on the response for the next write.
                    reader.AppendExtensionData(obj);
                }
            }
            // Returns a default ResetPlayerResponse when the input held no fields, so callers
            // never get null.
            if(obj==null)
            {
                global::AppProtos.ResetPlayerResponse created=new global::AppProtos.ResetPlayerResponse();
                ProtoReader.NoteObject(created, reader);
                obj=created;
            }

            return obj;
        }
    }
