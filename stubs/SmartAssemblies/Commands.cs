// Stand-ins for the smart assemblies engine's commands (see stubs/StandInCommand.cs): each prints
// its name, the selection it ran on and its settings folder.
using MiroFen.Revit.StandIns;

namespace MiroFen.Revit.SmartAssemblies.Commands
{
    public class cCreateAssembly : StandInCommand { }
    public class cUpdateAssembly : StandInCommand { }
    public class cDissasemble : StandInCommand { }
}
