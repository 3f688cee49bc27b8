/*
 * Builds a sample object of a protobuf contract type, with each tagged member set from its own
 * tag, and moves objects to and from bytes through a chosen TypeModel so that two models can be
 * compared on the same object. Make and Value call each other, and depth counts how many contracts
 * deep the fill has gone. Contracts lists the contract classes that Make can be given.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Game.Tests
{
    /// <summary>Fills every [ProtoMember] of a contract with a non-default value, and encodes through a model.</summary>
    public static class ProtoFill
    {
        /// <summary>
        /// The type needs a public parameterless constructor. A list member must already hold a
        /// list once constructed, because items are added to the list its getter returns and no new
        /// list is ever set.
        /// </summary>
        public static object Make(Type type, int depth = 0)
        {
            object obj = Activator.CreateInstance(type);
            foreach (PropertyInfo p in type.GetProperties())
            {
                ProtoMemberAttribute member = p.GetCustomAttribute<ProtoMemberAttribute>();
                if (member == null)
                    continue;
                Type t = p.PropertyType;
                if (t != typeof(byte[]) && typeof(IList).IsAssignableFrom(t))
                {
                    Type item = t.GetGenericArguments()[0];
                    // Past depth 2, members holding nested contracts are left unset, so contracts
                    // that refer to themselves stop recursing. Enum and primitive members are
                    // still filled at any depth.
                    if (depth > 2 && Contract(item))
                        continue;
                    IList list = (IList)p.GetValue(obj);
                    // The two items come from tag and tag+1, so they differ and a lost or
                    // reordered item shows. For a string list with tag 3 the items are s3 and s4.
                    list.Add(Value(item, member.Tag, depth));
                    list.Add(Value(item, member.Tag + 1, depth));
                }
                else if (depth <= 2 || !Contract(t))
                    p.SetValue(obj, Value(t, member.Tag, depth));
            }
            return obj;
        }

        /// <summary>
        /// Enums can carry ProtoContract too, but they are filled by Value and never recursed into.
        /// </summary>
        static bool Contract(Type t) => t.GetCustomAttribute<ProtoContractAttribute>() != null && !t.IsEnum;

        static object Value(Type t, int tag, int depth)
        {
            if (t == typeof(string)) return "s" + tag;
            // Adding 1 keeps the value non-zero even for tag 0, so it is never the default that
            // protobuf would skip.
            if (t == typeof(int)) return tag + 1;
            if (t == typeof(uint)) return (uint)tag + 1;
            // Shifting by 33 puts the value above 32 bits, so 64-bit encoding is exercised: tag 1
            // gives 8589934592.
            if (t == typeof(long)) return (long)tag << 33;
            if (t == typeof(bool)) return true;
            if (t == typeof(float)) return tag + 0.5f;
            if (t == typeof(double)) return tag + 0.25;
            if (t == typeof(byte[])) return new byte[] { 1, 2, (byte)tag };
            if (t.IsEnum)
            {
                Array values = Enum.GetValues(t);
                // The last entry of Enum.GetValues, which sorts by underlying value, avoids the
                // zero default whenever the enum has more than one value.
                return values.GetValue(values.Length - 1);
            }
            // Any other type is built as a nested contract one level deeper.
            return Make(t, depth + 1);
        }

        public static byte[] Encode(TypeModel model, object obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                model.Serialize(stream, obj);
                return stream.ToArray();
            }
        }

        public static object Decode(TypeModel model, byte[] bytes, Type type)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
                return model.Deserialize(stream, null, type);
        }

        public static Type[] Contracts(Assembly assembly) =>
            assembly.GetTypes().Where(t => t.IsClass && t.GetCustomAttribute<ProtoContractAttribute>() != null).ToArray();
    }
}
