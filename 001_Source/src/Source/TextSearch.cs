using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Project2
{
    //-----<extract and search text from queries>-------------------------------------------
    class TextSearch
    {
        /// <summary>
        /// Removes every 'T' query from the caller's list. A remaining query containing 'A' then
        /// requires all texts to appear. Otherwise a remaining 'O' query requires any one, and with
        /// neither nothing is printed.
        /// </summary>
        public void textSearch(List<string> queries, List<string> files)
        {
            // store texts in cm_texts
            List<string> cm_texts = new List<string>();

            // cm_query stores current query
            string cm_query;
            while (queries.Find(x => x.IndexOf('T') != -1) != null)
            {
                // get current query
                cm_query = queries.Find(x => x.IndexOf('T') != -1);

                // get index of tegx 'T'
                int tIndex = cm_query.IndexOf('T');
                // The text is the remainder after the first 'T'. For example, "Thello" gives index
                // 0, so Remove(0,1) leaves "hello".
                tIndex++;

                // save text folowwing 'T' token
                string cm_text = cm_query.Remove(0, tIndex);
                cm_texts.Add(cm_text);

                // remove this query in list
                queries.Remove(cm_query);
            }

            // search text in entire files
            if (queries.Find(x => x.IndexOf('A') != -1)!=null)
                matchAll(queries, files, cm_texts);
            // searh if text is in the file
            else if (queries.Find(x => x.IndexOf('O') != -1) != null)
                matchPartial(queries, files, cm_texts);
        }

        //----> only search if given text matches all given texts

        private void matchAll(List<string> queries, List<string> files,List<string> texts)
        {
            // convert them to array
            string[] cm_files = files.ToArray();           
            // With no texts, matched is empty and IsAllTrue returns true, so every non-.xml file
            // is printed.
            string[] cm_texts = texts.ToArray();

            // build a list of tags of the same length of queries to set tag in each query to true when matched
            bool[] matched = new bool[cm_texts.Length];

            // perform search from each file
            foreach(string cm_file in cm_files)
            {
                // initialize matched
                for (int j=0;j<matched.Length;j++)
                {
                    // Flags are reset for each file, so a match in an earlier file never counts
                    // for this one.
                    matched[j] = false;
                }

                // skip xml file
                if (Path.GetExtension(cm_file) != ".xml")
                {                    
                    //search texts in queries
                    for (int i = 0; i < cm_texts.Length; i++)
		            {
                        // open a file
                        StreamReader filesReader = File.OpenText(cm_file);
                        // Each text reopens the file from its start. Reading stops at the end of
                        // the file or once every flag is already set.
                        string line;

                        // if all texts have matches in file, stop searching
			            while ((line = filesReader.ReadLine()) != null && !IsAllTrue(matched))
                        {
                            // if found a match in this current file, set corresponding tag to true
                            if(line.IndexOf(cm_texts[i])!=-1)
                            {
                                // Matching is a case-sensitive substring test, so one line can
                                // satisfy several texts.
                                matched[i] = true;
                            }
                        }                       
		            }

                    // if all texts have been found in current file, output result file which contains searched texts in this query
                    if (IsAllTrue(matched))
                    {
                        string fileName = Path.GetFileName(cm_file);
                        Console.Write("\n  fileName : {0}\n", fileName);
                    }                              
                }
            }
        }

        // check if all tags in this query is set true
        private bool IsAllTrue (bool[] tags)
        {
  
            // Returns false at the first unset flag; an empty array counts as all true.
            for (int i=0;i<tags.Length;i++)
            {
                // if this tag is not true, then break
                if (!tags[i])
                { return false; }              
            }
            return true;
        }

        //----> only search if given text mataches partial of all given text
        private void matchPartial(List<string> queries, List<string> files, List<string> texts)
        {
            // convert them to array
            string[] cm_files = files.ToArray();
            string[] cm_texts = texts.ToArray();

            // perform search from each file
            foreach (string cm_file in cm_files)
            {
                // The extension comparison is exact, so ".XML" files are still searched.
                if (Path.GetExtension(cm_file) != ".xml")
                {   

                    // open a file
                    StreamReader filesReader = File.OpenText(cm_file);
                    string line;
                    // found stops reading after the first matching line, so each file is printed
                    // at most once.
                    bool found = false;

                    // if any of text has a math in file, stop
                    while (!found && (line = filesReader.ReadLine()) != null)
                    {
                        for (int i = 0; i < cm_texts.Length; i++)
                        {
                            // if found a match in this current file, stop search 
                            if (line.IndexOf(cm_texts[i]) != -1)
                            {
                                string fileName = Path.GetFileName(cm_file);
                                Console.Write("\n  fileName : {0}\n",fileName);
                                found = true;
                                // break leaves only the inner loop; the while condition then sees
                                // found and stops.
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
