// Stand-in for Microsoft SQL Server: the TDS encoding of tokens, parameter values and result columns
// that the stand-in server reads and writes.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServer
{
    /// <summary>Writes the little-endian tokens of a tabular result.</summary>
    internal class TokenWriter
    {
        private readonly MemoryStream cData = new MemoryStream();

        public int Length { get { return (int)cData.Length; } }
        public byte[] ToArray() { return cData.ToArray(); }

        public void Byte(byte p) { cData.WriteByte(p); }
        public void Bytes(byte[] p) { cData.Write(p, 0, p.Length); }
        public void UShort(int p) { Byte((byte)p); Byte((byte)(p >> 8)); }
        public void UShortBE(int p) { Byte((byte)(p >> 8)); Byte((byte)p); }
        public void Int(int p) { Bytes(BitConverter.GetBytes(p)); }
        public void Long(long p) { Bytes(BitConverter.GetBytes(p)); }

        public void BVarChar(string p)
        {
            Byte((byte)p.Length);
            Bytes(Encoding.Unicode.GetBytes(p));
        }

        public void USVarChar(string p)
        {
            UShort(p.Length);
            Bytes(Encoding.Unicode.GetBytes(p));
        }

        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public void EnvChange(byte pType, string pNew, string pOld)
        {
            TokenWriter lBody = new TokenWriter();
            lBody.Byte(pType);
            lBody.BVarChar(pNew);
            lBody.BVarChar(pOld);
            Byte(0xE3);
            UShort(lBody.Length);
            Bytes(lBody.ToArray());
        }

        public void EnvChangeCollation()
        {
            Byte(0xE3);
            UShort(1 + 1 + Collation.Length + 1);
            Byte(7);
            Byte((byte)Collation.Length);
            Bytes(Collation);
            Byte(0);
        }

        public void Done(byte pToken, ushort pStatus, ushort pCommand, long pCount)
        {
            Byte(pToken);
            UShort(pStatus);
            UShort(pCommand);
            Long(pCount);
        }

        public void Error(int pNumber, string pMessage)
        {
            TokenWriter lBody = new TokenWriter();
            lBody.Int(pNumber);
            lBody.Byte(1);
            lBody.Byte(16);
            lBody.USVarChar(pMessage);
            lBody.BVarChar("SqlServer");
            lBody.BVarChar("");
            lBody.Int(1);
            Byte(0xAA);
            UShort(lBody.Length);
            Bytes(lBody.ToArray());
        }
    }

    /// <summary>Reads the parameters of an RPC request.</summary>
    internal class TdsReader
    {
        private readonly byte[] cData;
        public int Position;

        public TdsReader(byte[] pData, int pPosition)
        {
            cData = pData;
            Position = pPosition;
        }

        public byte Byte() { return cData[Position++]; }
        public int UShort() { int l = BitConverter.ToUInt16(cData, Position); Position += 2; return l; }
        public int Int() { int l = BitConverter.ToInt32(cData, Position); Position += 4; return l; }

        public byte[] Bytes(int pCount)
        {
            byte[] l = new byte[pCount];
            Buffer.BlockCopy(cData, Position, l, 0, pCount);
            Position += pCount;
            return l;
        }

        public string Chars(int pCount)
        {
            string l = Encoding.Unicode.GetString(cData, Position, pCount * 2);
            Position += pCount * 2;
            return l;
        }

        /// <summary>A TYPE_INFO and the value after it, as a .NET value (null for NULL).</summary>
        public object TypedValue()
        {
            // Only the types listed below are read, and any other, such as xml, throws
            // NotSupportedException, where SQL Server accepts them as parameters.
            byte lType = Byte();
            switch (lType)
            {
                case 0x30: return Bytes(1)[0];
                case 0x32: return Bytes(1)[0] != 0;
                case 0x34: return BitConverter.ToInt16(Bytes(2), 0);
                case 0x38: return BitConverter.ToInt32(Bytes(4), 0);
                case 0x7F: return BitConverter.ToInt64(Bytes(8), 0);
                case 0x3B: return (double)BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x24:
                case 0x26:
                case 0x68:
                case 0x6D:
                case 0x6F:
                    {
                        Byte();
                        int lLength = Byte();
                        if (lLength == 0) return null;
                        byte[] lValue = Bytes(lLength);
                        switch (lType)
                        {
                            case 0x24: return new Guid(lValue);
                            case 0x68: return lValue[0] != 0;
                            case 0x6D: return lLength == 4 ? BitConverter.ToSingle(lValue, 0) : BitConverter.ToDouble(lValue, 0);
                            case 0x6F:
                                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(lValue, 0))
                                    .AddMilliseconds(BitConverter.ToUInt32(lValue, 4) * 10.0 / 3.0);
                            default:
                                long lInt = 0;
                                for (int i = lLength - 1; i >= 0; i--) lInt = (lInt << 8) | lValue[i];
                                if (lLength == 1) return (byte)lInt;
                                if (lLength == 2) return (short)lInt;
                                if (lLength == 4) return (int)lInt;
                                return lInt;
                        }
                    }
                case 0x6A:
                case 0x6C:
                    {
                        Byte();
                        Byte();
                        int lScale = Byte();
                        int lLength = Byte();
                        if (lLength == 0) return null;
                        bool lPositive = Byte() == 1;
                        byte[] lMag = Bytes(lLength - 1);
                        byte[] l16 = new byte[16];
                        Buffer.BlockCopy(lMag, 0, l16, 0, Math.Min(12, lMag.Length));
                        return new decimal(BitConverter.ToInt32(l16, 0), BitConverter.ToInt32(l16, 4), BitConverter.ToInt32(l16, 8), !lPositive, (byte)lScale);
                    }
                case 0x28:
                    {
                        int lLength = Byte();
                        if (lLength == 0) return null;
                        byte[] lDays = Bytes(3);
                        return new DateTime(1, 1, 1).AddDays(lDays[0] | (lDays[1] << 8) | (lDays[2] << 16));
                    }
                case 0x29:
                case 0x2A:
                    {
                        int lScale = Byte();
                        int lLength = Byte();
                        if (lLength == 0) return null;
                        byte[] lValue = Bytes(lLength);
                        int lTimeLength = lType == 0x29 ? lLength : lLength - 3;
                        long lTime = 0;
                        for (int i = lTimeLength - 1; i >= 0; i--) lTime = (lTime << 8) | lValue[i];
                        for (int i = lScale; i < 7; i++) lTime *= 10;
                        if (lType == 0x29) return new TimeSpan(lTime);
                        int lDays = lValue[lTimeLength] | (lValue[lTimeLength + 1] << 8) | (lValue[lTimeLength + 2] << 16);
                        return new DateTime(1, 1, 1).AddDays(lDays).AddTicks(lTime);
                    }
                case 0xA5:
                case 0xA7:
                case 0xAD:
                case 0xAF:
                case 0xE7:
                case 0xEF:
                    {
                        int lMax = UShort();
                        bool lText = lType == 0xA7 || lType == 0xAF || lType == 0xE7 || lType == 0xEF;
                        if (lText) Bytes(5);
                        byte[] lValue;
                        if (lMax == 0xFFFF)
                        {
                            long lTotal = BitConverter.ToInt64(Bytes(8), 0);
                            if (lTotal == -1) return null;
                            MemoryStream lAll = new MemoryStream();
                            for (int lChunk = Int(); lChunk != 0; lChunk = Int()) lAll.Write(Bytes(lChunk), 0, lChunk);
                            lValue = lAll.ToArray();
                        }
                        else
                        {
                            int lLength = UShort();
                            if (lLength == 0xFFFF) return null;
                            lValue = Bytes(lLength);
                        }
                        if (lType == 0xE7 || lType == 0xEF) return Encoding.Unicode.GetString(lValue);
                        // Non-Unicode text is decoded as code page 1252 whatever collation came
                        // before it, here and for text and ntext-less legacy types below, whereas
                        // SQL Server decodes by the collation's code page.
                        if (lText) return Encoding.GetEncoding(1252).GetString(lValue);
                        return lValue;
                    }
                case 0x22:
                case 0x23:
                case 0x63:
                    {
                        Int();
                        if (lType != 0x22) Bytes(5);
                        int lLength = Int();
                        if (lLength == -1) return null;
                        byte[] lValue = Bytes(lLength);
                        if (lType == 0x63) return Encoding.Unicode.GetString(lValue);
                        if (lType == 0x23) return Encoding.GetEncoding(1252).GetString(lValue);
                        return lValue;
                    }
                default:
                    throw new NotSupportedException("TDS type 0x" + lType.ToString("X2", CultureInfo.InvariantCulture));
            }
        }
    }

    /// <summary>How a result column goes out: chosen from the column's declared T-SQL type, else from its values.</summary>
    internal class ColumnType
    {
        private enum Kind { Guid, Bit, Int, BigInt, Float, Decimal, Text, Binary }

        private Kind cKind;
        private int cScale;

        /// <summary>pDeclared: the declared type without its (precision, scale), as SQLite reports it.</summary>
        public static ColumnType Of(string pDeclared, object pSample, System.Collections.Generic.IEnumerable<object> pValues)
        {
            // Date and time columns go out as text, and every character column as nvarchar(max)
            // whatever its declared length, where SQL Server sends the declared type and length;
            // an undeclared column's type is taken here from its first non-null value.
            string lDecl = (pDeclared ?? "").ToUpperInvariant().Trim();
            ColumnType lType = new ColumnType();
            if (lDecl.StartsWith("UNIQUEIDENTIFIER")) lType.cKind = Kind.Guid;
            else if (lDecl == "BIT") lType.cKind = Kind.Bit;
            else if (lDecl == "BIGINT" || lDecl == "INTEGER") lType.cKind = Kind.BigInt;
            else if (lDecl.EndsWith("INT")) lType.cKind = Kind.Int;
            else if (lDecl == "FLOAT" || lDecl == "REAL") lType.cKind = Kind.Float;
            else if (lDecl.StartsWith("NUMERIC") || lDecl.StartsWith("DECIMAL"))
            {
                // The scale goes with the column: the largest the stored values need.
                lType.cKind = Kind.Decimal;
                try
                {
                    foreach (object lValue in pValues)
                    {
                        if (lValue is DBNull) continue;
                        int lScale = (decimal.GetBits(Convert.ToDecimal(lValue, CultureInfo.InvariantCulture))[3] >> 16) & 0xFF;
                        lType.cScale = Math.Max(lType.cScale, Math.Min(lScale, 18));
                    }
                }
                catch (OverflowException)
                {
                    // A decimal column holding a value beyond .NET's decimal range is sent as
                    // float, where SQL Server would still send numeric.
                    lType.cKind = Kind.Float;
                }
            }
            else if (lDecl.Contains("CHAR") || lDecl.Contains("TEXT") || lDecl.StartsWith("DATE") || lDecl.StartsWith("TIME")) lType.cKind = Kind.Text;
            else if (lDecl.Contains("BINARY") || lDecl == "BLOB" || lDecl == "IMAGE") lType.cKind = Kind.Binary;
            else if (pSample is long) lType.cKind = Kind.BigInt;
            else if (pSample is double) lType.cKind = Kind.Float;
            else if (pSample is byte[]) lType.cKind = Kind.Binary;
            else lType.cKind = Kind.Text;
            return lType;
        }

        public void WriteTypeInfo(TokenWriter pOut)
        {
            switch (cKind)
            {
                case Kind.Guid: pOut.Byte(0x24); pOut.Byte(16); break;
                case Kind.Bit: pOut.Byte(0x68); pOut.Byte(1); break;
                case Kind.Int: pOut.Byte(0x26); pOut.Byte(4); break;
                case Kind.BigInt: pOut.Byte(0x26); pOut.Byte(8); break;
                case Kind.Float: pOut.Byte(0x6D); pOut.Byte(8); break;
                // Precision is always sent as 38, and the scale is the largest the values use,
                // where SQL Server sends the column's declared precision and scale.
                case Kind.Decimal: pOut.Byte(0x6C); pOut.Byte(17); pOut.Byte(38); pOut.Byte((byte)cScale); break;
                case Kind.Text: pOut.Byte(0xE7); pOut.UShort(0xFFFF); pOut.Bytes(TokenWriter.Collation); break;
                case Kind.Binary: pOut.Byte(0xA5); pOut.UShort(0xFFFF); break;
            }
        }

        public void WriteValue(TokenWriter pOut, object pValue)
        {
            bool lNull = pValue == null || pValue is DBNull;
            switch (cKind)
            {
                case Kind.Guid:
                    if (lNull) { pOut.Byte(0); break; }
                    pOut.Byte(16);
                    pOut.Bytes((pValue is byte[] && ((byte[])pValue).Length == 16 ? new Guid((byte[])pValue) : new Guid(Convert.ToString(pValue, CultureInfo.InvariantCulture))).ToByteArray());
                    break;
                case Kind.Bit:
                    if (lNull) { pOut.Byte(0); break; }
                    pOut.Byte(1);
                    pOut.Byte(ToBool(pValue) ? (byte)1 : (byte)0);
                    break;
                case Kind.Int:
                    if (lNull) { pOut.Byte(0); break; }
                    pOut.Byte(4);
                    pOut.Int(Convert.ToInt32(pValue, CultureInfo.InvariantCulture));
                    break;
                case Kind.BigInt:
                    if (lNull) { pOut.Byte(0); break; }
                    pOut.Byte(8);
                    pOut.Long(Convert.ToInt64(pValue, CultureInfo.InvariantCulture));
                    break;
                case Kind.Float:
                    if (lNull) { pOut.Byte(0); break; }
                    pOut.Byte(8);
                    pOut.Bytes(BitConverter.GetBytes(Convert.ToDouble(pValue, CultureInfo.InvariantCulture)));
                    break;
                case Kind.Decimal:
                    {
                        if (lNull) { pOut.Byte(0); break; }
                        decimal lValue = Math.Round(Convert.ToDecimal(pValue, CultureInfo.InvariantCulture), cScale, MidpointRounding.AwayFromZero);
                        decimal lMagnitude = Math.Abs(lValue);
                        for (int i = 0; i < cScale; i++) lMagnitude *= 10;
                        int[] lBits = decimal.GetBits(decimal.Truncate(lMagnitude));
                        pOut.Byte(17);
                        pOut.Byte(lValue < 0 ? (byte)0 : (byte)1);
                        pOut.Int(lBits[0]);
                        pOut.Int(lBits[1]);
                        pOut.Int(lBits[2]);
                        pOut.Int(0);
                        break;
                    }
                case Kind.Text:
                    if (lNull) { pOut.Long(-1); break; }
                    WritePlp(pOut, Encoding.Unicode.GetBytes(Convert.ToString(pValue, CultureInfo.InvariantCulture)));
                    break;
                case Kind.Binary:
                    if (lNull) { pOut.Long(-1); break; }
                    WritePlp(pOut, pValue as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(pValue, CultureInfo.InvariantCulture)));
                    break;
            }
        }

        private static bool ToBool(object pValue)
        {
            if (pValue is string)
            {
                string l = ((string)pValue).Trim().ToUpperInvariant();
                return l == "1" || l == "TRUE";
            }
            return Convert.ToDouble(pValue, CultureInfo.InvariantCulture) != 0;
        }

        private static void WritePlp(TokenWriter pOut, byte[] pData)
        {
            pOut.Long(pData.Length);
            if (pData.Length > 0)
            {
                pOut.Int(pData.Length);
                pOut.Bytes(pData);
            }
            pOut.Int(0);
        }
    }
}
