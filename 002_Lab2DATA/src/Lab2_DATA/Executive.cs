/*
 * Program entry point: it runs the command-line processing and then prints the XML file's name, or
 * prints the arguments and the exception message.
 */
using System;
using System.IO;

namespace MetadataTool
{
    class Executive
    {
        static void Main(string[] args)
        {
            try
            {
                CommandLineProc clp = new CommandLineProc();
                clp.commandlineMgr(args);

                // Prints only the input's stem plus .xml.
                Console.Write("Created {0}.xml Successfully!\n", Path.GetFileNameWithoutExtension(args[0]));
            }
            catch (Exception ex)
            {
                Console.Write("\n  error in command line argument: {0}", string.Join(" ", args));
                Console.Write("\n  {0}\n\n", ex.Message);
            }
        }
    }
}
