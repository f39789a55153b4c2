/*
 * Collects the description, dependency list and keyword list from the switches after the first
 * argument, then passes them with the first argument, the input file path, to XMLWriter.createXML.
 */
using System.Collections.Generic;

namespace MetadataTool
{
    class CommandLineProc
    {
        public void commandlineMgr(string[] args)
        {
            string filename = args[0];
            string description = null;
            List<string> dependencies = new List<string>();
            List<string> keywords = new List<string>();

            for (int i = 1; i < args.Length; i++)
            {
                // The second character selects the field, and Remove(0, 2) drops the first two
                // characters, so "/Tparser" sets the description to "parser"; a later T switch
                // overwrites an earlier one, and other letters are ignored.
                switch (args[i][1])
                {
                    case 'T':
                        description = args[i].Remove(0, 2);
                        break;
                    case 'D':
                        dependencies.Add(args[i].Remove(0, 2));
                        break;
                    case 'K':
                        keywords.Add(args[i].Remove(0, 2));
                        break;
                }
            }
            XMLWriter xmlWriter = new XMLWriter();
            xmlWriter.createXML(filename, description, dependencies, keywords);
        }
    }
}
