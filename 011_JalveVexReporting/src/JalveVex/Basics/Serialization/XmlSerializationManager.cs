/*
 * Serialize opens an indented XmlWriter and Write wraps the root in an "Object" element.
 * WriteObject then recurses through the properties that GetStoredProperties reports, using
 * WriteValue for value text and WriteItems for lists. DeSerialize loads the whole XmlDocument and
 * ReadObject rebuilds the tree. It creates each object from its type attribute and matches every
 * child element to a stored property by name. WriteValue/ReadValue and WriteObject/ReadObject must
 * stay symmetric, because text written by one side is parsed only by the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Xml;
using JalveVex.Basics.Utils;

namespace JalveVex.Basics.Serialization
{
    // Writes an object tree to XML and reads it back. Only properties marked [Stored] are kept:
    // StoredModes.Value as text through the type's converter (invariant culture), StoredModes.Entity
    // as a nested element with its type (an object) or its items (a collection filled through its
    // Add method). Images are kept as PNG in base64.
    public class XmlSerializationManager
    {
        private const string ItemElement = "Item";
        private const string TypeAttribute = "type";
        /// <summary>
        /// Static and shared by all instances, so every access goes through lock(cache); entries
        /// are never removed, and each type is reflected only once.
        /// </summary>
        private static readonly Dictionary<Type, MetaProperty[]> cache = new Dictionary<Type, MetaProperty[]>();

        public void Serialize(object obj, Stream stream)
        {
            XmlWriterSettings s = new XmlWriterSettings();
            s.Indent = true;
            using (XmlWriter w = XmlWriter.Create(stream, s))
                Write(w, obj);
        }

        public void Serialize(object obj, TextWriter writer)
        {
            XmlWriterSettings s = new XmlWriterSettings();
            s.Indent = true;
            using (XmlWriter w = XmlWriter.Create(writer, s))
                Write(w, obj);
        }

        public object DeSerialize(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            return ReadObject(doc.DocumentElement, null);
        }

        public object DeSerialize(TextReader reader)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            return ReadObject(doc.DocumentElement, null);
        }

        private void Write(XmlWriter w, object obj)
        {
            w.WriteStartDocument();
            w.WriteStartElement("Object");
            WriteObject(w, obj);
            w.WriteEndElement();
            w.WriteEndDocument();
        }

        private static string TypeName(Type t)
        {
            // Full type name plus the simple assembly name with no version, e.g.
            // "JalveVex.Basics.Text.TextFormat, JalveVex"; ReadObject and ReadItems pass this text
            // to TypeUtils.FindType.
            return t.FullName + ", " + t.Assembly.GetName().Name;
        }

        internal static MetaProperty[] GetStoredProperties(Type type)
        {
            lock (cache)
            {
                MetaProperty[] res;
                if (cache.TryGetValue(type, out res))
                    return res;
                // A property hidden with "new" appears once per declaring class: the most derived wins.
                Dictionary<string, PropertyInfo> byName = new Dictionary<string, PropertyInfo>();
                foreach (PropertyInfo pi in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Indexers are skipped because they cannot be read or set without arguments.
                    if (pi.GetIndexParameters().Length != 0)
                        continue;
                    PropertyInfo old;
                    // The property seen earlier is kept only if its declaring class derives from
                    // this one's, so the most derived declaration wins whatever order
                    // GetProperties returns them in.
                    if (byName.TryGetValue(pi.Name, out old) && old.DeclaringType.IsSubclassOf(pi.DeclaringType))
                        continue;
                    byName[pi.Name] = pi;
                }
                List<MetaProperty> list = new List<MetaProperty>();
                foreach (PropertyInfo pi in byName.Values)
                {
                    // inherit is true, so the attribute on a base declaration also counts for an
                    // override.
                    StoredAttribute sa = (StoredAttribute)Attribute.GetCustomAttribute(pi, typeof(StoredAttribute), true);
                    // A property is kept only when its Types include the File flag; attributes
                    // built without types default to All.
                    if (sa != null && (sa.Types & StoredTypes.File) != 0)
                        list.Add(new MetaProperty(pi, sa.Mode, sa.Types));
                }
                res = list.ToArray();
                cache[type] = res;
                return res;
            }
        }

        private void WriteObject(XmlWriter w, object obj)
        {
            // Every object element carries its runtime type, so ReadObject can recreate
            // subclasses, not just the declared property type.
            w.WriteAttributeString(TypeAttribute, TypeName(obj.GetType()));
            foreach (MetaProperty mp in GetStoredProperties(obj.GetType()))
            {
                object value = mp.GetValue(obj);
                // Null values write no element at all, so on reading the property keeps whatever
                // value the constructor gave it.
                if (value == null)
                    continue;
                bool writable = mp.PropertyInfo.CanWrite;
                // Images always go out as value text, even when the property is marked Entity;
                // ReadObject makes the same choice by property type.
                if (mp.StoredMode == StoredModes.Value || value is Image)
                {
                    // A read-only value could not be set back on reading, so it is not written;
                    // values that NeedSerialize rejects are left out as well.
                    if (!writable || !mp.NeedSerialize(obj, value))
                        continue;
                    w.WriteStartElement(mp.Name);
                    WriteValue(w, value);
                    w.WriteEndElement();
                }
                else
                {
                    // Entities are written even when read-only, because reading fills the existing
                    // object or list in place; NeedSerialize is consulted only when the property
                    // is writable and has a ShouldSerialize method.
                    if (writable && mp.HasShouldSerializeMethod && !mp.NeedSerialize(obj, value))
                        continue;
                    w.WriteStartElement(mp.Name);
                    if (value is IList)
                        WriteItems(w, (IList)value);
                    else
                        WriteObject(w, value);
                    w.WriteEndElement();
                }
            }
        }

        private void WriteItems(XmlWriter w, IList list)
        {
            foreach (object item in list)
            {
                w.WriteStartElement(ItemElement);
                // Only strings and primitives are written as typed text; any other item, including
                // an enum or struct, becomes a nested object element with its own type attribute.
                if (item is string || item.GetType().IsPrimitive)
                {
                    w.WriteAttributeString(TypeAttribute, TypeName(item.GetType()));
                    WriteValue(w, item);
                }
                else
                    WriteObject(w, item);
                w.WriteEndElement();
            }
        }

        private static void WriteValue(XmlWriter w, object value)
        {
            if (value is Image)
            {
                // Any image is written as PNG, whatever format it was loaded from.
                using (MemoryStream ms = new MemoryStream())
                {
                    ((Image)value).Save(ms, ImageFormat.Png);
                    w.WriteString(Convert.ToBase64String(ms.ToArray()));
                }
                return;
            }
            if (value is string)
            {
                w.WriteString((string)value);
                return;
            }
            // Invariant culture keeps numbers such as 1.5 readable on any machine; ReadValue
            // parses with the same culture.
            w.WriteString(TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value));
        }

        private static object ReadValue(XmlElement e, Type type)
        {
            string text = e.InnerText;
            if (typeof(Image).IsAssignableFrom(type))
            {
                // The bitmap is copied so that it does not depend on the stream.
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(text)))
                using (Image img = Image.FromStream(ms))
                    return new Bitmap(img);
            }
            // A property typed object gets the raw text back, because no converter can tell what
            // it held.
            if (type == typeof(string) || type == typeof(object))
                return text;
            TypeConverter c = TypeDescriptor.GetConverter(type);
            // For UniTypeConverter types the known property type is passed directly to FromString.
            // ConvertFromInvariantString gives no context, and a converter built without a type
            // would then fall back to its base.
            if (c is UniTypeConverter)
                return UniTypeConverter.FromString(type, text);
            return c.ConvertFromInvariantString(text);
        }

        private object ReadObject(XmlElement e, object target)
        {
            if (target == null)
            {
                Type t = TypeUtils.FindType(e.GetAttribute(TypeAttribute));
                if (t == null)
                    throw new InvalidOperationException("Unknown type " + e.GetAttribute(TypeAttribute));
                // The true argument allows a non-public parameterless constructor; a type without
                // one makes CreateInstance throw.
                target = Activator.CreateInstance(t, true);
            }
            MetaProperty[] props = GetStoredProperties(target.GetType());
            foreach (XmlNode n in e.ChildNodes)
            {
                XmlElement pe = n as XmlElement;
                if (pe == null)
                    continue;
                MetaProperty mp = null;
                // Linear search by element name; an element that matches no stored property is
                // skipped at the check below.
                foreach (MetaProperty p in props)
                    if (p.Name == pe.Name)
                        mp = p;
                if (mp == null)
                    continue;
                Type pt = mp.PropertyInfo.PropertyType;
                if (mp.StoredMode == StoredModes.Value || typeof(Image).IsAssignableFrom(pt))
                {
                    mp.SetValue(target, ReadValue(pe, pt));
                }
                else if (typeof(IList).IsAssignableFrom(pt))
                {
                    // An existing list is reused and items are appended without clearing it, so
                    // items added by the constructor stay in front of the read ones.
                    IList list = (IList)mp.GetValue(target);
                    if (list == null)
                    {
                        list = (IList)Activator.CreateInstance(pt, true);
                        mp.SetValue(target, list);
                    }
                    ReadItems(pe, list);
                }
                else if (mp.PropertyInfo.CanWrite)
                {
                    // A writable entity is replaced by a new object built from the element's own
                    // type attribute.
                    mp.SetValue(target, ReadObject(pe, null));
                }
                else
                {
                    // A read-only entity is filled in place through the object its getter returns.
                    ReadObject(pe, mp.GetValue(target));
                }
            }
            return target;
        }

        private void ReadItems(XmlElement e, IList list)
        {
            foreach (XmlNode n in e.ChildNodes)
            {
                XmlElement ie = n as XmlElement;
                if (ie == null)
                    continue;
                // FindType can return null; such an item goes to ReadObject, which throws for the
                // unknown type.
                Type t = TypeUtils.FindType(ie.GetAttribute(TypeAttribute));
                object item;
                if (t == typeof(string) || (t != null && t.IsPrimitive))
                    item = ReadValue(ie, t);
                else
                    item = ReadObject(ie, null);
                // The typed Add of the collection sets the owner (Parent) of a control or page.
                MethodInfo add = null;
                // The most specific public one-argument Add that accepts the item is chosen. A
                // candidate replaces the current one when its parameter type is the same or more
                // derived, so Add(ReportControl) beats Add(object).
                foreach (MethodInfo m in list.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
                    if (m.Name == "Add" && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(item)
                        && (add == null || add.GetParameters()[0].ParameterType.IsAssignableFrom(m.GetParameters()[0].ParameterType)))
                        add = m;
                if (add != null)
                    add.Invoke(list, new object[] { item });
                else
                    list.Add(item);
            }
        }
    }
}
