// The device console (the start), standing in for a person holding the phone: loads the app
// (RALNONO.dll, given as the argument), launches its MainLauncher activity and reads one command a
// line from stdin, printing the screen and what was recorded after each one (once the UI settles).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Android.Host
{
    static class Program
    {
        const string Help = "commands: screen | tap ID | type ID TEXT | item ID N | press LABEL | back | start ACTIVITY [NAME=VALUE ...]\n"
            + "  | network none|wifi SSID|mobile | location LAT LON [ACC] | gps on|off | navigate URL | wait SECONDS | quit";

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: DeviceConsole.exe PATH/RALNONO.dll");
                return 2;
            }
            bool echo = Console.IsInputRedirected;
            Device.Launch(Assembly.LoadFrom(args[0]));
            Show();
            Console.WriteLine(Help);
            while (true)
            {
                if (!echo) Console.Write("> ");
                string line = Console.ReadLine();
                if (line == null) break;
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (echo) Console.WriteLine("> " + line);
                if (line == "quit") break;
                try
                {
                    if (Run(line)) Show();
                    else Console.WriteLine(Help);
                }
                catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidOperationException)
                {
                    Console.WriteLine("device: " + e.Message);
                }
            }
            Environment.Exit(0);
            return 0;
        }

        /// <summary>Runs one command; false if it is not one.</summary>
        static bool Run(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string rest = words.Length > 1 ? line.Substring(line.IndexOf(' ')).Trim() : "";
            switch (words[0] + "/" + Math.Min(words.Length, 3))
            {
                case "screen/1": return true;
                case "tap/2": Device.Tap(words[1]); return true;
                case "type/2":
                case "type/3": Device.TypeText(words[1], words.Length > 2 ? rest.Substring(words[1].Length).Trim() : ""); return true;
                case "item/3": Device.Item(words[1], int.Parse(words[2])); return true;
                case "press/2":
                case "press/3": Device.Press(rest); return true;
                case "back/1": Device.Back(); return true;
                case "start/2":
                case "start/3":
                    Device.Start(words[1], words.Skip(2).Select(w => w.Split(new[] { '=' }, 2))
                        .ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : ""));
                    return true;
                case "network/2":
                case "network/3":
                    if (words[1] == "none") Device.SetNetwork(NetworkKind.None);
                    else if (words[1] == "mobile") Device.SetNetwork(NetworkKind.Mobile);
                    else if (words[1] == "wifi" && words.Length > 2) Device.SetNetwork(NetworkKind.Wifi, rest.Substring(4).Trim());
                    else return false;
                    return true;
                case "location/3":
                    if (words.Length > 4) return false;
                    Device.SetLocation(Number(words[1]), Number(words[2]), words.Length > 3 ? (float)Number(words[3]) : Device.Accuracy);
                    return true;
                case "gps/2":
                    if (words[1] != "on" && words[1] != "off") return false;
                    Device.GpsOn = words[1] == "on";
                    return true;
                case "navigate/2": Device.Navigate(words[1]); return true;
                case "wait/2": Device.Wait(Number(words[1])); return true;
                default: return false;
            }
        }

        static double Number(string text) { return double.Parse(text, CultureInfo.InvariantCulture); }

        /// <summary>Waits for the UI to settle, then prints the screen and what was recorded since.</summary>
        static void Show()
        {
            if (!Device.Settle(TimeSpan.FromSeconds(60))) Console.WriteLine("device: (still busy after 60 s)");
            Console.Write(Device.ScreenText());
            foreach (string record in Device.TakeRecorded()) Console.WriteLine("-- recorded: " + record);
            Console.Out.Flush();
        }
    }
}
