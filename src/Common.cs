/*
 * Defines a menu entry record, an event payload for link clicks, and static helpers that turn
 * objects into bytes or XML text and back again. The binary helpers run BinaryFormatter over a
 * MemoryStream, and Clone writes and reads in one stream to get a deep copy of a serializable
 * graph. The XML helpers use XmlSerializer, and TryParse wraps Parse to return a fallback the
 * caller supplies. A null input gives null from each helper, and Parse also treats an empty string
 * as null.
 */
using System;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace MELDADEX.RMSPOP.Common
{
    #region MenuTreeItem
    public class MenuTreeItem
    {
        public string Key;
        public string Title;
        public MenuTreeItemType EntryType;
        public string Parent;
        public object Icon;
        public bool NewGroup;
        public int Priority;
        public int Subtype;
        public bool Enabled;

        /// <summary>
        /// The other fields keep their defaults: Parent and Icon are null, Priority and Subtype are
        /// 0, and NewGroup and Enabled are false.
        /// </summary>
        public MenuTreeItem(string key, string title)
        {
            Key = key;
            Title = title;
        }

        public MenuTreeItem(string key, string title, MenuTreeItemType type,
            string parent, object icon, bool newgroup)
        {
            Key = key;
            Title = title;
            EntryType = type;
            Parent = parent;
            Icon = icon;
            NewGroup = newgroup;
        }

        /// <summary>
        /// Chains to the six-argument constructor and then sets Enabled, because the other
        /// constructors leave it false.
        /// </summary>
        public MenuTreeItem(string key, string title, MenuTreeItemType type,
            string parent, object icon, bool newgroup, bool enabled)
            : this(key, title, type, parent, icon, newgroup)
        {
            Enabled = enabled;
        }
    }
    #endregion

    #region HyperLinkEventArgs
    public class HyperLinkEventArgs : EventArgs
    {
        public readonly string HyperLink;
        /// <summary>
        /// Handled is not readonly, so a handler can set it to report that it has dealt with the
        /// link.
        /// </summary>
        public bool Handled;

        public HyperLinkEventArgs(string hyperlink)
        {
            HyperLink = hyperlink;
        }
    }
    #endregion

    #region Object Encoding
    public static class ObjectEncoder
    {
        #region Binary Encoding

        public static byte[] Serialize(object obj)
        {
            byte[] ret;

            if (obj != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter serializer = new BinaryFormatter();
                    // Throws if any object in the graph has a type that is not marked
                    // serializable.
                    serializer.Serialize(ms, obj);
                    ret = ms.ToArray();
                }
            }
            else ret = null;

            return ret;
        }

        public static object Deserialize(byte[] obj)
        {
            if (obj == null)
                return null;

            using (MemoryStream ms = new MemoryStream(obj))
            {
                BinaryFormatter deserializer = new BinaryFormatter();
                return deserializer.Deserialize(ms);
            }
        }

        public static object Clone(object obj)
        {
            object ret;

            if (obj != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Serialize(ms, obj);
                    // Rewinds the stream so Deserialize reads the bytes just written; without this
                    // it would start reading at the end of the stream.
                    ms.Position = 0;
                    ret = serializer.Deserialize(ms);
                }
            }
            else ret = null;

            return ret;
        }

        #endregion

        #region Xml Encoding

        public static string ToString(object obj)
        {
            string ret;

            if (obj != null)
            {
                // StringWriter reports UTF-16 as its encoding, so the XML declaration in the
                // result says utf-16.
                using (StringWriter sw = new StringWriter(CultureInfo.InvariantCulture))
                {
                    // Uses the runtime type, not a declared one, so the root element and members
                    // match the actual object.
                    XmlSerializer serializer = new XmlSerializer(obj.GetType());
                    serializer.Serialize(sw, obj);
                    ret = sw.ToString();
                }
            }
            else ret = null;

            return ret;
        }

        public static object Parse(string obj, Type type)
        {
            // Null and empty input both return null instead of throwing.
            if (string.IsNullOrEmpty(obj))
                return null;

            using (StringReader sr = new StringReader(obj))
            {
                XmlSerializer deserializer = new XmlSerializer(type);
                return deserializer.Deserialize(sr);
            }
        }

        /// <summary>
        /// Any exception from Parse, such as one from malformed XML, returns err. Null or empty
        /// input still returns null, not err.
        /// </summary>
        public static object TryParse(string obj, Type type, object err)
        {
            try
            {
                return Parse(obj, type);
            }
            catch
            {
                return err;
            }
        }

        #endregion
    }
    #endregion
}
