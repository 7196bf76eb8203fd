/*
 * Runs a command-line tool that reads an input file and writes results to an output file, in one
 * of three modes: distance calculation, input check or transport carbon footprint. Main parses the
 * arguments, checks the files, then loads settings and authenticates before handing both paths to
 * TransportCalculationHelper. Two static fields carry state between these steps: _setting may be
 * filled from the command line and completed by Setup, and _configuration receives the server URL
 * and access token that the helper then uses. Every path ends by waiting for Return and returning
 * an exit code: 0 success, 1 usage, 2 missing input, 3 exception, 4 setup or authentication
 * failure.
 */
using System;
using CarbonFootprint.Client.API;
using CarbonFootprint.Client.Extensions;
using System.IO;

namespace TransportEmission.ClientApp
{
    class Program
    {
        /// <summary>
        /// Shared with the helper and UsersApi; Setup sets BasePath and Authenticate sets
        /// AccessToken, so both must run before the helper is built.
        /// </summary>
        private static readonly Configuration _configuration = new Configuration();
        /// <summary>
        /// Stays null unless a -s:, -u: or -p: option creates it; in that case Setup skips
        /// Setting.Deserialize.
        /// </summary>
        private static Setting _setting = null;

        static int Main(string[] args)
        {
            int exitCode = 0;

            // Two paths plus at most six options; any other count goes straight to usage with exit
            // code 1.
            if (args.Length >= 2 && args.Length <= 8)
            {
                try
                {
                    bool distanceOnly, includeTransfer, checkOnly;
                    string inFilePath, outFilePath, dataFolder;

                    // first check whether the command line is correct or not.
                    if (!ParseCommandLine(args, out distanceOnly, out includeTransfer, out checkOnly, out inFilePath, out outFilePath, out dataFolder))
                    {
                        WriteLineToConsole("Unknown command line option found or wrong usage", true);
                        Usage();
                        exitCode = 1;
                    }

                    // check that input file exists and output file can be created
                    // log warnings
                    else if (!CheckFiles(inFilePath, outFilePath))
                    {
                        exitCode = 2;
                    }

                    // setup connection and authenticate user
                    else if (!Setup())
                    {
                        exitCode = 4;
                    }
                    else
                    {
                        DateTime start = DateTime.Now;

                        // CountryLookup.csv is looked up in the -f: folder, which defaults to the
                        // current directory.
                        TransportCalculationHelper helper = new TransportCalculationHelper(_configuration, Path.Combine(dataFolder, "CountryLookup.csv"));

                        // The header is set up with the same flags as the run, before any file is
                        // processed.
                        helper.SetupOutputHeader(distanceOnly, includeTransfer);

                        // distanceOnly is tested first, so with both -d and -c the run only
                        // calculates distances.
                        if (distanceOnly)
                            helper.CalculateDistances(inFilePath, outFilePath, includeTransfer);
                        else if (checkOnly)
                            helper.CheckInput(inFilePath, outFilePath);
                        else
                            helper.CalculateTransportCarbonFootprint(inFilePath, outFilePath, includeTransfer);

                        DateTime stop = DateTime.Now;
                        TimeSpan duration = stop - start;
                        // The zero-line case yields a zero TimeSpan instead of dividing by zero;
                        // for example, 10 seconds over 4 lines gives 2.5 seconds.
                        TimeSpan average = helper.TotalNumberOfLines > 0 ? duration / helper.TotalNumberOfLines : new TimeSpan();
                        WriteLineToConsole($"Calculate {helper.TotalNumberOfLines} in {duration}; Average:  {average}");

                        exitCode = 0;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from any step, including a failed authentication call surfacing
                    // through Wait, end up here with exit code 3.
                    WriteLineToConsole(ex.Message, true);
                    exitCode = 3;
                }
            }
            else
            {
                Usage();
                exitCode = 1;
            }

            // Runs on every path, so the console stays open even after errors.
            Console.WriteLine("Press <Return> to end the process");
            Console.ReadLine();

            return exitCode;
        }

        /// <summary>
        /// Returns false on an unknown option or a wrong layout; the out values keep their defaults
        /// in that case. The -s:, -u: and -p: options write into the static _setting instead of an
        /// out parameter.
        /// </summary>
        public static bool ParseCommandLine(string[] args, out bool distanceOnly, out bool includeTransfer, out bool checkOnly, out string inFilePath, out string outFilePath, out string dataFolder)
        {
            int optionCount = 0;

            inFilePath = string.Empty;
            outFilePath = string.Empty;
            dataFolder = ".";
            includeTransfer = false;
            distanceOnly = false;
            checkOnly = false;

            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].StartsWith("-"))
                {
                    // Option names are matched case-insensitively. The values after "-s:", "-u:",
                    // "-p:" and "-f:" keep their original case because only the three prefix
                    // characters are cut from the unlowered argument.
                    if (args[i].ToLower() == "--includetransfer" || args[i].ToLower() == "-t")
                        includeTransfer = true;
                    else if (args[i].ToLower() == "--distanceonly" || args[i].ToLower() == "-d")
                        distanceOnly = true;
                    else if (args[i].ToLower() == "--checkonly" || args[i].ToLower() == "-c")
                        checkOnly = true;
                    else if (args[i].ToLower().StartsWith("-s:"))
                    {
                        _setting ??= new Setting();
                        _setting.BaseUrl = args[i].Substring(3);
                    }
                    else if (args[i].ToLower().StartsWith("-u:"))
                    {
                        _setting ??= new Setting();
                        _setting.UserName = args[i].Substring(3);
                    }
                    else if (args[i].ToLower().StartsWith("-p:"))
                    {
                        _setting ??= new Setting();
                        _setting.Password = args[i].Substring(3);
                    }
                    else if (args[i].ToLower().StartsWith("-f:"))
                    {
                        dataFolder = args[i].Substring(3);
                    }
                    else
                    {
                        WriteLineToConsole("Unknown option " + args[i], true);
                        Usage();
                        return false;
                    }

                    // Every recognised option counts, including repeats, so the path positions
                    // below depend on this total.
                    optionCount++;
                }
            }

