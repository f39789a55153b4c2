using System;
using System.Collections.Generic;
using System.Linq;

namespace Project2
{
    //----< extract tags for seaching from qeries >----------------
    class MetadataSearch
    {
        public void metadataSearch(List<string> queries, List<string> files)
        {
            // store tags in cm_tags
            List<string> cm_tags = new List<string>();

            // cm_query stores current query
            string cm_query;
            // Any query containing 'M' anywhere counts. Each pass takes the first one and removes
            // it, so the loop ends once none remain in the caller's list.
            while (queries.Find(x => x.IndexOf('M') != -1) != null)
            {
                // get current query
                cm_query = queries.Find(x => x.IndexOf('M') != -1);

                // get index of tegx 'M'
                int mIndex = cm_query.IndexOf('M');
                // The tag is everything after the first 'M'. For example, "xMauthor" gives index
                // 1, then 2, and Remove(0,2) leaves "author".
                mIndex++;

                // save tag folowwing 'M' token
                string cm_tag = cm_query.Remove(0, mIndex);
                cm_tags.Add(cm_tag);

                // remove this query in list
                queries.Remove(cm_query);
            }

            // start conducting search
            XMLProc xp = new XMLProc();
            xp.XMLReader(cm_tags,files);
        }
    }
}
