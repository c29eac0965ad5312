// Stand-in for the Android phone: loads the app (TouchScan), starts it as Android does (its [Application]
// class, then its MainLauncher activity) and, after each command read from standard input, prints the
// screen as text. Commands:
//   tap <id-or-text> | longpress <id-or-text> | type <id> <text> | pick <id> <row> | menu [item] | dialog <button> | back
//   (a view is found by its id name, else its text, else a text it draws, else its class name)
//   start <activity> [key=value ...] | broadcast <action> | location <lat> <lon> [speed] | choose <path> | screen | wait <ms> | quit
//   (choose: the file, or folder for a new document, the user picks in the app's next document picker)
// Option: --data <dir>, the phone's storage (default: a new temporary folder).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Host;
using Android.Views;

string data = null;
for (int i = 0; i + 1 < args.Length; i++)
    if (args[i] == "--data")
        data = args[i + 1];
data ??= Path.Combine(Path.GetTempPath(), "touchscan-phone-" + Environment.ProcessId.ToString(CultureInfo.InvariantCulture));

// The app's resources (layouts, menus, preference screens, values) are its Resources folder.
string resources = Path.Combine(AppContext.BaseDirectory, "Resources");
Phone.LogToConsole = true;
Phone.Start(Assembly.Load("TouchScan"), data, resources);
Phone.PumpFor(500);
Console.WriteLine(Phone.Describe());

for (string line; !Phone.Exited && (line = Console.ReadLine()) != null;)
{
    Phone.Pump(); // what the shown screen's layout posted (a spinner's selection report) runs before the next input, as on Android
    string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    string rest = string.Join(' ', words.Skip(1));
    try
    {
        switch (words[0].ToLowerInvariant())
        {
            case "tap":
                Phone.Tap(Find(rest));
                break;
            case "longpress":
                Phone.LongPress(Find(rest));
                break;
            case "type":
                Phone.TypeText(Find(words[1]), string.Join(' ', words.Skip(2)));
                break;
            case "pick":
                Phone.Pick(Find(words[1]), int.Parse(words[2], CultureInfo.InvariantCulture));
                break;
            case "menu":
                IMenu menu = Phone.OpenMenu ?? Phone.OpenOptionsMenu();
                if (rest.Length > 0 && menu != null)
                {
                    IMenuItem item = Enumerable.Range(0, menu.Size()).Select(menu.GetItem)
                        .FirstOrDefault(m => string.Equals(m.TitleFormatted, rest, StringComparison.OrdinalIgnoreCase) || Phone.ResourceName(m.ItemId).EndsWith("/" + rest, StringComparison.OrdinalIgnoreCase))
                        ?? throw new ArgumentException("no menu item " + rest);
                    Phone.ChooseMenuItem(item);
                }
                break;
            case "dialog":
                if (Phone.Dialogs.Count == 0)
                    throw new InvalidOperationException("no dialog is showing");
                Phone.Tap(Find(rest));
                break;
            case "back":
                Phone.Back();
                break;
            case "start":
                var intent = new Intent().SetComponent(new ComponentName(Phone.PackageName, words[1]));
                foreach (string extra in words.Skip(2).Where(w => w.Contains('=')))
                    intent.PutExtra(extra.Substring(0, extra.IndexOf('=')), extra.Substring(extra.IndexOf('=') + 1));
                Phone.StartActivity(intent);
                break;
            case "broadcast":
                Phone.SendBroadcast(new Intent(words[1]));
                break;
            case "location":
                Phone.SetLocation(Number(words[1]), Number(words[2]), words.Length > 3 ? (float)Number(words[3]) : 0);
                break;
            case "choose":
                Phone.ChooseDocument(rest);
                break;
            case "wait":
                Phone.PumpFor(int.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "screen":
                break;
            case "quit":
                return 0;
            default:
                Console.WriteLine("? tap, longpress, type, pick, menu, dialog, back, start, broadcast, location, choose, screen, wait, quit");
                continue;
        }
    }
    catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is FormatException || e is IndexOutOfRangeException)
    {
        Console.WriteLine("! " + e.Message);
    }
    Phone.PumpFor(200);
    Console.WriteLine(Phone.Describe());
}
return 0;

static View Find(string idOrText) => Phone.FindView(idOrText) ?? throw new ArgumentException("nothing shown is called " + idOrText);

static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);
