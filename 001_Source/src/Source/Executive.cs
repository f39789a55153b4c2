/*
 * Parses the arguments into a file list, queries and a recursion flag, then passes the queries and
 * files to query processing; exceptions from either step are caught and printed with the
 * arguments.
 */
using System;
using System.Collections.Generic;

namespace Project2
{
    class Executive
    {
        static void Main(string[] args)
        {
            try
            {
                CommandLineProc cmdLineMgr = new CommandLineProc();
                List<string> files;
                List<string> queries;
                Boolean recursive = false;

                // With no arguments, reading args[0] throws, which lands in the catch below.
                cmdLineMgr.CommandlineMgr(args, out files, out queries, out recursive);
                QueryProc qproc = new QueryProc();
                qproc.queryProcess(queries,files);
            }
            catch (Exception ex)
            {
                Console.Write("\n  error in command line argument: {0}", string.Join(" ", args));
                Console.Write("\n  {0}\n\n",ex.Message);
            }
        }
    }
}
