/*
 * Reads attachment and named-property data out of a PST-style store. An Attachment reads values
 * from its property table by integer tag. Its content sits either inline in property item 14081 or
 * behind a descriptor that is looked up in an AttachmentDictionary. AttachmentDescriptor decodes
 * one descriptor record and reads, on demand, the stream it points to inside the PstFile.
 * NamedPropertyReader turns one binary property into an array of loaded objects or name/set/value
 * triples. DescriptorTable is shared by an attachment and any embedded object built from it, and
 * GetEmbeddedMessage adds more descriptors to it before that object is created.
 */
namespace App.Mail
{
    using System;
    using System.IO;
    using App.Text;
    using MailBee.Outlook;

    /// <summary>
    /// Wraps one attachment's property table; each accessor reads one integer, date or string
    /// property by numeric tag through the base-class getters.
    /// </summary>
    internal class Attachment : PstObject
    {
        /// <summary>
        /// These values are compared with property 14085, the value AttachMethod returns; inside
        /// this class only AttachEmbeddedMessage is tested.
        /// </summary>
        public const int AttachNone = 0;
        public const int AttachByValue = 1;
        public const int AttachByReference = 2;
        public const int AttachEmbeddedMessage = 5;
        public const int AttachOle = 4;
        public const int AttachByResolve = 3;
        public const int AttachByWebReference = 6;

        public virtual int AttachNumber()
        {
            return this.GetIntValue(3617);
        }

        public override DateTime CreationTime()
        {
            return this.GetDateValue(12295);
        }

        public virtual DateTime ModificationTime()
        {
            return this.GetDateValue(12296);
        }

