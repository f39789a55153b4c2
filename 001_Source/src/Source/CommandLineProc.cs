using System;
using System.Collections.Generic;
using System.Linq;

namespace Project2
{
    //----< process command line arguments >-------------------------

    class CommandLineProc
    {
        //------------<form seach query and file list>----------------

        public void CommandlineMgr(string[] args, out List<string> files, out List<string> queries, out Boolean recursive)
        {
            recursive = false;              

            // save the path entered from the command line
            string path;
            string pattern;
            // The first argument must exist and holds the path and pattern, so an empty args array
            // throws here.
            splitArg(args[0], out path, out pattern);
            
            queries = new List<string>();

            // Arguments are tested case-sensitively, and any letter T, A, O or M wins over R, so
            // "/TR" becomes a query and does not turn on recursion.
            foreach (string arg in args.Skip(1))
            {
                // get queries from command line
                if (arg.IndexOfAny(new char[4] { 'T', 'A', 'O', 'M' }) != -1)
                {
                    queries.Add(arg);
                }
                //get R argument from command line
                else if (arg.IndexOf('R') != -1)
                {
                    recursive = true;
                }
            }

            // get all the files based on specified path and pattern
            FileMgr fmgr = new FileMgr();
            fmgr.getFiles(path, pattern, recursive, out files);
        }

        //----< get a directory path and a file pattern from command line argument >

        // split the argument enterd by command line directly

        private void splitArg(string arg, out string path, out string filePattern)
        {
            // A forward slash is used only when no backslash exists, so "dir\sub/x.txt" splits at
            // the backslash into "dir\" and "sub/x.txt".
            int index = arg.LastIndexOf('\\');
            if (index == -1)
                index = arg.LastIndexOf('/');
            if (index > -1)
            {
                ++index;  // leave the slash on the path
                // For "C:\files\*.txt", index becomes 9, giving path "C:\files\" and pattern
                // "*.txt".
                path = arg.Remove(index, arg.Length - index);
                filePattern = arg.Remove(0, index);
            }
            else
            {
                // With no separator, the pattern is searched in the current directory.
                path = ".";
                filePattern = arg;
            }
        }
    }
}
