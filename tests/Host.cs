using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MiroFen.Common.Excecutors.Implementations;
using MiroFen.Revit.CLT;
using MiroFen.Revit.FramingDimensioning.Plugin.Providers;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace MiroFen.Tests
{
    /// <summary>
    /// Plays the host for the menus: a document with two walls, a floor, a ceiling, a roof, a stud
    /// on the first wall and a joist on the floor; the edition's shared values; and the console,
    /// where the engine stand-ins write what reached them.
    /// </summary>
    public sealed class Host : IDisposable
    {
        private readonly AppDomainValues _values;
        private readonly TextWriter _console = Console.Out;
        private readonly StringWriter _output = new StringWriter();

        public Host(string edition = "CLT")
        {
            // The menus point these at their tools' folders.
            _values = new AppDomainValues("ApplicationData_SubProductH27", edition,
                "ApplicationData_SubProductH27StaticFolder", null, "ApplicationData_SubProductH27_HACK", null);
            Console.SetOut(_output);
            Document = new Document();
            Wall1 = Document.Add(new Wall { Name = "Wall 1", Category = new Category(-2000011, "Walls") });
            Wall2 = Document.Add(new Wall { Name = "Wall 2", Category = Wall1.Category });
            Floor = Document.Add(new Element { Name = "Floor", Category = new Category(-2000032, "Floors") });
            Ceiling = Document.Add(new Element { Name = "Ceiling", Category = new Category(-2000038, "Ceilings") });
            Roof = Document.Add(new Element { Name = "Roof", Category = new Category(-2000035, "Roofs") });
            var framing = new Category(-2001320, "Structural Framing");
            Stud = Document.Add(new FamilyInstance { Name = "Stud", Category = framing, Host = Wall1 });
            Joist = Document.Add(new FamilyInstance { Name = "Joist", Category = framing, Host = Floor });
            UiApp = new UIApplication(new UIDocument(Document));
        }

        public Document Document { get; }
        public UIApplication UiApp { get; }
        public Wall Wall1 { get; }
        public Wall Wall2 { get; }
        public Element Floor { get; }
        public Element Ceiling { get; }
        public Element Roof { get; }
        public FamilyInstance Stud { get; }
        public FamilyInstance Joist { get; }

        public static string Ids(params Element[] elements) => string.Join(", ", elements.Select(e => e.Id));

        public void Select(params Element[] elements) =>
            UiApp.ActiveUIDocument.Selection.SetElementIds(elements.Select(e => e.Id).ToList());

        /// <summary>
        /// Runs the menu's entry as a click in its window does, and gives the lines written meanwhile.
        /// </summary>
        public string[] Click(IMovableMenuViewMainVM menu, string caption)
        {
            var window = new AsyncMainViewModel(menu, new ActionExecutor(UiApp), UiApp);
            _output.GetStringBuilder().Clear();
            window.RunTaskCommand.Execute(window.TaskActions.Single(t => t.Caption == caption));
            return _output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            _values.Dispose();
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Clt;
            new FramingState().Dispose();
        }
    }
}
