// Plays the host (Revit) for the add-in, as far as this machine can: it starts the add-in from its
// manifest, builds a small document, selects elements in it, creates a ribbon button's menu and
// runs one of its entries as a click in the menu's window would (the WPF window itself cannot
// open here). The engines' stand-ins print what reached them.
//   RevitHost [--oak] MENU ENTRY [ELEMENT NAME...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MiroFen.Revit.CLT;
using MiroFen.Revit.FramingDimensioning.Plugin.Starts;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

internal static class Program
{
    private static int Main(string[] args)
    {
        var arguments = args.ToList();
        if (arguments.Remove("--oak"))
            AppDomain.CurrentDomain.SetData(App.EditionKey, "OAK");
        if (arguments.Count < 2)
        {
            Console.WriteLine("usage: RevitHost [--oak] MENU ENTRY [ELEMENT NAME...]");
            return 2;
        }

        var application = new UIControlledApplication();
        var addIn = StartAddIn(application);
        var buttons = application.GetRibbonPanels().SelectMany(p => p.GetItems()).ToList();
        foreach (var panel in application.GetRibbonPanels())
            Console.WriteLine($"Ribbon panel {panel.Name}: {string.Join(", ", panel.GetItems().Select(b => $"{b.ItemText} ({b.ClassName})"))}");

        var document = new Document();
        var walls = new Category(-2000011, "Walls");
        var wall1 = document.Add(new Wall { Name = "Wall 1", Category = walls });
        document.Add(new Wall { Name = "Wall 2", Category = walls });
        document.Add(new Element { Name = "Floor", Category = new Category(-2000032, "Floors") });
        document.Add(new Element { Name = "Ceiling", Category = new Category(-2000038, "Ceilings") });
        document.Add(new Element { Name = "Roof", Category = new Category(-2000035, "Roofs") });
        document.Add(new FamilyInstance { Name = "Stud", Category = new Category(-2001320, "Structural Framing"), Host = wall1 });
        var uiApp = new UIApplication(new UIDocument(document));

        var selected = new List<Element>();
        foreach (var name in arguments.Skip(2))
        {
            var element = document.Elements.FirstOrDefault(e => Same(e.Name, name));
            if (element == null)
                return Refuse("element", name, document.Elements.Select(e => e.Name));
            selected.Add(element);
        }
        uiApp.ActiveUIDocument.Selection.SetElementIds(selected.Select(e => e.Id).ToList());
        Console.WriteLine("Selected: " + string.Join(", ", selected.Select(e => $"{e.Name} ({e.Id})")));

        var button = buttons.FirstOrDefault(b => Same(b.ItemText, arguments[0]) || Same(b.Name, arguments[0]));
        if (button == null)
            return Refuse("menu", arguments[0], buttons.Select(b => b.ItemText));
        var command = (MenuCommand)Activator.CreateInstance(addIn.GetType(button.ClassName));
        var menu = new AsyncMainViewModel(command.CreateMenu(uiApp), new OpenAsyncCollapsableSubView(uiApp).GetExecutor(), uiApp);
        Console.WriteLine($"{menu.Title} menu: {string.Join(", ", menu.TaskActions.Select(t => t.Caption))}");

        var entry = menu.TaskActions.FirstOrDefault(t => Same(t.Caption, arguments[1]));
        if (entry == null)
            return Refuse("entry", arguments[1], menu.TaskActions.Select(t => t.Caption));
        Console.WriteLine($"Click {entry.Caption}:");
        try
        {
            menu.RunTaskCommand.Execute(entry);
        }
        catch (FileNotFoundException e) when (e.Message.Contains("PresentationFramework"))
        {
            Console.WriteLine("The entry opens a window; WPF does not run here.");
        }

        return 0;
    }

    /// <summary>
    /// Loads the assembly that the manifest beside this program names and runs the start class's
    /// OnStartup, as the host does.
    /// </summary>
    private static Assembly StartAddIn(UIControlledApplication application)
    {
        var folder = AppDomain.CurrentDomain.BaseDirectory;
        var addIn = XDocument.Load(Path.Combine(folder, "MiroFen.Revit.CLT.addin")).Root.Element("AddIn");
        var assembly = Assembly.Load(AssemblyName.GetAssemblyName(Path.Combine(folder, addIn.Element("Assembly").Value)));
        var start = (IExternalApplication)Activator.CreateInstance(assembly.GetType(addIn.Element("FullClassName").Value));
        start.OnStartup(application);
        return assembly;
    }

    private static bool Same(string a, string b) =>
        string.Equals(a.Replace(" ", ""), b.Replace(" ", ""), StringComparison.OrdinalIgnoreCase);

    private static int Refuse(string what, string name, IEnumerable<string> choices)
    {
        Console.WriteLine($"No {what} \"{name}\"; the choices: {string.Join(", ", choices)}");
        return 1;
    }
}
