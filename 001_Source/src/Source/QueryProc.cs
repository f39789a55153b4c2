using System;
using System.Collections.Generic;

namespace Project2
{
    //----< select query and call its method accordingly >--------------------
    class QueryProc
    {
        public void queryProcess(List<string> queries, List<string> files)
        {
            // T for text search
            TextSearch tSearch = new TextSearch();

            // M for metadata search
            MetadataSearch mSearch = new MetadataSearch();
                       
            // Text search runs first and removes every query containing 'T'. So a query holding
            // both 'T' and 'M' is gone before the metadata check.
            if (queries.Find(x => x.IndexOf('T') != -1) != null)
            {
                tSearch.textSearch(queries, files);
            }

            // search conditions by tags in xml file
            if (queries.Find(x => x.IndexOf('M') != -1) != null)
            {
                mSearch.metadataSearch(queries,files);
            }
        }

        
    }
}