            // Paths are taken by position after the options. For "-t -s:x in.csv out.csv",
            // optionCount is 2, so the paths are args[2] and args[3]. Anything but two paths after
            // every option is wrong usage.
            if (args.Length != optionCount + 2 || args[optionCount].StartsWith("-") || args[optionCount + 1].StartsWith("-"))
                return false;
            inFilePath = args[optionCount];
            outFilePath = args[optionCount + 1];

            return true;
        }

        /// <summary>
        /// Adds a quote only at the end that lacks one, so "C:\a b.csv becomes "C:\a b.csv" with
        /// one quote added at the end; blank input gives an empty string.
        /// </summary>
        private static string QuotePath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return string.Empty;

            if (!path.StartsWith("\""))
                path = "\"" + path;

            if (!path.EndsWith("\""))
                path += "\"";

            return path;
        }

        private static bool Setup()
        {
            // load setting from a file
            _setting ??= Setting.Deserialize(null);

            // A server URL is required; user name and password can still be prompted for below.
            if (_setting == null || string.IsNullOrWhiteSpace(_setting.BaseUrl))
            {
                // The message names appSettings.json in the application base directory.
                WriteLineToConsole("Was unable to load settings from " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appSettings.json"), true);
                return false;
            }

            _configuration.BasePath = _setting.BaseUrl;

            if (string.IsNullOrWhiteSpace(_setting.UserName))
            {
                Console.Write("Username:");
                // A user name given with -u: or loaded settings skips this prompt.
                string username = Console.ReadLine();
                if (string.IsNullOrWhiteSpace(username))
                {
                    WriteLineToConsole("Empty username is not allowed!", true);
                    return false;
                }
                _setting.UserName = username;
            }

            if (string.IsNullOrWhiteSpace(_setting.Password))
            {
                Console.Write("Password:");
                // ReadPassword returns null on Escape, which the blank check below rejects like an
                // empty entry.
                string password = ReadPassword();
                if (string.IsNullOrWhiteSpace(password))
                {
                    WriteLineToConsole("Empty password is not allowed!", true);
                    return false;
                }
                _setting.Password = password;

                // Moves past the line of asterisks, since ReadPassword does not end the line
                // itself.
                Console.WriteLine();
            }

            // Success is judged only by whether an access token was stored on the shared
            // configuration.
            Authenticate(_setting.UserName, _setting.Password);

            if (string.IsNullOrWhiteSpace(_configuration.AccessToken))
            {
                WriteLineToConsole("Was unable to authenticate user! Please check username and password!", true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the input file is required; an existing output file triggers a warning but still
        /// returns true.
        /// </summary>
        private static bool CheckFiles(string inputFilePath, string outputFilePath)
        {
            if (!File.Exists(inputFilePath))
            {
                WriteLineToConsole("Input file " + inputFilePath + " does not exist! Please check", true);
                return false;
            }

            if (File.Exists(outputFilePath))
            {
                WriteLineToConsole("Output file " + outputFilePath + " already exists! Will overwrite it", true);
            }
            return true;
        }

        /// <summary>
        /// newLineBefore defaults to true, so a bare call prints a blank line before the message;
        /// Usage passes false to group its lines.
        /// </summary>
        public static void WriteLineToConsole(string message, bool newLineBefore = true, bool newLineAfter = false)
        {
            Console.WriteLine((newLineBefore ? Environment.NewLine : "") + message + (newLineAfter ? Environment.NewLine : ""));
        }

        private static void Usage()
        {
            // The friendly name of the running assembly is used so the usage text matches the
            // launched executable.
            string programName = AppDomain.CurrentDomain.FriendlyName;
            WriteLineToConsole("Usage (Windows): " + programName + ".exe [Settings] [Options] <input file> <output file>", true);
            WriteLineToConsole("Usage (Unix based): dotnet " + programName + ".dll [connectionOptions] [Options] <input file> <output file>", false);
            WriteLineToConsole("For Unix based and Windows 10 systems, dotnet 10.0 installation is needed", false);
            WriteLineToConsole("Options:", true);
            WriteLineToConsole("--DistanceOnly or -d:    Calculate distances only", false);
            WriteLineToConsole("--IncludeTransfer or -t: Calculate also the transfer distance/emission for the transfer between origin/destination and airport/seaport", false);
            WriteLineToConsole("                         This Option is only applicable in case of Sea & Flight transport", false);
            WriteLineToConsole("--CheckOnly or -c:       Check only if the data is suitable to calculate", false);
            WriteLineToConsole("Settings:", true);
            WriteLineToConsole("-s:ServerURL where ServerURL is the server URL", false);
            WriteLineToConsole("-u:Username where Username is the user name", false);
            WriteLineToConsole("-p:Password where Password is the user password", false);
            WriteLineToConsole("-f:Data folder", false, true);
        }

        /// <summary>
        /// Blocks until the request finishes: the continuation copies the token from the response
        /// into _configuration, and Wait rethrows any failure so Main can catch it.
        /// </summary>
        private static void Authenticate(string userName, string password)
        {
            UsersApi userApi = new UsersApi(_configuration);

            AuthenticateRequest request = new AuthenticateRequest(userName, password);

            var response = userApi.UsersAuthenticatePostAsyncWithHttpInfo(request);
            response.ContinueWith(tsk => {
                _configuration.AccessToken = response.Result.Data.Token;
            }).Wait();
        }

        /// <summary>
        /// Reads keys without echoing them and prints one asterisk per character kept. Enter
        /// returns the text collected so far, and Escape returns null.
        /// </summary>
        public static string ReadPassword()
        {
            string pass = "";

            while (true)
            {
                var key = Console.ReadKey(true);
                switch (key.Key)
                {
                    case ConsoleKey.Escape:
                        return null;
                    case ConsoleKey.Enter:
                        return pass;
                    case ConsoleKey.Backspace:
                        if (pass.Length > 0)
                        {
                            pass = pass.Substring(0, pass.Length - 1);
                            // Backspace, space, backspace erases the last asterisk on screen.
                            Console.Write("\b \b");
                        }
                        break;
                    default:
                        pass += key.KeyChar.ToString();
                        Console.Write("*");
                        break;
                }
            }
        }
    }
}
