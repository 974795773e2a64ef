using System;
using PrinoVex.Office.Factory;
using PrinoVex.Office.IOffice;

namespace ReaderFactoryExample
{
    /// <summary>
    /// A library caller: asks OfficeReaderFactory for the reader of one file, for the product
    /// configured in App.config.
    /// </summary>
    class Program
    {
        static int Main(string[] p_args)
        {
            if (p_args.Length != 1)
            {
                Console.Error.WriteLine("Usage: ReaderFactoryExample <file path>");
                return 2;
            }

            IOfficeReader l_reader = new OfficeReaderFactory().CreateInstance(p_args[0]);
            if (l_reader == null)
            {
                Console.WriteLine("No reader matches the configured product.");
                return 1;
            }
            Console.WriteLine(l_reader.GetType().FullName);
            return 0;
        }
    }
}
