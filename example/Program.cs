// The start: does the host's part of the AR picture book, running one command a line from FILE,
// or from standard input without one.
using System;
using System.IO;

TextReader commands = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
huiben.start();
string line;
while ((line = commands.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    huiben.run(line);
}
