/*
 * Compresses each command-line argument through the IClass1 interface and prints one result per
 * line, in argument order.
 */
using System;

namespace Deflate
{
    class Program
    {
        static void Main(string[] args)
        {
            //像COM调用方一样通过接口调用
            IClass1 compressor = new DeflateCompressor();
            foreach (string strSource in args)
            {
                Console.WriteLine(compressor.DeflateCompress(strSource));
            }
        }
    }
}
