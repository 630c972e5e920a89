/*
 * Tests the compressor through IClass1: output must be Base64 of raw Deflate data that inflates as
 * UTF-8 back to the input, and null or over-long input must throw ArgumentException.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

namespace Deflate
{
    public class DeflateCompressorTests
    {
        [Fact]
        public void DeflateCompress_RoundTripsTextAtTheCharacterLimit()
        {
            IClass1 compressor = new DeflateCompressor();
            // 8192 characters are accepted, though the CJK half alone is 12288 UTF-8 bytes, so the
            // limit counts characters, not encoded bytes.
            string strSource = new string('压', 4096) + new string('a', 4096);

            byte[] bytTarget = Convert.FromBase64String(compressor.DeflateCompress(strSource));
            using (DeflateStream zip = new DeflateStream(new MemoryStream(bytTarget), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
            {
                Assert.Equal(strSource, reader.ReadToEnd());
            }
        }

        [Fact]
        public void DeflateCompress_RejectsNullAndTooLongText()
        {
            IClass1 compressor = new DeflateCompressor();

            Assert.Throws<ArgumentException>(() => compressor.DeflateCompress(null));
            Assert.Throws<ArgumentException>(() => compressor.DeflateCompress(new string('a', 8193)));
        }
    }
}
