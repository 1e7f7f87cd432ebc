// Stand-in for the product's own setup program, which this project can't have. It takes the
// switches the wizard builds: /DIR="folder", /COMPONENTS="a, b" and /TASKS="c, d" (any other
// switch, such as the silent ones, is ignored), creates the folder (its own default without /DIR),
// writes there a file naming what it was asked to install, and exits 0; it exits 1 when it
// can't create the folder or write the file.
using System;
using System.IO;

namespace SetupStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string folder = Switch(args, "DIR") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Evviria Reader");
            try
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "installed.txt"),
                    "components: " + Switch(args, "COMPONENTS") + Environment.NewLine +
                    "tasks: " + Switch(args, "TASKS") + Environment.NewLine);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Setup failed: " + e.Message);
                return 1;
            }
            Console.WriteLine("Installed into " + Path.GetFullPath(folder));
            return 0;
        }

        /// <summary>
        /// The value of the switch /NAME=value, its quotes taken off by the command line, or null
        /// when it is absent.
        /// </summary>
        private static string Switch(string[] args, string name)
        {
            foreach (string arg in args)
            {
                if (arg.StartsWith("/" + name + "=", StringComparison.OrdinalIgnoreCase))
                {
                    return arg.Substring(name.Length + 2).Trim('"');
                }
            }
            return null;
        }
    }
}
