/*
 * Exposes a COM-callable method through IClass1 that UTF-8 encodes a string, compresses it with
 * raw Deflate into a memory buffer and returns the bytes as Base64.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace Deflate
{
    //定义COM可以调用的类接口
    [Guid("C8CFCA82-38DA-4614-8B41-6CE018F0F9B8")]
    public interface IClass1
    {
        string DeflateCompress(string strSource);
    }

    //设定类标志
    [Guid("87CFF0CB-7C04-4C02-B909-B5C6023B7AC5")]
    //指定一个类或接口对于非托管代码是否可见
    [ComVisible(true)]
    //设置非托管代码可见的类接口的类型
    [ClassInterface(ClassInterfaceType.None)]
    public class DeflateCompressor : IClass1
    {
        public string DeflateCompress(string strSource)
        {
            // The limit counts UTF-16 characters, not UTF-8 bytes, so the encoded input can exceed
            // 8192 bytes.
            if (strSource == null || strSource.Length > 8192)
            {
                throw new ArgumentException("字符串为空或长度太大！");
            }

            byte[] bytSource = Encoding.UTF8.GetBytes(strSource);
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // leaveOpen is true so ms stays readable after the Deflate stream is disposed.
                using (System.IO.Compression.DeflateStream zip = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Compress, true))
                {
                    zip.Write(bytSource, 0, bytSource.Length);
                    // Closing flushes the final compressed block, which must happen before ToArray
                    // reads the buffer.
                    zip.Close();
                }
                byte[] bytTarget = ms.ToArray();
                ms.Close();
                return Convert.ToBase64String(bytTarget);
            }
        }

    }
}
