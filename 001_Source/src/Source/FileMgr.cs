/*
 * Lists files in a directory whose names match a wildcard pattern, going into subdirectories only
 * when the recursive flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Project2
{
    //----< GENERATE FILE LIST FROM PATH >---------------------------

    class FileMgr
    {
        public void getFiles(string path, string filePattern, Boolean recursive, out List<string> files)
        {
            if (recursive)
            {
                // AllDirectories searches every subdirectory below path.
                files = Directory.GetFiles(path, filePattern, SearchOption.AllDirectories).ToList();
            }
            else
            {
                files = Directory.GetFiles(path, filePattern).ToList();
            }
        }
    }
}