        /// <summary>
        /// Returns null unless property 14085 equals AttachEmbeddedMessage. Item 14081 is then
        /// handled by type: type 258 with inline data becomes a stream over those bytes, and an
        /// external item of type 258 yields null. Type 13 holds a descriptor key, and the stream is
        /// opened on that descriptor. Any other type also ends in null, as does a parse failure
        /// that throws MailBeePstException.
        /// </summary>
        public virtual EmbeddedObject GetEmbeddedMessage()
        {
            PstStream stream = null;
            if (this.GetIntValue(14085) == AttachEmbeddedMessage)
            {
                PropertyItem item = ItemLookup.GetItem(14081);
                if (item.PropertyType == 258)
                {
                    if (!item.IsExternal)
                    {
                        stream = new PstStream(OwnerFile, item.Data);
                    }
                }
                else if (item.PropertyType == 13)
                {
                    // The first four bytes of the item's data are the key into DescriptorTable.
                    int n = (int) PstObject.ReadUInt(item.Data, 0, 4);
                    AttachmentDescriptor descriptor = DescriptorTable[n];
                    stream = new PstStream(OwnerFile, descriptor);
                    // The embedded object's own descriptors are merged into the shared table
                    // before CreateObject below receives it, so the nested object can resolve its
                    // references; entries already present keep their values.
                    DescriptorTable.MergeFrom(OwnerFile.LoadDescriptors(descriptor.DescriptorId));
                }
                if (stream == null)
                {
                    return null;
                }
                // Only MailBeePstException is caught here, and it is turned into null; any other
                // exception from parsing reaches the caller.
                try
                {
                    PropertyTable table = new PropertyTable(stream);
                    return PstObject.CreateObject(OwnerFile, ParentItem, table, DescriptorTable);
                }
                catch (MailBeePstException)
                {
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Empty content is rejected first. External content is streamed from the descriptor named
        /// by DescriptorRef. Inline content wraps item.Data, passing the negation of IsRawData() as
        /// the stream's third argument.
        /// </summary>
        public virtual Stream OpenContentStream()
        {
            // ContentSize can itself throw when an external descriptor is missing, so that error
            // comes before the empty-content error.
            if (this.ContentSize() == 0)
            {
                throw new MailBeePstParsingException(MailBee.Resources.Instance.ErrorDesc_OutlookPstAttachmentIsEmpty, 0x4ba);
            }
            PropertyItem item = ItemLookup.GetItem(14081);
            if (item.IsExternal)
            {
                AttachmentDescriptor descriptor = DescriptorTable[item.DescriptorRef];
                return new PstStream(OwnerFile, descriptor);
            }
            return new PstStream(OwnerFile, item.Data, !item.IsRawData());
        }

        /// <summary>
        /// For external content the size comes from the file's stream length at the descriptor's
        /// ContentOffset, without reading the bytes. Inline content is measured by
        /// item.Data.Length.
        /// </summary>
        public virtual int ContentSize()
        {
            PropertyItem item = ItemLookup.GetItem(14081);
            if (item.IsExternal)
            {
                AttachmentDescriptor descriptor = DescriptorTable[item.DescriptorRef];
                if (descriptor == null)
                {
                    // A missing descriptor is reported with the unresolved DescriptorRef in the
                    // message, using a different exception type than the empty-content check.
                    throw new MailBeeOutlookMsgParsingException(string.Format(MailBee.Resources.Instance.ErrorDesc_OutlookPstMissingAttachmentDescriptorItemFor0, item.DescriptorRef), 0x4ba);
                }
                return descriptor.GetSize();
            }
            return item.Data.Length;
        }

        public virtual string DisplayName()
        {
            return this.GetStringValue(12289);
        }

        public virtual int AttachMethod()
        {
            return this.GetIntValue(14085);
        }

        public virtual int AttachOrdinal()
        {
            return this.GetIntValue(3616);
        }

        public virtual int RenderingPosition()
        {
            return this.GetIntValue(14091);
        }

        public virtual string Filename()
        {
            return this.GetStringValue(14084);
        }

        public virtual string LongFilename()
        {
            return this.GetStringValue(14087);
        }

        public virtual int AttachFlags()
        {
            return this.GetIntValue(14100);
        }

        public virtual string MimeType()
        {
            return this.GetStringValue(14094);
        }

        public virtual string ContentId()
        {
            return this.GetStringValue(14098);
        }

        public virtual int AttachSize()
        {
            return this.GetIntValue(3616);
        }

        /// <summary>
        /// Passes a null parent node to the base constructor, along with the file, the property
        /// table and the descriptor table.
        /// </summary>
        internal Attachment(PstFile file, PropertyTable properties, AttachmentDictionary descriptors) : base(file, null, properties, descriptors)
        {
        }

        public string Comment()
        {
            return this.GetStringValue(12292);
        }

        /// <summary>
        /// IsHidden, IsRendered and IsProtected test bits 1, 2 and 4 of property 14100, the value
        /// AttachFlags returns; for example, flags 5 give hidden and protected but not rendered.
        /// </summary>
        public bool IsHidden()
        {
            return (this.GetIntValue(14100) & 1) > 0;
        }

        public bool IsRendered()
        {
            return (this.GetIntValue(14100) & 2) > 0;
        }

        public bool IsProtected()
        {
            return (this.GetIntValue(14100) & 4) > 0;
        }

        public string Tag()
        {
            return this.GetStringValue(14102);
        }
    }
}

namespace App.Text
{
    using System;
    using System.Collections;
    using MailBee;

    /// <summary>
    /// Maps integer keys to AttachmentDescriptor values through DictionaryBase. The getter returns
    /// null for an absent key, as the underlying hashtable does. The setter overwrites an existing
    /// entry, while AddAttachment throws on a duplicate key. Both reject a null descriptor.
    /// </summary>
    internal class AttachmentDictionary : DictionaryBase
    {
        public AttachmentDescriptor this[int key]
        {
            get
            {
                return (AttachmentDescriptor) base.Dictionary[key];
            }
            set
            {
                if (value == null)
                {
                    throw new MailBeeInvalidArgumentException(0x15);
                }
                base.Dictionary[key] = value;
            }
        }

        public void AddAttachment(int key, AttachmentDescriptor descriptor)
        {
            if (descriptor == null)
            {
                throw new MailBeeInvalidArgumentException(0x15);
            }
            base.Dictionary.Add(key, descriptor);
        }

        /// <summary>
        /// Copies only keys that are absent here, so on a clash the entry already in this
        /// dictionary is kept.
        /// </summary>
        public void MergeFrom(AttachmentDictionary other)
        {
            if (other == null)
            {
                throw new MailBeeInvalidArgumentException(0x15);
            }
            foreach (int key in other.Keys())
            {
                if (!base.Dictionary.Contains(key))
                {
                    base.Dictionary.Add(key, other[key]);
                }
            }
        }

        public bool ContainsKey(int key)
        {
            return base.Dictionary.Contains(key);
        }

        public ICollection Keys()
        {
            return base.Dictionary.Keys;
        }
    }
}

namespace App.Text
{
    using System;
    using App.Strings;

    /// <summary>
    /// Decoded from one record in a byte buffer; ContentOffset locates the descriptor's content
    /// stream in the file. ContentCache and IndexCache hold results so the file is not read again.
    /// </summary>
    internal class AttachmentDescriptor
    {
        internal int Signature;
        internal int ContentOffset;
        internal int DescriptorId;
        internal byte[] ContentCache;
        internal int[] IndexCache;
        private PstFile file;

        /// <summary>
        /// The first call reads the whole stream at ContentOffset and caches it. Later calls return
        /// the same array instance, so a caller that changes it changes what later calls see.
        /// </summary>
        public virtual byte[] GetContent()
        {
            if (this.ContentCache != null)
            {
                return this.ContentCache;
            }
            PstStream stream = this.file.OpenStream(this.ContentOffset);
            byte[] buffer = new byte[(int) stream.Length];
            stream.ReadExact(buffer);
            this.ContentCache = buffer;
            return this.ContentCache;
        }

        /// <summary>
        /// Each block offset is narrowed from long to int; in an unchecked context a value above
        /// int.MaxValue wraps.
        /// </summary>
        public virtual int[] GetIndexes()
        {
            if (this.IndexCache != null)
            {
                return this.IndexCache;
            }
            long[] offsets = this.file.OpenStream(this.ContentOffset).GetBlockOffsets();
            int[] indexes = new int[offsets.Length];
            for (int i = 0; i < offsets.Length; i++)
            {
                indexes[i] = (int) offsets[i];
            }
            return indexes;
        }

        /// <summary>
        /// Asks the file for the stream length only, so it neither reads nor fills ContentCache.
        /// </summary>
        public virtual int GetSize()
        {
            return this.file.GetStreamLength(this.ContentOffset);
        }

        /// <summary>
        /// When GetVersion() returns 14, the three fields are 4 bytes each, at offsets 0, 4 and 8.
        /// Otherwise the signature is still 4 bytes at 0, bytes 4 to 8 are skipped, and the two
        /// later fields are 8-byte reads at 8 and 16, cast to int.
        /// </summary>
        internal AttachmentDescriptor(byte[] data, int offset, PstFile file)
        {
            this.file = file;
            if (file.GetVersion() == 14)
            {
                this.Signature = (int) PstObject.ReadUInt(data, offset, offset + 4);
                // Masking with -2 clears the lowest bit; for example, 0x1235 becomes 0x1234.
                this.ContentOffset = ((int) PstObject.ReadUInt(data, offset + 4, offset + 8)) & -2;
                this.DescriptorId = ((int) PstObject.ReadUInt(data, offset + 8, offset + 12)) & -2;
            }
            else
            {
                this.Signature = (int) PstObject.ReadUInt(data, offset, offset + 4);
                // Casting the 8-byte value to int keeps only its low 32 bits.
                this.ContentOffset = ((int) PstObject.ReadUInt(data, offset + 8, offset + 0x10)) & -2;
                this.DescriptorId = ((int) PstObject.ReadUInt(data, offset + 0x10, offset + 0x18)) & -2;
            }
        }

        public override string ToString()
        {
            return string.Format(StringTable.DescriptorFormat(), this.Signature, this.ContentOffset, this.DescriptorId);
        }
    }
}

namespace Properties
{
    using System;
    using System.Text;
    using App.Mail;
    using App.Strings;
    using App.Text;

    /// <summary>
    /// Parses the binary value of the property id that OwnerFile resolves from 0x8055 and 2. Each
    /// entry is classified by comparing its 16-byte GUID with the two arrays set in the
    /// constructors. Both constructors fill those arrays with identical bytes.
    /// </summary>
    internal class NamedPropertyReader : EmbeddedObject
    {
        private byte[] oneOffEntryGuid;
        private byte[] objectEntryGuid;

        public NamedPropertyReader(PstFile file, ParentNode parent) : base(file, parent)
        {
            this.oneOffEntryGuid = new byte[] { 0x81, 0x2b, 0x1f, 0xa4, 190, 0xa3, 0x10, 0x19, 0x9d, 110, 0, 0xdd, 1, 15, 0x54, 2 };
            this.objectEntryGuid = new byte[] { 0xc0, 0x91, 0xad, 0xd3, 0x51, 0x9d, 0xcf, 0x11, 0xa4, 0xa9, 0, 170, 0, 0x47, 250, 0xa4 };
        }

        public NamedPropertyReader(PstFile file, ParentNode parent, PropertyTable properties, AttachmentDictionary descriptors) : base(file, parent, properties, descriptors)
        {
            this.oneOffEntryGuid = new byte[] { 0x81, 0x2b, 0x1f, 0xa4, 190, 0xa3, 0x10, 0x19, 0x9d, 110, 0, 0xdd, 1, 15, 0x54, 2 };
            this.objectEntryGuid = new byte[] { 0xc0, 0x91, 0xad, 0xd3, 0x51, 0x9d, 0xcf, 0x11, 0xa4, 0xa9, 0, 170, 0, 0x47, 250, 0xa4 };
        }

        /// <summary>
        /// Steps two bytes at a time from position, looking for a 0x00 0x00 pair, which is a UTF-16
        /// terminator. It returns the index of that pair, or the first index at or past data.Length
        /// if none is found. For example, 'A',0,'B',0,0,0 scanned from 0 returns 4.
        /// </summary>
        private int FindTerminator(byte[] data, int position)
        {
            while (position < data.Length)
            {
                if ((data[position] == 0) && (data[position + 1] == 0))
                {
                    break;
                }
                position += 2;
            }
            return position;
        }

        /// <summary>
        /// Arrays of different lengths are unequal without comparing any bytes; otherwise bytes are
        /// compared one by one.
        /// </summary>
        private static bool BytesEqual(byte[] first, byte[] second)
        {
            if (first.Length != second.Length)
            {
                return false;
            }
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Two 2-byte values are read and discarded. Then three null-terminated UTF-16LE strings
        /// follow in the order name, set, value. Each step moves past its 2-byte terminator, and
        /// NextPosition is where the caller resumes reading.
        /// </summary>
        private NamedProperty ReadNamedProperty(byte[] data, int position)
        {
            PstObject.ReadUInt(data, position, position + 2);
            position += 2;
            PstObject.ReadUInt(data, position, position + 2);
            position += 2;
            int nameEnd = this.FindTerminator(data, position);
            byte[] nameBytes = new byte[nameEnd - position];
            Buffer.BlockCopy(data, position, nameBytes, 0, nameBytes.Length);
            string name = Encoding.Unicode.GetString(nameBytes);
            position = nameEnd + 2;
            int setEnd = this.FindTerminator(data, position);
            byte[] setBytes = new byte[setEnd - position];
            Buffer.BlockCopy(data, position, setBytes, 0, setBytes.Length);
            string set = Encoding.Unicode.GetString(setBytes);
            position = setEnd + 2;
            int valueEnd = this.FindTerminator(data, position);
            byte[] valueBytes = new byte[valueEnd - position];
            Buffer.BlockCopy(data, position, valueBytes, 0, valueBytes.Length);
            string value = Encoding.Unicode.GetString(valueBytes);
            position = valueEnd + 2;
            return new NamedProperty { 
                PropertyName = name,
                PropertySet = set,
                ValueText = value,
                NextPosition = position
            };
        }

        /// <summary>
        /// The layout is a 4-byte count, then a 4-byte offset where the entries start. Each entry
        /// is a skipped 4-byte value, a 16-byte GUID and a GUID-specific body. An entry that
        /// matches neither GUID leaves null in its slot, and reading continues right after its
        /// GUID. A missing item gives an empty array.
        /// </summary>
        public object[] ReadPropertyValues()
        {
            int id = OwnerFile.ResolvePropertyId(0x8055, 2);
            PropertyItem item = ItemLookup.GetItem(id);
            object[] values = new object[0];
            if (item != null)
            {
                // Replaces the item's Data with the value from GetBinaryValue before parsing, so
                // the item holds that buffer afterwards.
                item.Data = this.GetBinaryValue(id);
                int index = 0;
                int count = (int) PstObject.ReadUInt(item.Data, index, index + 4);
                index += 4;
                index = (int) PstObject.ReadUInt(item.Data, index, index + 4);
                // A negative count or an out-of-range start offset yields an empty array.
                // Otherwise count is capped by 20-byte units after the start; for example, with
                // 100 bytes, start 8 and count 10, count becomes min(10, 92/20) = 4.
                if ((count < 0) || (index < 0) || (index > item.Data.Length))
                {
                    count = 0;
                }
                else
                {
                    count = Math.Min(count, (item.Data.Length - index) / 0x14);
                }
                values = new object[count];
                for (int i = 0; i < count; i++)
                {
                    PstObject.ReadUInt(item.Data, index, index + 4);
                    index += 4;
                    byte[] guid = new byte[0x10];
                    Buffer.BlockCopy(item.Data, index, guid, 0, guid.Length);
                    index += 0x10;
                    if (BytesEqual(guid, this.objectEntryGuid))
                    {
                        // The object-entry body is one byte, then 4 skipped bytes (only 3 are
                        // read), a 16-byte GUID, a 3-byte object id and one trailing byte, 25
                        // bytes in all.
                        _ = item.Data[index];
                        _ = item.Data[index];
                        _ = item.Data[index];
                        index++;
                        PstObject.ReadUInt(item.Data, index, index + 3);
                        index += 4;
                        byte[] storeGuid = new byte[0x10];
                        Buffer.BlockCopy(item.Data, index, storeGuid, 0, storeGuid.Length);
                        index += 0x10;
                        // A 3-byte read limits the object id to 0xFFFFFF before it is passed to
                        // LoadObject.
                        int objectId = (int) PstObject.ReadUInt(item.Data, index, index + 3);
                        index += 3;
                        _ = item.Data[index];
                        index++;
                        values[i] = PstObject.LoadObject(OwnerFile, objectId);
                    }
                    else if (BytesEqual(guid, this.oneOffEntryGuid))
                    {
                        NamedProperty property = this.ReadNamedProperty(item.Data, index);
                        index = property.NextPosition;
                        values[i] = property;
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Holds one parsed triple, with each string defaulting to StringTable.EmptyValue();
        /// ToDisplayString formats name, set and value, in that order, with
        /// StringTable.NamedPropertyFormat().
        /// </summary>
        internal class NamedProperty
        {
            public int NextPosition;
            public string PropertyName = StringTable.EmptyValue();
            public string PropertySet = StringTable.EmptyValue();
            public string ValueText = StringTable.EmptyValue();

            public string GetPropertyName()
            {
                return this.PropertyName;
            }

            public string GetPropertySet()
            {
                return this.PropertySet;
            }

            public string GetValueText()
            {
                return this.ValueText;
            }

            public string ToDisplayString()
            {
                return string.Format(StringTable.NamedPropertyFormat(), this.PropertyName, this.PropertySet, this.ValueText);
            }
        }
    }
}
