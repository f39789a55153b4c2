/*
 * Runs two console programs, Project2 and MetadataTool, end to end by loading each assembly by
 * name and invoking its entry point with string arguments, capturing whatever it writes to
 * Console.Out. Each test first builds a fresh folder of text files under the temp folder, then
 * checks the printed lines and, for MetadataTool, the XML file it writes. One test runs
 * MetadataTool before Project2 so that the search reads the XML the tool produced, so that call
 * order matters.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// Console output is captured process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProgramTests
{
    // Runs a program's real Main as a user does and returns what it printed.
    static string Run(string program, params string[] args)
    {
        var output = new StringWriter();
        // The previous writer is saved so the finally block restores it even when Main throws;
        // otherwise later tests would keep writing into this StringWriter.
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            // Main takes a string array, so args is passed as the single element of the invoke
            // argument array.
            Assembly.Load(program).EntryPoint.Invoke(null, new object[] { args });
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    // A new folder under the temp folder, holding the given files.
    static string Folder(params (string name, string text)[] files)
    {
        // The "N" format gives 32 hex digits without hyphens, so each call gets a distinct folder
        // name.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        foreach (var (name, text) in files)
        {
            string path = Path.Combine(dir, name);
            // Creating the parent of every file lets names such as "sub/d.txt" make subfolders,
            // and it also creates dir itself.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
        return dir;
    }

    [Fact]
    public void AllListsOnlyFilesHoldingEveryText()
    {
        string dir = Folder(("TestFiles/a.txt", "hello\nfoo\n"), ("TestFiles/b.txt", "hello\n"));

        // a.txt holds both texts and b.txt only hello, so with /A only a.txt qualifies.
        string output = Run("Project2", Path.Combine(dir, "TestFiles", "*.txt"), "/Thello", "/Tfoo", "/A");

        Assert.Contains("fileName : a.txt", output);
        Assert.DoesNotContain("b.txt", output);
    }

    [Fact]
    public void AnyWithRecursionListsFilesInSubfolders()
    {
        string dir = Folder(("a.txt", "hello\n"), ("b.txt", "bar\n"), ("c.txt", "none\n"), ("sub/d.txt", "bar\n"));
        string pattern = Path.Combine(dir, "*.txt");

        // d.txt in sub holds bar, so only the /R run reaches it; c.txt matches neither text.
        string recursive = Run("Project2", pattern, "/R", "/Thello", "/Tbar", "/O");
        string flat = Run("Project2", pattern, "/Thello", "/Tbar", "/O");

        foreach (string name in new[] { "a.txt", "b.txt", "d.txt" })
            Assert.Contains("fileName : " + name, recursive);
        Assert.DoesNotContain("c.txt", recursive);
        Assert.DoesNotContain("d.txt", flat);
    }

    [Fact]
    public void MetadataToolWritesXmlBesideTheFile()
    {
        string dir = Folder(("a.txt", "hello\n"));

        string output = Run("MetadataTool", Path.Combine(dir, "a.txt"), "/Tgreeting file", "/Dlib.dll", "/Dio.dll", "/Kgreet");

        // The output is compared exactly, trailing newline included, so nothing else may be
        // printed.
        Assert.Equal("Created a.xml Successfully!\n", output);
        string xml = File.ReadAllText(Path.Combine(dir, "a.xml"));
        foreach (string element in new[] { "<root>", "<description>greeting file</description>", "<dependency>lib.dll</dependency>",
                                           "<dependency>io.dll</dependency>", "<keyword>greet</keyword>" })
            Assert.Contains(element, xml);
    }

    [Fact]
    public void MetadataSearchPrintsTagsThatMetadataToolWrote()
    {
        string dir = Folder(("a.txt", "hello\n"), ("b.txt", "hello\n"));
        // Only a.txt gets metadata here, so b.txt should produce the missing-metadata error below.
        Run("MetadataTool", Path.Combine(dir, "a.txt"), "/Tgreeting file", "/Kgreet");

        string output = Run("Project2", Path.Combine(dir, "*.*"), "/Mdescription", "/Mkeyword");

        Assert.Contains("a.txt: \n description : greeting file\n keyword : greet\n", output);
        Assert.Contains("Error : b do not have an associated metadata file!", output);
        Assert.DoesNotContain("Error : a ", output);
    }

    [Fact]
    public void BadCommandLinePrintsTheMessageInsteadOfThrowing()
    {
        // This GUID folder is never created, so the pattern points into a folder that does not
        // exist.
        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "*.txt");

        Assert.Contains("error in command line argument: \n", Run("Project2"));
        // The message echoes the arguments joined by single spaces.
        Assert.Contains("error in command line argument: " + missing + " /Thello /A\n", Run("Project2", missing, "/Thello", "/A"));
        Assert.Contains("error in command line argument: \n", Run("MetadataTool"));
    }
}
