/*
 * Pins down the conversion and encoding helpers. It covers enum conversion from numbers, numeric
 * text and names, with and without a fallback, and the exceptions raised without one. It also
 * covers binary and XML round trips of a serializable item, a config file written, read and read
 * again after deletion, and encryption of text to hex.
 */
using System;
using System.Collections;
using System.IO;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class EncodingTests
    {
        [Fact]
        public void ObjectAndTextToEnum()
        {
            Assert.Equal(StoreType.HQ, ConvertExt.ObjectToEnum<StoreType>(1));
            Assert.Equal(StoreType.HQ, ConvertExt.ObjectToEnum<StoreType>("1"));
            Assert.Equal(LogonResult.Abort, ConvertExt.ObjectToEnum(2, typeof(LogonResult)));
            // With a fallback, an undefined value such as 9, or null, gives the fallback instead
            // of an exception.
            Assert.Equal(StoreType.HQ, ConvertExt.ObjectToEnum(9, StoreType.HQ));
            Assert.Equal(StoreType.HQ, ConvertExt.ObjectToEnum(null, StoreType.HQ));
            Assert.Equal(LogonResult.Fail, ConvertExt.ObjectToEnum(9, typeof(LogonResult), LogonResult.Fail));
            Assert.Equal(StoreType.HQ, ConvertExt.TextToEnum<StoreType>("HQ"));
            // Names match without regard to case, since "hq" gives HQ although the fallback is QS;
            // empty text gives the fallback.
            Assert.Equal(StoreType.HQ, ConvertExt.TextToEnum("hq", StoreType.QS));
            Assert.Equal(StoreType.HQ, ConvertExt.TextToEnum("", StoreType.HQ));
            Assert.Equal(2, ConvertExt.EnumToObject(LogonResult.Abort));
            Assert.Equal("Abort", ConvertExt.EnumToText(LogonResult.Abort));
        }

        [Fact]
        public void EnumConversionErrors()
        {
            // Without a fallback, an undefined number or unknown name throws
            // ArgumentOutOfRangeException, null or empty input throws ArgumentNullException, and a
            // non-enum type argument throws ArgumentException.
            Assert.Throws<ArgumentOutOfRangeException>(() => ConvertExt.ObjectToEnum<StoreType>(9));
            Assert.Throws<ArgumentNullException>(() => ConvertExt.ObjectToEnum<StoreType>(null));
            Assert.Throws<ArgumentOutOfRangeException>(() => ConvertExt.ObjectToEnum(9, typeof(LogonResult)));
            Assert.Throws<ArgumentOutOfRangeException>(() => ConvertExt.TextToEnum<StoreType>("Shop"));
            Assert.Throws<ArgumentNullException>(() => ConvertExt.TextToEnum<StoreType>(""));
            Assert.Throws<ArgumentException>(() => ConvertExt.ObjectToEnum<int>(1));
            Assert.Throws<ArgumentException>(() => ConvertExt.EnumToText(5));
            Assert.Throws<ArgumentNullException>(() => ConvertExt.EnumToObject(null));
            Assert.Throws<ArgumentNullException>(() => ConvertExt.ObjectToClass<string>(5));
        }

        [Serializable]
        public class Item
        {
            public string Code;
            public decimal Price;
        }

        [Fact]
        public void ObjectEncoderRoundTrips()
        {
            var item = new Item { Code = "A1", Price = 2.5M };
            var copy = (Item)ObjectEncoder.Deserialize(ObjectEncoder.Serialize(item));
            Assert.Equal("A1", copy.Code);
            var clone = (Item)ObjectEncoder.Clone(item);
            Assert.NotSame(item, clone);
            Assert.Equal(2.5M, clone.Price);
            Assert.Null(ObjectEncoder.Serialize(null));

            string xml = ObjectEncoder.ToString(item);
            Assert.Equal(2.5M, ((Item)ObjectEncoder.Parse(xml, typeof(Item))).Price);
            // Unparsable XML gives the fallback passed in, but empty text gives null, not the
            // fallback.
            Assert.Equal("err", ObjectEncoder.TryParse("<broken", typeof(Item), "err"));
            Assert.Null(ObjectEncoder.TryParse("", typeof(Item), "err"));
        }

        [Fact]
        public void ConfigFileWriteThenRead()
        {
            string path = Path.GetTempFileName();
            try
            {
                ConfigFile.Write(path, new Hashtable { { "Server", "hq01" }, { "Port", 1433 } });
                Hashtable read = ConfigFile.Read(path);
                Assert.Equal(2, read.Count);
                Assert.Equal("hq01", read["Server"]);
                // Values come back as strings, so the int 1433 reads as "1433".
                Assert.Equal("1433", read["Port"]);
            }
            finally { File.Delete(path); }
            // Reading a file that is gone gives an empty table rather than an exception.
            Assert.Empty(ConfigFile.Read(path));
        }

        [Fact]
        public void EncryptDecryptRoundTrip()
        {
            string secret = CryptoManagement.Encrypt("Café – 5€");
            Assert.Matches("^[0-9A-F]+$", secret);
            // The text is upper-case hex whose length divides by 16, so whole groups of 8 bytes;
            // the accented and euro characters check that non-ASCII text survives.
            Assert.Equal(0, secret.Length % 16);
            Assert.Equal("Café – 5€", CryptoManagement.Decrypt(secret));
            // null goes both ways to an empty string.
            Assert.Equal("", CryptoManagement.Encrypt(null));
            Assert.Equal("", CryptoManagement.Decrypt(null));
        }
    }
}
