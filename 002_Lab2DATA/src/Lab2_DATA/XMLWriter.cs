/*
 * Writes an indented XML file whose name is the input file name with its extension replaced by
 * .xml. Under a root element it holds one description element, then one dependency element per
 * dependency, then one keyword element per keyword, in the order given.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace MetadataTool
{
    class XMLWriter
    {
        public void createXML(string file, string description, List<string> dependencies, List<string> keywords)
        {
            string loc = Path.GetDirectoryName(file);
            string fileOnly = Path.GetFileNameWithoutExtension(file);
            // For a bare name such as "a.cs" the directory part is empty, so "a.xml" is written to
            // the current directory; a null encoding writes UTF-8.
            XmlTextWriter writer = new XmlTextWriter(Path.Combine(loc ?? "", fileOnly + ".xml"), null);

            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("root");
            writer.WriteStartElement("description");
            writer.WriteString(description);
            writer.WriteEndElement();
            foreach(string d in dependencies)
            {
                writer.WriteStartElement("dependency");
                writer.WriteString(d);
                writer.WriteEndElement();
            }
            foreach (string k in keywords)
            {
                writer.WriteStartElement("keyword");
                writer.WriteString(k);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();

            // Closing flushes the buffered output to the file.
            writer.Close();
        }
    }
}
