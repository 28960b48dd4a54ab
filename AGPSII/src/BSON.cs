using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BSON
{
    /// <summary>
    /// Writes one BSON document: a little-endian int32 length, the elements, then 0x00. The
    /// elements are gathered in memory and reach the stream only in Finish, because the length
    /// comes first.
    /// </summary>
    public class BSONEncoder
    {
        private readonly Stream s_;
        private readonly MemoryStream body_ = new MemoryStream();
        private readonly BinaryWriter w_;

        public BSONEncoder(Stream s)
        {
            s_ = s;
            w_ = new BinaryWriter(body_, Encoding.UTF8);
        }

        //! Element 0x10: a 32-bit integer.
        public void Write(string name, int value)
        {
            WriteName_(0x10, name);
            w_.Write(value);
        }

        //! Element 0x02: int32 byte count including the closing 0x00, the UTF-8 bytes, 0x00.
        public void Write(string name, string value)
        {
            WriteName_(0x02, name);
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
            w_.Write(bytes.Length + 1);
            w_.Write(bytes);
            w_.Write((byte)0);
        }

        //! Element 0x03: a finished document read from the stream's position onward.
        public void WriteDocument(string name, Stream document)
        {
            WriteName_(0x03, name);
            document.CopyTo(body_);
        }

        //! Writes the whole document to the stream.
        public void Finish()
        {
            w_.Flush();
            BinaryWriter w = new BinaryWriter(s_);
            w.Write((int)body_.Length + 5);
            w.Write(body_.ToArray());
            w.Write((byte)0);
            w.Flush();
        }

        private void WriteName_(byte type, string name)
        {
            w_.Write(type);
            w_.Write(Encoding.UTF8.GetBytes(name));
            w_.Write((byte)0);
        }
    }

    /// <summary>
    /// Reads one BSON document from a stream at construction and answers look-ups by key, in any
    /// order. It knows the element types that the encoder writes: int32, string and document.
    /// </summary>
    public class BSONDecoder
    {
        private readonly Dictionary<string, object> values_ = new Dictionary<string, object>();

        public BSONDecoder(Stream s)
        {
            BinaryReader r = new BinaryReader(s, Encoding.UTF8);
            int length = r.ReadInt32();
            byte[] body = r.ReadBytes(length - 4);
            if (body.Length != length - 4)
                throw new EndOfStreamException("BSON document is shorter than its length");
            Parse_(body);
        }

        private BSONDecoder(byte[] document)
        {
            Parse_(document, 4);
        }

        public bool TryRead(string name, ref int value)
        {
            object o;
            if (values_.TryGetValue(name, out o) && o is int)
            {
                value = (int)o;
                return true;
            }
            return false;
        }

        public bool TryRead(string name, ref string value)
        {
            object o;
            if (values_.TryGetValue(name, out o) && o is string)
            {
                value = (string)o;
                return true;
            }
            return false;
        }

        public bool TryRead(string name, out BSONDecoder value)
        {
            object o;
            values_.TryGetValue(name, out o);
            value = o as BSONDecoder;
            return value != null;
        }

        //! body holds the elements from offset start to the closing 0x00.
        private void Parse_(byte[] body, int start = 0)
        {
            int i = start;
            while (i < body.Length && body[i] != 0)
            {
                byte type = body[i++];
                int name_end = Array.IndexOf(body, (byte)0, i);
                string name = Encoding.UTF8.GetString(body, i, name_end - i);
                i = name_end + 1;
                switch (type)
                {
                    case 0x10:
                        values_[name] = BitConverter.ToInt32(body, i);
                        i += 4;
                        break;
                    case 0x02:
                        int len = BitConverter.ToInt32(body, i);
                        values_[name] = Encoding.UTF8.GetString(body, i + 4, len - 1);
                        i += 4 + len;
                        break;
                    case 0x03:
                        int doc_len = BitConverter.ToInt32(body, i);
                        byte[] doc = new byte[doc_len];
                        Array.Copy(body, i, doc, 0, doc_len);
                        values_[name] = new BSONDecoder(doc);
                        i += doc_len;
                        break;
                    default:
                        throw new InvalidDataException("Unsupported BSON element type " + type);
                }
            }
        }
    }
}
