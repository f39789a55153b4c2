using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace Project2
{
    //--------<search algorithm by tags in xml file>-----------
    class XMLProc
    {
        /// <summary>
        /// Each file is paired with a same-named .xml beside it, e.g. "dir/a.cs" with "dir/a.xml".
        /// An .xml file pairs with itself, so it passes the existence check and is skipped only
        /// afterwards.
        /// </summary>
        public void XMLReader(List<string> tags,List<string> files)
        {
            foreach (string fileName in files)
            {
                //standarlize file name
                // get path 
                string name = Path.GetFileNameWithoutExtension(fileName);
                string dir = Path.GetDirectoryName(fileName);

                //search xml files
                string xmlName = Path.Combine(dir, name + ".xml");
                if (!File.Exists(xmlName))
                {
                    // check if there is xml for the file
                    Console.Write("\nError : {0} do not have an associated metadata file!\n", name);
                    continue;
                }
                else
                {
                    if(Path.GetExtension(fileName) != ".xml")
                        getNode(xmlName, tags, Path.GetFileName(fileName));
                }
            }
        }

        private void getNode(string xmlFile, List<string> tags, string filename)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;
            doc.Load(xmlFile);   // load a file
            // Only a document element named root is matched.
            XmlNode rootNode = doc.SelectSingleNode("root");
            XmlNodeList searchNodes = rootNode.ChildNodes;   // turn child element into a node list

           
            // The file name prints even when no tag matches.
            Console.Write("{0}: \n", filename); // out put fileName
            foreach (XmlNode searchNode in searchNodes)
            {
                // get the child node name
                string nodeName = searchNode.Name;

                // search input tags among xml
                foreach (string tag in tags)
                {
                    // Names compare exactly and case-sensitively. The printed value is the
                    // element's full InnerText, including nested text.
                    if (nodeName == tag)
                    {                        
                        Console.Write(" {0} : {1}\n", tag, searchNode.InnerText);
                    }
                }
            }
        }
    }   
}
