/*
 * Converts several app message types to and from the protobuf wire format, using protobuf-net's
 * ProtoReader and ProtoWriter inside a partial TypeModel. Each Write method emits known fields in
 * ascending tag order and skips defaults: null or empty strings, false booleans and zero integers.
 * Nested messages are wrapped in StartSubItem/EndSubItem pairs and handed to the matching Write or
 * Read method of their type. Each Read method loops over field headers, creates its instance on
 * demand, overwrites scalars, appends repeated items and keeps unrecognised fields as extension
 * data. GuildCode is mapped explicitly between its members and the wire numbers 1 to 31 in both
 * directions, so each Write and Read pair must keep the same field numbers and codes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using AppProtos;
using AnalyticsDataV2 = AppProtos.AnalyticsDataV2;
using ZenmetorIdClothing = AppProtos.ZenmetorIdClothing;
using GoogleplayIapValidationRequest = AppProtos.GoogleplayIapValidationRequest;
using Guild = AppProtos.Guild;
using GuildCode = AppProtos.GuildCode;
using IdentifierV2 = AppProtos.IdentifierV2;
using Member = AppProtos.Member;
using Notification = AppProtos.Notification;
using Project = AppProtos.Project;
using User = AppProtos.User;
#pragma warning disable CS1591, CS0612
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel {
/// <summary>
/// Reads a ZenmetorIdClothing from the current message, merging into the passed instance when it is not
/// null. The same null check appears before every field because any field may be the first one on
/// the wire.
/// </summary>
private static global::AppProtos.ZenmetorIdClothing ReadZenmetorIdClothing(global::AppProtos.ZenmetorIdClothing value, ProtoBuf.ProtoReader reader) {
int num;
// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the loop.
// Each case ends in continue, so only unmatched field numbers reach the code after the switch.
while ((num = reader.ReadFieldHeader()) > 0) {
global::System.String _property;
switch (num) {
case 1:
if (value == null) {
value = new global::AppProtos.ZenmetorIdClothing();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
// For a repeated field 1 or 3, the last occurrence on the wire wins, because each read overwrites
// the property.
_property = reader.ReadString();
// A null result leaves the property as it was instead of clearing it.
if (_property != null) value.zenmetorId = _property;
continue;
case 2:
if (value == null) {
value = new global::AppProtos.ZenmetorIdClothing();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
// AppendBytes adds the incoming bytes to the end of the existing array instead of replacing it.
// For example, a passed-in instance holding 2 bytes plus a 3-byte field on the wire ends with 5
// bytes. Repeated occurrences of field 2 are also concatenated.
global::System.Byte[] _value = ProtoBuf.ProtoReader.AppendBytes(value.currentClothing, reader);
if (_value != null) value.currentClothing = _value;
continue;
case 3:
if (value == null) {
value = new global::AppProtos.ZenmetorIdClothing();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
_property = reader.ReadString();
if (_property != null) value.username = _property;
continue;
}
// An unknown field still forces an instance to exist, because its raw data needs an object to be
// stored on.
if (value == null) {
value = new global::AppProtos.ZenmetorIdClothing();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
// Keeps the unrecognised field with the object, so ProtoWriter.AppendExtensionData in a write
// method can emit it again.
reader.AppendExtensionData(value);
}
// Reached when the message had no fields at all or the caller passed null and nothing matched; the
// reader still returns a new ZenmetorIdClothing rather than null.
if (value == null) {
value = new global::AppProtos.ZenmetorIdClothing();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
return value;   
}
/// <summary>
/// Emits fields 1 to 7 in order and then any preserved extension data. A string that is null or ""
/// writes nothing, so a reader sees that field as absent.
/// </summary>
private static void WriteGoogleplayIapValidationRequest(global::AppProtos.GoogleplayIapValidationRequest value, ProtoBuf.ProtoWriter writer) {
// Only the exact GoogleplayIapValidationRequest type is accepted. An instance of any subclass
// throws rather than being written as its base type.
if (((object)value).GetType() != typeof(global::AppProtos.GoogleplayIapValidationRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GoogleplayIapValidationRequest), ((object)value).GetType());
global::System.String _field;
if ((_field = value.orderId) != null)
{
// The empty string is treated as the default and omitted, so after a round trip "" and null look
// the same to the reader.
if (_field != "")
{
ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
ProtoWriter.WriteString(_field, writer); 
}
}
if ((_field = value.productId) != null)
{
if (_field != "")
{
ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
ProtoWriter.WriteString(_field, writer); 
}
}
if ((_field = value.packageName) != null)
{
if (_field != "")
{
ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
ProtoWriter.WriteString(_field, writer); 
}
}
if ((_field = value.purchaseToken) != null)
{
if (_field != "")
{
ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
ProtoWriter.WriteString(_field, writer); 
}
}
if ((_field = value.developerPayload) != null)
{
if (_field != "")
{
ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
ProtoWriter.WriteString(_field, writer); 
}
}
// Sub-messages are written only when non-null. Unlike strings, there is no emptiness check, so an
// empty but non-null object still produces a header and a zero-length body.
global::AppProtos.AnalyticsDataV2 _fieldtf;
if ((_fieldtf = value.analyticsData) != null)
{
// WireType.String here means length-delimited. StartSubItem reserves room for the length, and
// EndSubItem fills it in once the inner fields are written, so every start must be closed with its
// own token in nesting order.
ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken _token_analyticsData = ProtoWriter.StartSubItem(_fieldtf, writer);
WriteAnalyticsDataV2(_fieldtf, writer);
ProtoWriter.EndSubItem(_token_analyticsData, writer); }
global::AppProtos.IdentifierV2 _fieldti;
if ((_fieldti = value.identifier) != null)
{
ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken _token_identifier = ProtoWriter.StartSubItem(_fieldti, writer);
WriteIdentifierV2(_fieldti, writer);
ProtoWriter.EndSubItem(_token_identifier, writer); }
// Extension data goes after all known fields, so preserved unknown fields always trail the known
// ones in the output.
ProtoWriter.AppendExtensionData(value, writer);
}
/// <summary>
/// Fills the caller's instance when one is given, otherwise creates one lazily on the first field.
/// Fields follow the same numbering as WriteGoogleplayIapValidationRequest.
/// </summary>
private static global::AppProtos.GoogleplayIapValidationRequest ReadGoogleplayIapValidationRequest(global::AppProtos.GoogleplayIapValidationRequest value, ProtoBuf.ProtoReader reader) {
int num;
while ((num = reader.ReadFieldHeader()) > 0) {
global::System.String _property;
switch (num) {
case 1:
if (value == null) {
value = new global::AppProtos.GoogleplayIapValidationRequest();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
_property = reader.ReadString();
if (_property != null) value.orderId = _property;
continue;
case 2:
if (value == null) {
value = new global::AppProtos.GoogleplayIapValidationRequest();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
_property = reader.ReadString();
if (_property != null) value.productId = _property;
continue;
case 3:
if (value == null) {
value = new global::AppProtos.GoogleplayIapValidationRequest();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
_property = reader.ReadString();
if (_property != null) value.packageName = _property;
continue;
case 4:
if (value == null) {
value = new global::AppProtos.GoogleplayIapValidationRequest();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
_property = reader.ReadString();
if (_property != null) value.purchaseToken = _property;
continue;
case 5:
if (value == null) {
value = new global::AppProtos.GoogleplayIapValidationRequest();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
_property = reader.ReadString();
if (_property != null) value.developerPayload = _property;
continue;
case 6:
if (value == null) {
value = new global::AppProtos.GoogleplayIapValidationRequest();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
// The sub-item token limits ReadAnalyticsDataV2 to this field's bytes. EndSubItem must run before
// the next header is read, or the outer loop would read inside the nested message.
var _st_analyticsData = ProtoBuf.ProtoReader.StartSubItem(reader);
// The current analyticsData is passed as the target, so the nested reader receives any existing
// object rather than null.
global::AppProtos.AnalyticsDataV2 _analyticsData = ReadAnalyticsDataV2(value.analyticsData, reader);
ProtoBuf.ProtoReader.EndSubItem(_st_analyticsData, reader);
global::AppProtos.AnalyticsDataV2 _tf = _analyticsData;
// A null result keeps the previous analyticsData instead of clearing it.
if (_tf != null) value.analyticsData = _tf;
continue;
case 7:
if (value == null) {
value = new global::AppProtos.GoogleplayIapValidationRequest();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
var _st_identifier = ProtoBuf.ProtoReader.StartSubItem(reader);
// As with field 6, the current identifier is passed as the target, and a null result leaves it
// untouched.
global::AppProtos.IdentifierV2 _identifier = ReadIdentifierV2(value.identifier, reader);
ProtoBuf.ProtoReader.EndSubItem(_st_identifier, reader);
global::AppProtos.IdentifierV2 _ti = _identifier;
if (_ti != null) value.identifier = _ti;
continue;
}
if (value == null) {
value = new global::AppProtos.GoogleplayIapValidationRequest();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
// Unknown tags in this message are kept in the same way as in ReadZenmetorIdClothing.
reader.AppendExtensionData(value);
}
if (value == null) {
value = new global::AppProtos.GoogleplayIapValidationRequest();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
return value;   
}
/// <summary>
/// Writes scalars 1 to 4, the founder as field 5, the five lists as fields 6 to 10, memberSize as
/// field 11, and then extension data.
/// </summary>
private static void WriteGuild(global::AppProtos.Guild value, ProtoBuf.ProtoWriter writer) {
if (((object)value).GetType() != typeof(global::AppProtos.Guild)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Guild), ((object)value).GetType());
global::System.String _field;
if ((_field = value.guildId) != null)
{
if (_field != "")
{
ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
ProtoWriter.WriteString(_field, writer); 
}
}
if ((_field = value.name) != null)
{
if (_field != "")
{
ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
ProtoWriter.WriteString(_field, writer); 
}
}
if ((_field = value.desc) != null)
{
if (_field != "")
{
ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
ProtoWriter.WriteString(_field, writer); 
}
}
global::System.Boolean _field0; 
// Only true is emitted. False is the default and is left off the wire, so a reader that never sees
// field 4 keeps whatever isPublic already held.
if ((_field0 = value.isPublic) == true)
{
ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteBoolean(_field0, writer);
}
global::AppProtos.Member _fieldtf;
if ((_fieldtf = value.founder) != null)
{
ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken _token_founder = ProtoWriter.StartSubItem(_fieldtf, writer);
WriteMember(_fieldtf, writer);
ProtoWriter.EndSubItem(_token_founder, writer); }
// Each list element gets its own field-6 header and length-delimited body, so three officers
// produce three separate field-6 entries. A null list and an empty list both write nothing.
global::System.Collections.Generic.List<global::AppProtos.Member> _fieldt = value.officers;
if (_fieldt != null)
{
foreach (global::AppProtos.Member _fieldt_i in _fieldt)
{
ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken _token_fieldt = ProtoWriter.StartSubItem(_fieldt_i, writer);
WriteMember(_fieldt_i, writer);
ProtoWriter.EndSubItem(_token_fieldt, writer);
}
}
global::System.Collections.Generic.List<global::AppProtos.Member> _fieldt0 = value.members;
if (_fieldt0 != null)
{
foreach (global::AppProtos.Member _fieldt0_i in _fieldt0)
{
ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken _token_fieldt0 = ProtoWriter.StartSubItem(_fieldt0_i, writer);
WriteMember(_fieldt0_i, writer);
ProtoWriter.EndSubItem(_token_fieldt0, writer);
}
}
// Applications and notifications share the Notification type and differ only by tag, 8 versus 9.
// Swapping the tags would silently move entries between the two lists on the reading side.
global::System.Collections.Generic.List<global::AppProtos.Notification> _ft = value.applications;
if (_ft != null)
{
foreach (global::AppProtos.Notification _ft_i in _ft)
{
ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken _token_ft = ProtoWriter.StartSubItem(_ft_i, writer);
WriteNotification(_ft_i, writer);
ProtoWriter.EndSubItem(_token_ft, writer);
}
}
global::System.Collections.Generic.List<global::AppProtos.Notification> _ft0 = value.notifications;
if (_ft0 != null)
{
foreach (global::AppProtos.Notification _ft0_i in _ft0)
{
ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken _token_ft0 = ProtoWriter.StartSubItem(_ft0_i, writer);
WriteNotification(_ft0_i, writer);
ProtoWriter.EndSubItem(_token_ft0, writer);
}
}
global::System.Collections.Generic.List<global::AppProtos.Project> _fieldti = value.projects;
if (_fieldti != null)
{
foreach (global::AppProtos.Project _fieldti_i in _fieldti)
{
ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken _token_fieldti = ProtoWriter.StartSubItem(_fieldti_i, writer);
WriteProject(_fieldti_i, writer);
ProtoWriter.EndSubItem(_token_fieldti, writer);
}
}
global::System.Int32 _fields; 
// Zero is omitted as the default. A negative value is written as a 10-byte varint, since int32 on
// the Variant wire type is sign-extended to 64 bits; -1 therefore takes 10 bytes.
if ((_fields = value.memberSize) != 0)
{
ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(_fields, writer);
}
ProtoWriter.AppendExtensionData(value, writer);
}
/// <summary>
/// Reads a Guild, merging into the passed instance when one is given. Scalars are replaced,
/// sub-messages are merged, and repeated fields append to any list already present.
/// </summary>
private static global::AppProtos.Guild ReadGuild(global::AppProtos.Guild value, ProtoBuf.ProtoReader reader) {
int num;
while ((num = reader.ReadFieldHeader()) > 0) {
global::System.String _property;
switch (num) {
case 1:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
_property = reader.ReadString();
if (_property != null) value.guildId = _property;
continue;
case 2:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
_property = reader.ReadString();
if (_property != null) value.name = _property;
continue;
case 3:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
_property = reader.ReadString();
if (_property != null) value.desc = _property;
continue;
case 4:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
// A later occurrence of field 4 simply overwrites an earlier one.
value.isPublic = reader.ReadBoolean();
continue;
case 5:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
var _st_founder = ProtoBuf.ProtoReader.StartSubItem(reader);
// The existing founder is passed in as the target, in the same way as the sub-messages of
// GoogleplayIapValidationRequest.
global::AppProtos.Member _founder = ReadMember(value.founder, reader);
ProtoBuf.ProtoReader.EndSubItem(_st_founder, reader);
global::AppProtos.Member _tf = _founder;
if (_tf != null) value.founder = _tf;
continue;
case 6:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
var _sec_officers = value.officers;
if (_sec_officers == null) _sec_officers = new System.Collections.Generic.List<global::AppProtos.Member>();
// The current field number is captured so TryReadFieldHeader can consume the following header only
// when it repeats field 6. Adjacent officers are read in one pass, and a later, separated run
// re-enters this case.
int _num6 = reader.FieldNumber;
do {
var _st_officers = ProtoBuf.ProtoReader.StartSubItem(reader);
// Each element is read with a null target, so every list entry is a fresh Member object rather
// than a merge into an earlier one.
global::AppProtos.Member _sec_officers_item_officers = ReadMember(null, reader);
ProtoBuf.ProtoReader.EndSubItem(_st_officers, reader);
// Items are added to the end of the list, so reading into an existing Guild grows the list rather
// than replacing it.
_sec_officers.Add(_sec_officers_item_officers);
} while (reader.TryReadFieldHeader(_num6));
continue;
case 7:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
var _sec_members = value.members;
if (_sec_members == null) _sec_members = new System.Collections.Generic.List<global::AppProtos.Member>();
// Uses the same run-of-equal-tags loop as field 6. Members and officers are kept apart only by tag
// number, 7 versus 6.
int _num7 = reader.FieldNumber;
do {
var _st_members = ProtoBuf.ProtoReader.StartSubItem(reader);
global::AppProtos.Member _sec_members_item_members = ReadMember(null, reader);
ProtoBuf.ProtoReader.EndSubItem(_st_members, reader);
_sec_members.Add(_sec_members_item_members);
} while (reader.TryReadFieldHeader(_num7));
continue;
case 8:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
var _sec_applications = value.applications;
if (_sec_applications == null) _sec_applications = new System.Collections.Generic.List<global::AppProtos.Notification>();
int _num8 = reader.FieldNumber;
do {
var _st_applications = ProtoBuf.ProtoReader.StartSubItem(reader);
// Applications (8) and notifications (9) are both decoded by ReadNotification, each into its own
// list.
global::AppProtos.Notification _sec_applications_item_applications = ReadNotification(null, reader);
ProtoBuf.ProtoReader.EndSubItem(_st_applications, reader);
_sec_applications.Add(_sec_applications_item_applications);
} while (reader.TryReadFieldHeader(_num8));
continue;
case 9:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
var _sec_notifications = value.notifications;
if (_sec_notifications == null) _sec_notifications = new System.Collections.Generic.List<global::AppProtos.Notification>();
int _num9 = reader.FieldNumber;
do {
var _st_notifications = ProtoBuf.ProtoReader.StartSubItem(reader);
global::AppProtos.Notification _sec_notifications_item_notifications = ReadNotification(null, reader);
ProtoBuf.ProtoReader.EndSubItem(_st_notifications, reader);
_sec_notifications.Add(_sec_notifications_item_notifications);
} while (reader.TryReadFieldHeader(_num9));
continue;
case 10:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
var _sec_projects = value.projects;
if (_sec_projects == null) _sec_projects = new System.Collections.Generic.List<global::AppProtos.Project>();
int _num10 = reader.FieldNumber;
do {
var _st_projects = ProtoBuf.ProtoReader.StartSubItem(reader);
// Projects are read one ReadProject call per field-10 entry and appended in wire order.
global::AppProtos.Project _sec_projects_item_projects = ReadProject(null, reader);
ProtoBuf.ProtoReader.EndSubItem(_st_projects, reader);
_sec_projects.Add(_sec_projects_item_projects);
} while (reader.TryReadFieldHeader(_num10));
continue;
case 11:
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
// The int32 read accepts the 10-byte encoding written for negative values, so negative counts read
// back unchanged.
global::System.Int32 _property0 = reader.ReadInt32();
value.memberSize = _property0;
continue;
}
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
reader.AppendExtensionData(value);
}
if (value == null) {
value = new global::AppProtos.Guild();
ProtoBuf.ProtoReader.NoteObject(value, reader);
}
return value;   
}
/// <summary>
/// Writes its own field header, tag 1 as a varint, before the code. The enum therefore appears as
/// field 1 of whatever message or sub-item the writer is in. The wire numbers are listed explicitly
/// rather than taken from the enum's underlying values; for example, GUILD_IS_FULL is written as
/// 23.
/// </summary>
private static void WriteGuildCode(global::AppProtos.GuildCode value, ProtoBuf.ProtoWriter writer) {
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
switch (value) {
case global::AppProtos.GuildCode.SUCCESS:
ProtoBuf.ProtoWriter.WriteInt32(1, writer);
break;
case global::AppProtos.GuildCode.UNKNOW_REQ:
ProtoBuf.ProtoWriter.WriteInt32(2, writer);
break;
case global::AppProtos.GuildCode.ILLEGAL:
ProtoBuf.ProtoWriter.WriteInt32(3, writer);
break;
case global::AppProtos.GuildCode.ALREADY_EXIST:
ProtoBuf.ProtoWriter.WriteInt32(4, writer);
break;
case global::AppProtos.GuildCode.ALREADY_IN_GUILD:
ProtoBuf.ProtoWriter.WriteInt32(5, writer);
break;
case global::AppProtos.GuildCode.CAN_NOT_FIND_CUR_USER:
ProtoBuf.ProtoWriter.WriteInt32(6, writer);
break;
case global::AppProtos.GuildCode.GUILD_NOT_EXIST:
ProtoBuf.ProtoWriter.WriteInt32(7, writer);
break;
case global::AppProtos.GuildCode.WAIT_FOR_APPROVED:
ProtoBuf.ProtoWriter.WriteInt32(8, writer);
break;
case global::AppProtos.GuildCode.NOT_IN_GUILD:
ProtoBuf.ProtoWriter.WriteInt32(9, writer);
break;
case global::AppProtos.GuildCode.INVALID_GUILD_NAME:
ProtoBuf.ProtoWriter.WriteInt32(10, writer);
break;
case global::AppProtos.GuildCode.CAN_NOT_FIND_TARGET_USER:
ProtoBuf.ProtoWriter.WriteInt32(11, writer);
break;
case global::AppProtos.GuildCode.TARGET_USER_NOT_IN_GUILD:
ProtoBuf.ProtoWriter.WriteInt32(12, writer);
break;
case global::AppProtos.GuildCode.NOT_IN_APPLICATION:
ProtoBuf.ProtoWriter.WriteInt32(13, writer);
break;
case global::AppProtos.GuildCode.INVALID_APPLICATION:
ProtoBuf.ProtoWriter.WriteInt32(14, writer);
break;
case global::AppProtos.GuildCode.ONLY_MEMBER_CAN_BE_KICKED_OUT:
ProtoBuf.ProtoWriter.WriteInt32(15, writer);
break;
case global::AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_PROMOTED:
ProtoBuf.ProtoWriter.WriteInt32(16, writer);
break;
case global::AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_DEMOTED:
ProtoBuf.ProtoWriter.WriteInt32(17, writer);
break;
case global::AppProtos.GuildCode.MEMBER_CAN_NOT_BE_DEMOTED:
ProtoBuf.ProtoWriter.WriteInt32(18, writer);
break;
case global::AppProtos.GuildCode.NEED_UPDATE:
ProtoBuf.ProtoWriter.WriteInt32(19, writer);
break;
case global::AppProtos.GuildCode.NO_UPDATE:
ProtoBuf.ProtoWriter.WriteInt32(20, writer);
break;
case global::AppProtos.GuildCode.IS_BANNED:
ProtoBuf.ProtoWriter.WriteInt32(21, writer);
break;
case global::AppProtos.GuildCode.TARGET_USER_ALREADY_IN_GUILD:
ProtoBuf.ProtoWriter.WriteInt32(22, writer);
break;
case global::AppProtos.GuildCode.GUILD_IS_FULL:
ProtoBuf.ProtoWriter.WriteInt32(23, writer);
break;
case global::AppProtos.GuildCode.SERVER_IS_BUSY:
ProtoBuf.ProtoWriter.WriteInt32(24, writer);
break;
case global::AppProtos.GuildCode.PROJECT_ID_INVALID:
ProtoBuf.ProtoWriter.WriteInt32(25, writer);
break;
case global::AppProtos.GuildCode.PROJECT_NOT_EXIST:
ProtoBuf.ProtoWriter.WriteInt32(26, writer);
break;
case global::AppProtos.GuildCode.PROJECT_IS_FULL:
ProtoBuf.ProtoWriter.WriteInt32(27, writer);
break;
case global::AppProtos.GuildCode.CAN_NOT_JOIN_MORE_PROJECTS:
ProtoBuf.ProtoWriter.WriteInt32(28, writer);
break;
case global::AppProtos.GuildCode.PROGRESS_INVALID:
ProtoBuf.ProtoWriter.WriteInt32(29, writer);
break;
case global::AppProtos.GuildCode.NOT_IN_PROJECT:
ProtoBuf.ProtoWriter.WriteInt32(30, writer);
break;
case global::AppProtos.GuildCode.PROGRESS_OUT_OF_RANGE:
ProtoBuf.ProtoWriter.WriteInt32(31, writer);
break;
default:
// Any value that is not one of the 31 listed members, such as an integer cast to GuildCode, is
// rejected through ThrowEnumException instead of being written.
ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
break;
}
}
/// <summary>
/// Unlike the message readers, this reads no field header. It expects the reader to be positioned
/// on the varint itself and maps it back through the same 1 to 31 table as WriteGuildCode.
/// </summary>
private static global::AppProtos.GuildCode ReadGuildCode(global::AppProtos.GuildCode value, ProtoBuf.ProtoReader reader) {
int num = reader.ReadInt32();
switch (num) {
case 1: value = global::AppProtos.GuildCode.SUCCESS; break;
case 2: value = global::AppProtos.GuildCode.UNKNOW_REQ; break;
case 3: value = global::AppProtos.GuildCode.ILLEGAL; break;
case 4: value = global::AppProtos.GuildCode.ALREADY_EXIST; break;
case 5: value = global::AppProtos.GuildCode.ALREADY_IN_GUILD; break;
case 6: value = global::AppProtos.GuildCode.CAN_NOT_FIND_CUR_USER; break;
case 7: value = global::AppProtos.GuildCode.GUILD_NOT_EXIST; break;
case 8: value = global::AppProtos.GuildCode.WAIT_FOR_APPROVED; break;
case 9: value = global::AppProtos.GuildCode.NOT_IN_GUILD; break;
case 10: value = global::AppProtos.GuildCode.INVALID_GUILD_NAME; break;
case 11: value = global::AppProtos.GuildCode.CAN_NOT_FIND_TARGET_USER; break;
case 12: value = global::AppProtos.GuildCode.TARGET_USER_NOT_IN_GUILD; break;
case 13: value = global::AppProtos.GuildCode.NOT_IN_APPLICATION; break;
case 14: value = global::AppProtos.GuildCode.INVALID_APPLICATION; break;
case 15: value = global::AppProtos.GuildCode.ONLY_MEMBER_CAN_BE_KICKED_OUT; break;
case 16: value = global::AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_PROMOTED; break;
case 17: value = global::AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_DEMOTED; break;
case 18: value = global::AppProtos.GuildCode.MEMBER_CAN_NOT_BE_DEMOTED; break;
case 19: value = global::AppProtos.GuildCode.NEED_UPDATE; break;
case 20: value = global::AppProtos.GuildCode.NO_UPDATE; break;
case 21: value = global::AppProtos.GuildCode.IS_BANNED; break;
case 22: value = global::AppProtos.GuildCode.TARGET_USER_ALREADY_IN_GUILD; break;
case 23: value = global::AppProtos.GuildCode.GUILD_IS_FULL; break;
case 24: value = global::AppProtos.GuildCode.SERVER_IS_BUSY; break;
case 25: value = global::AppProtos.GuildCode.PROJECT_ID_INVALID; break;
case 26: value = global::AppProtos.GuildCode.PROJECT_NOT_EXIST; break;
case 27: value = global::AppProtos.GuildCode.PROJECT_IS_FULL; break;
case 28: value = global::AppProtos.GuildCode.CAN_NOT_JOIN_MORE_PROJECTS; break;
case 29: value = global::AppProtos.GuildCode.PROGRESS_INVALID; break;
case 30: value = global::AppProtos.GuildCode.NOT_IN_PROJECT; break;
case 31: value = global::AppProtos.GuildCode.PROGRESS_OUT_OF_RANGE; break;
// A number outside 1 to 31, such as 0 or 32, reaches ThrowEnumException, so the incoming value is
// never returned unchanged.
default: reader.ThrowEnumException(typeof(global::AppProtos.GuildCode), num); break;
}
return value;
}
}

#pragma warning restore CS1591, CS0612
