/*
 * Reads and writes a line-based EEPROM description format in which each field takes three lines: a
 * '#' title, an ADDR line, and a VALUE line giving byte size and value. TabFile.ParseTabFile turns
 * the text into TabFileEntry objects, and each entry infers its type from the value text and
 * stores typed bytes in the chosen Endian. The first three fields are checked as module ID, block
 * offset and data size. GetDataArray lays the entries' bytes into one image, and SetEEPROMData
 * goes the other way, refreshing each entry from a device image. ConstructTabFileText and
 * CreateTabFile rebuild the text from the kept entries and comment lines. Endian must be set
 * before parsing, since every entry copies it when created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Numerics;

namespace VFP.Forms.EEPROM
{
    /// <summary>
    /// Holds the parsed fields of one tab file; the header properties are filled from specific
    /// entries while ParseTabFile runs.
    /// </summary>
    public class TabFile
    {
        public string FileName { get; protected set; }
        public byte ModuleID { get; protected set; } = 0;
        public byte BlockOffset { get; protected set; } = 0;
        public ushort ActualDataSize { get; protected set; } = 0;
        public bool DigitalSignatureRequired { get; protected set; } = false;
        public byte DigitalSignatureAddress { get; protected set; } = 0;
        public Endian Endian { get; set; }
        public List<TabFileEntry> Entries { get; protected set; } = new List<TabFileEntry>();
        /// <summary>
        /// Entries holds only fields, in file order. TabFileComplete holds the same entry objects
        /// interleaved with standalone comment lines (as strings), and ConstructTabFileText walks
        /// it to rebuild the file.
        /// </summary>
        public List<object> TabFileComplete { get; protected set; } = new List<object>();

        public TabFile()
        {
            Entries = new List<TabFileEntry>();
        }

        /// <summary>
        /// Returns 0 on success and -1 when the file can't be read or any field is malformed. On
        /// -1, Entries and TabFileComplete keep whatever was added before the failure.
        /// </summary>
        public virtual int ParseTabFile(string fileName)
        {
            string[] tabFileText = { };
            Entries.Clear();
            TabFileComplete.Clear();
            ModuleID = 0;
            BlockOffset = 0;
            this.FileName = Path.GetFileName(fileName);
            this.DigitalSignatureRequired = false;
            try
            {
                tabFileText = File.ReadAllLines(fileName);
            }
            catch
            {
                return -1;
            }

            byte tmpAddress;
            int tmpSize;
            string tmpValue;
            string[] lineArray;
            // The bound index + 2 < Length ensures a title always has two lines below it for ADDR
            // and VALUE. The last two lines of a file are therefore only ever read as the ADDR and
            // VALUE lines of a title above them.
            for (int index = 0; index + 2 < tabFileText.Length; ++index)
            {
                if(tabFileText[index].StartsWith("#"))
                {
                    // Every '#' is removed, not just the first, so a line made only of '#'
                    // characters gives an empty name.
                    string tmpName = tabFileText[index].Replace("#", "");
                    // A '#' line followed by another '#' line, or one with no text, is a free
                    // comment. It is kept verbatim in TabFileComplete for rewriting but produces
                    // no entry.
                    if (tabFileText[index+1].StartsWith("#") || string.IsNullOrWhiteSpace(tmpName))
                    {
                        TabFileComplete.Add(tabFileText[index]);
                        continue;
                    }

                    // On success the title consumes the next two lines, and the loop's own ++index
                    // then resumes the scan after the VALUE line.
                    ++index; //ADDR Line
                    lineArray = tabFileText[index].Split(' ');
                    // The address is a single byte, so field offsets are limited to 0–255. A "0x"
                    // prefix selects hex and anything else is decimal, so "ADDR 0x1A" and "ADDR
                    // 26" give the same address.
                    if(lineArray.Length >=2 && lineArray[0] == "ADDR")
                    {
                        if (lineArray[1].StartsWith("0x"))
                        {
                            if (!Byte.TryParse(lineArray[1].Replace("0x", ""), System.Globalization.NumberStyles.HexNumber,
                                null, out tmpAddress))
                            {
                                return -1;
                            }
                        }
                        else if (!Byte.TryParse(lineArray[1], out tmpAddress))
                        {
                            return -1;
                        }

                        ++index; //VALUE Line
                        lineArray = tabFileText[index].Split(' ');
                        if (lineArray.Length >= 3 && lineArray[0] == "VALUE")
                        {
                            if (!Int32.TryParse(lineArray[1], out tmpSize))
                            {
                                return -1;
                            }
                            // Everything after the size is rejoined with spaces, so a quoted
                            // string containing spaces stays whole. For example, VALUE 8 "AB CD"
                            // gives the value "AB CD" with its quotes.
                            tmpValue = string.Join(" ", lineArray, 2, lineArray.Length - 2);

                            // Only size, name, address and endian are known here; the value type
                            // is left null so that SetValue infers it from the text.
                            TabFileEntry temp = new TabFileEntry(tmpAddress, tmpName, tmpSize, _endian: Endian);
                            if (!temp.SetValue(tmpValue))
                            {
                                return -1;
                            }
                            Entries.Add(temp);
                            TabFileComplete.Add(temp);

                            // Header checks go by position. The first entry must be a one-byte
                            // Module ID, and the third must be a two-byte Actual Data Size. The
                            // second becomes BlockOffset only if it matches; otherwise it is an
                            // ordinary field. Contains means the title only has to include these
                            // words. Example: "#Module ID", "ADDR 0x00", "VALUE 1 0x05" gives
                            // ModuleID 5.
                            if (Entries.Count == 1)
                            {
                                if (temp.Name.Contains("Module ID") && temp.ValueType == typeof(Byte))
                                {
                                    ModuleID = temp.ValueBytes[0];
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                            if (Entries.Count == 2 && temp.Name.Contains("Block Offset") && temp.ValueType == typeof(Byte))
                            {
                                BlockOffset = temp.ValueBytes[0];
                            }
                            if (Entries.Count == 3)
                            {
                                if (temp.Name.Contains("Actual Data Size") && temp.ValueType == typeof(UInt16))
                                {
                                    // The size is re-parsed from its text rather than from
                                    // ValueBytes, so the result does not depend on the entry's
                                    // byte order. IsHex decides which parse applies; for example,
                                    // "0x0100" gives 256.
                                    ActualDataSize = temp.IsHex
                                        ? UInt16.Parse(temp.ValueString.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber)
                                        : UInt16.Parse(temp.ValueString);
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                            // Any string field whose title contains Digital Signature, at any
                            // position, sets the flag and records its address; a later match
                            // overwrites an earlier one.
                            if (temp.Name.Contains("Digital Signature") && temp.ValueType == typeof(String))
                            {
                                this.DigitalSignatureRequired = true;
                                this.DigitalSignatureAddress = temp.Address;
                            }
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
                else if(!string.IsNullOrWhiteSpace(tabFileText[index]))
                {
                    // Lines outside a title block must be blank; any other text fails the whole
                    // parse.
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds an ActualDataSize-byte image that is zero wherever no entry writes, and copies
        /// each entry's bytes to its Address. Entries that would run past the end are left out
        /// entirely: with size 16, an entry at 14 of 4 bytes ends at 18 and is skipped. Where
        /// entries overlap, later ones overwrite earlier ones.
        /// </summary>
        public virtual byte[] GetDataArray()
        {
            byte[] data = new byte[this.ActualDataSize];

            foreach (TabFileEntry entry in this.Entries)
            {
                if (entry.Address + entry.ByteSize <= ActualDataSize)
                {
                    Array.Copy(entry.ValueBytes, 0, data, entry.Address, entry.ByteSize);
                }
            }
            return data;
        }

        /// <summary>
        /// Rebuilds the text in original order from TabFileComplete: comment lines as they were,
        /// and each entry as title, ADDR and VALUE lines. Blank lines and removed '#' characters
        /// were not kept while parsing, so they do not come back. Addresses are always written as
        /// two hex digits (26 becomes 0x1A). Values come from ValueString, so a value refreshed by
        /// SetEEPROMData is written in its reformatted form.
        /// </summary>
        public virtual List<string> ConstructTabFileText()
        {
            List<string> text = new List<string>();
            foreach (object entry in this.TabFileComplete)
            {
                if(entry is TabFileEntry)
                {
                    TabFileEntry temp = entry as TabFileEntry;

                    // The constructor split the title at its first '(' into Name and Comment, so
                    // concatenating them restores the title text; a null Comment adds nothing.
                    text.Add("#" + temp.Name + temp.Comment);
                    text.Add(String.Format("ADDR 0x{0:X2}", temp.Address));
                    string tempString;
                    // String values lose their quotes when stored, so the quotes are added back
                    // here. Without them, the next parse would treat the text as a number.
                    if(temp.ValueType == typeof(string))
                    {
                        tempString = "\"" + temp.ValueString + "\"";
                    }
                    else
                    {
                        tempString = temp.ValueString;
                    }
                    text.Add(String.Format("VALUE {0} {1}", temp.ByteSize, tempString));
                }
                else if(entry is string)
                {
                    text.Add((string)entry);
                }
            }
            return text;
        }

        /// <summary>
        /// Overwrites tabFileName with the rebuilt text; I/O exceptions are not caught here.
        /// </summary>
        public virtual void CreateTabFile(string tabFileName)
        {
            File.WriteAllLines(tabFileName, this.ConstructTabFileText().ToArray());
        }

        /// <summary>
        /// Refreshes every entry from a device image. Each entry takes ByteSize bytes starting at
        /// its Address and decodes them with its existing ValueType. Images shorter than 248 bytes
        /// are refused. Returns false at the first entry that won't decode, leaving earlier entries
        /// already updated.
        /// </summary>
        public virtual bool SetEEPROMData(byte[] data)
        {
            if (data.Length < 248)
            {
                return false;
            }
            foreach (TabFileEntry entry in this.Entries)
            {
                // A fresh slice per entry is needed because SetValue(byte[]) may reverse the array
                // it is given in place.
                byte[] temp = new byte[entry.ByteSize];
                Array.Copy(data, entry.Address, temp, 0, entry.ByteSize);
                if (!entry.SetValue(temp))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// One field of a tab file: its address and size, its inferred type, and its value kept both as
    /// text (ValueString) and as raw bytes in the configured byte order (ValueBytes).
    /// </summary>
    public class TabFileEntry
    {
        public byte Address { get; protected set; }
        public string Name { get; protected set; }
        public string Comment { get; protected set; }
        public int ByteSize { get; protected set; }
        public string ValueString { get; protected set; }
        public Type ValueType { get; protected set; }
        public byte[] ValueBytes { get; protected set; }
        public bool IsHex { get; protected set; }
        public Endian Endian { get; set; }

        /// <summary>
        /// Splits the title at the first '(': "Speed (rpm)" gives Name "Speed " and Comment
        /// "(rpm)". Without a '(', Comment stays null. A passed type or hex flag pre-sets how
        /// SetValue reads the text.
        /// </summary>
        public TabFileEntry(byte _address, string title, int _byteSize, Type _valueType = null, bool _isHex = false, Endian _endian = Endian.Big)
        {
            Address = _address;
            int commentIndex = title.IndexOf('(');
            if (commentIndex >= 0)
            {
                Name = title.Substring(0, commentIndex);
                Comment = title.Substring(commentIndex);
            }
            else
            {
                Name = title;
            }
            ByteSize = _byteSize;
            ValueType = _valueType;
            IsHex = _isHex;
            Endian = _endian;
        }

        /// <summary>
        /// Stores both text and bytes, inferring the type from the text or from an already-set
        /// ValueType; returns false when the value doesn't fit the size. Branches are tried in
        /// order: quoted string, then decimal point (float or double), then integers chosen by
        /// ByteSize. Among integers, a '-' or '+' makes the value signed, "0x" makes it hex and
        /// unsigned, and anything else is unsigned decimal.
        /// </summary>
        public bool SetValue(string value)
        {
            if ((value.StartsWith("\"") && value.EndsWith("\"")) || ValueType == typeof(string))
            {
                // All quotes are stripped, and the bytes are zero-padded to ByteSize; for example,
                // "AB" in 4 bytes gives 41 42 00 00 in hex.
                string stringData = value.Replace("\"", "");
                if (stringData.Length <= ByteSize)
                {
                    ValueType = typeof(string);
                    ValueString = stringData;
                    ValueBytes = new byte[ByteSize];
                    Array.Copy(Encoding.ASCII.GetBytes(stringData), ValueBytes, stringData.Length);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            if (value.Contains('.') || ValueType == typeof(float) || ValueType == typeof(double))
            {
                // Only 4 and 8 bytes can hold a floating value, so any other size with a '.'
                // fails. Invariant culture makes '.' the decimal separator whatever the machine's
                // locale.
                if (ByteSize == 4)
                {
                    float number;
                    if (Single.TryParse(value, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out number))
                    {
                        ValueType = typeof(float);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(number);
                        // BitConverter yields the machine's byte order, and reversing it gives
                        // big-endian on a little-endian host: UInt16 0x1234 is stored as 12 34.
                        // The same step follows each numeric parse below.
                        if(Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else { return false; }
                }
                else if (ByteSize == 8)
                {
                    double number;
                    if (double.TryParse(value, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out number))
                    {
                        ValueType = typeof(double);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(number);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else { return false; }
                }
                return false;
            }

            // A one-byte field is always read as an unsigned byte, so a signed value like "-1"
            // fails here.
            if (ByteSize == 1 || ValueType == typeof(byte))
            {
                byte number;
                // If "0x" is present but the hex parse fails, the decimal parse below fails too,
                // so the value is rejected.
                if (value.Contains("0x") && byte.TryParse(value.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, null, out number))
                {
                    // IsHex is only ever set, never cleared, so later formatting of this entry
                    // keeps the hex style.
                    this.IsHex = true;
                    ValueType = typeof(byte);
                    ValueString = value;
                    ValueBytes = new byte[] { number };
                    return true;
                }
                else if (byte.TryParse(value, out number))
                {
                    ValueType = typeof(byte);
                    ValueString = value;
                    ValueBytes = new byte[] { number };
                    return true;
                }
                else { return false; }
            }
            else if (ByteSize == 2)
            {
                short number2Byte;
                // Signed types can't be written in hex. An entry that is already signed stays
                // signed even without a sign character.
                if (value.Contains('-') || value.Contains('+') || ValueType == typeof(short))
                {
                    if (Int16.TryParse(value, out number2Byte))
                    {
                        ValueType = typeof(Int16);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(number2Byte);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else { return false; }
                }
                else
                {
                    UInt16 unumber2Byte;
                    if (value.Contains("0x") && UInt16.TryParse(value.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, null, out unumber2Byte))
                    {
                        this.IsHex = true;
                        ValueType = typeof(UInt16);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(unumber2Byte);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else if (UInt16.TryParse(value, out unumber2Byte))
                    {
                        ValueType = typeof(UInt16);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(unumber2Byte);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                }
                // Reached when neither the hex nor the decimal unsigned parse succeeds.
                return false;
            }
            else if (ByteSize == 4)
            {
                int number4Byte;
                if (value.Contains('-') || value.Contains('+') || ValueType == typeof(int))
                {
                    if (Int32.TryParse(value, out number4Byte))
                    {
                        ValueType = typeof(int);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(number4Byte);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else { return false; }
                }
                else
                {
                    uint unumber4Byte;
                    if (value.Contains("0x") && uint.TryParse(value.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, null, out unumber4Byte))
                    {
                        this.IsHex = true;
                        ValueType = typeof(uint);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(unumber4Byte);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else if (UInt32.TryParse(value, out unumber4Byte))
                    {
                        ValueType = typeof(uint);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(unumber4Byte);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else { return false; }
                }
            }
            else if (ByteSize == 8)
            {
                long number8Byte;
                if (value.Contains('-') || value.Contains('+') || ValueType == typeof(long))
                {
                    if (Int64.TryParse(value, out number8Byte))
                    {
                        ValueType = typeof(Int64);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(number8Byte);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else { return false; }
                }
                else
                {
                    ulong unumber8Byte;
                    if (value.Contains("0x") && UInt64.TryParse(value.Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, null, out unumber8Byte))
                    {
                        this.IsHex = true;
                        ValueType = typeof(UInt64);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(unumber8Byte);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else if (UInt64.TryParse(value, out unumber8Byte))
                    {
                        ValueType = typeof(UInt64);
                        ValueString = value;
                        ValueBytes = BitConverter.GetBytes(unumber8Byte);
                        if (Endian == Endian.Big)
                        {
                            Array.Reverse(ValueBytes);
                        }
                        return true;
                    }
                    else { return false; }
                }
            }
            else
            {
                // Sizes other than 1, 2, 4 and 8 can only hold quoted strings.
                return false;
            }
        }

        /// <summary>
        /// Decodes raw device bytes using the ValueType fixed by an earlier SetValue(string). An
        /// entry that never parsed (ValueType null), or a length that doesn't match the type,
        /// returns false and changes nothing. ValueBytes receives a copy in the given order, and
        /// the text is rebuilt from the decoded value.
        /// </summary>
        public bool SetValue(byte[] value)
        {
            if (ValueType == null)
            { return false; }
            if (ValueType == typeof(string) && value.Length <= ByteSize)
            {
                // For the exact name Digital Signature, only the text is replaced with a
                // placeholder and ValueBytes is left as it was.
                if (Name == "Digital Signature")
                {
                    ValueString = "DigitalSignature";
                }
                else
                {
                    ValueBytes = new byte[value.Length];
                    Array.Copy(value, ValueBytes, value.Length);

                    // NUL padding is dropped from the text, while ValueBytes keeps it.
                    ValueString = Encoding.ASCII.GetString(value).Replace("\0", "");
                }
                return true;
            }
            else if (ValueType == typeof(byte) && value.Length == 1)
            {
                ValueBytes = new byte[value.Length];
                Array.Copy(value, ValueBytes, value.Length);

                if (this.IsHex)
                {
                    // Hex widths are fixed per size (X2, X4, X8, X16), so "0x05" comes back as
                    // "0x05" rather than "0x5".
                    ValueString = String.Format("0x{0:X2}", (byte)value[0]);
                }
                else
                {
                    ValueString = ((byte)value[0]).ToString();
                }
                return true;
            }
            else if (ValueType == typeof(short) && value.Length == 2)
            {
                ValueBytes = new byte[value.Length];
                Array.Copy(value, ValueBytes, value.Length);

                // The copy into ValueBytes is made first so it keeps the device byte order. The
                // caller's array is then reversed in place to feed BitConverter.
                if (Endian == Endian.Big)
                {
                    Array.Reverse(value);
                }

                short tempNumber = BitConverter.ToInt16(value, 0);
                if (tempNumber >= 0)
                {
                    // Non-negative values get a '+', so the text still carries a sign when it is
                    // parsed again and routes to the signed branch.
                    ValueString = String.Format("+{0}", tempNumber);
                }
                else
                {
                    ValueString = tempNumber.ToString();
                }
                return true;
            }
            else if (ValueType == typeof(UInt16) && value.Length == 2)
            {
                ValueBytes = new byte[value.Length];
                Array.Copy(value, ValueBytes, value.Length);

                if (Endian == Endian.Big)
                {
                    Array.Reverse(value);
                }
                if (this.IsHex)
                {
                    ValueString = String.Format("0x{0:X4}", BitConverter.ToUInt16(value, 0));
                }
                else
                {
                    ValueString = BitConverter.ToUInt16(value, 0).ToString();
                }
                
                return true;
            }
            else if (ValueType == typeof(int) && value.Length == 4)
            {
                ValueBytes = new byte[value.Length];
                Array.Copy(value, ValueBytes, value.Length);

                if (Endian == Endian.Big)
                {
                    Array.Reverse(value);
                }

                int tempNumber = BitConverter.ToInt32(value, 0);
                if (tempNumber >= 0)
                {
                    ValueString = String.Format("+{0}", tempNumber);
                }
                else
                {
                    ValueString = tempNumber.ToString();
                }

                return true;
            }
            else if (ValueType == typeof(uint) && value.Length == 4)
            {
                ValueBytes = new byte[value.Length];
                Array.Copy(value, ValueBytes, value.Length);

                if (Endian == Endian.Big)
                {
                    Array.Reverse(value);
                }
                if (this.IsHex)
                {
                    ValueString = String.Format("0x{0:X8}", BitConverter.ToUInt32(value, 0));
                }
                else
                {
                    ValueString = BitConverter.ToUInt32(value, 0).ToString();
                }

                return true;
            }
            else if (ValueType == typeof(float) && value.Length == 4)
            {
                ValueBytes = new byte[value.Length];
                Array.Copy(value, ValueBytes, value.Length);

                if (Endian == Endian.Big)
                {
                    Array.Reverse(value);
                }
                // A whole number such as 2 prints as "2" with no '.', yet it still parses as float
                // later because ValueType is already float.
                ValueString = BitConverter.ToSingle(value, 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                return true;
            }
            else if (ValueType == typeof(long) && value.Length == 8)
            {
                ValueBytes = new byte[value.Length];
                Array.Copy(value, ValueBytes, value.Length);

                if (Endian == Endian.Big)
                {
                    Array.Reverse(value);
                }

                long tempNumber = BitConverter.ToInt64(value, 0);
                // Zero prints as "0" without '+', but it still reparses as long because ValueType
                // is already long.
                if (tempNumber > 0)
                {
                    ValueString = String.Format("+{0}", tempNumber);
                }
                else
                {
                    ValueString = tempNumber.ToString();
                }

                return true;
            }
            else if (ValueType == typeof(ulong) && value.Length == 8)
            {
                ValueBytes = new byte[value.Length];
                Array.Copy(value, ValueBytes, value.Length);

                if (Endian == Endian.Big)
                {
                    Array.Reverse(value);
                }
                if (this.IsHex)
                {
                    ValueString = String.Format("0x{0:X16}", BitConverter.ToUInt64(value, 0));
                }
                else
                {
                    ValueString = BitConverter.ToUInt64(value, 0).ToString();
                }

                return true;
            }
            else if (ValueType == typeof(double) && value.Length == 8)
            {
                ValueBytes = new byte[value.Length];
                Array.Copy(value, ValueBytes, value.Length);

                if (Endian == Endian.Big)
                {
                    Array.Reverse(value);
                }
                ValueString = BitConverter.ToDouble(value, 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
