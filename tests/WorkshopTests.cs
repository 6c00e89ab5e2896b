/*
 * Checks three workshop pieces: renaming views through ViewConfigItem with logging to the static
 * AssemblyErrorLoger, matching a missing type record against serialized and live type records, and
 * two dialog view models that close or load data from a folder. The rename test clears the shared
 * log first and between phases so that each count covers only its own calls.
 */
using System.IO;
using Autodesk.Revit.DB;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using MiroFen.Revit.FramingExtensions4D.Classes.WorkShop;
using MiroFen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using MiroFen.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace MiroFen.Tests
{
    public class WorkshopTests
    {
        private class TypeInfo : CommonTypeInfoBase
        {
        }

        [Fact]
        public void SetViewNameRenamesOrLogsWhyNot()
        {
            // The error log is static and outlives a single test, so it is emptied before counting
            // entries.
            AssemblyErrorLoger.Entries.Clear();
            var document = new Document();
            var taken = document.Add(new View { Name = "A-Detail 1" });
            var view = document.Add(new View { Name = "A-Old" });
            var config = new ViewConfigItem();

            // The new name is the prefix plus the name, "A-" + "Detail 2" = "A-Detail 2". A
            // successful rename returns true and logs nothing.
            Assert.True(config.SetViewName(view, "Detail 2", "A-"));
            Assert.Equal("A-Detail 2", view.Name);
            Assert.Empty(AssemblyErrorLoger.Entries);

            // The host refuses the taken name; without a retry that refusal is logged and reported.
            Assert.False(config.SetViewName(view, "Detail 1", "A-"));
            Assert.Equal("A-Detail 2", view.Name);
            Assert.Single(AssemblyErrorLoger.Entries);
            AssemblyErrorLoger.Entries.Clear();

            // With retry the taken "A-Detail 1" becomes "A-Detail 11", yet the call still returns
            // false and logs one warning with the view's id and the refused name.
            Assert.False(config.SetViewName(view, "Detail 1", "A-", true));
            Assert.Equal("A-Detail 11", view.Name);
            var entry = Assert.Single(AssemblyErrorLoger.Entries);
            Assert.Equal((ReportItemType.Warning, view.Id, "The view name \"A-Detail 1\" could not be set."), (entry.Type, entry.ElementId, entry.Message));
            // With the last argument false the refusal adds no log entry; the count stays at the
            // single entry from the previous call.
            Assert.False(config.SetViewName(view, "Detail 1", "A-", true, false));
            Assert.Single(AssemblyErrorLoger.Entries);
            Assert.Equal("A-Detail 1", taken.Name);

            // A null view, or a name of only whitespace, returns true.
            Assert.True(config.SetViewName(null, "Detail 1"));
            Assert.True(config.SetViewName(view, " "));
        }

        [Fact]
        public void MissingTypeMatchesTypeRecordsByNameFamilyAndId()
        {
            // Matching uses the family name, type name and UID; the width 50 against 45 and the
            // depth do not affect the result, a null record never matches, and a different UID
            // does not match.
            var missing = new OriginalTypeInfoNotFoundInCurrentProject("Stud", "45x95", "uid-1", 45, 95);

            Assert.True(missing.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "uid-1", Width = 50 }));
            Assert.False(missing.IsEqaulTo(new SerializedType { TypeFamilyName = "Plate", TypeName = "45x95", TypeUID = "uid-1" }));
            Assert.False(missing.IsEqaulTo((SerializedType)null));
            var info = new TypeInfo { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "uid-1", Depth = 1 };
            Assert.True(missing.IsEqaulTo(info));
            Assert.True(new OriginalTypeInfoNotFoundInCurrentProject(info).IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "uid-1" }));
            info.TypeUID = "uid-2";
            Assert.False(missing.IsEqaulTo(info));
            Assert.False(missing.IsEqaulTo((CommonTypeInfoBase)null));
        }

        [Fact]
        public void DialogViewModelsCloseTheirViewAndLoadTheirData()
        {
            var settings = new ConfigurationSettingsMainViewModel();
            bool? result = null;
            settings.Close += r => result = r;
            settings.CloseView(true);
            Assert.True(result);

            // The folder holds one XML file and one text file; Load lists only the XML file, named
            // without its extension. Load runs before the folder is deleted.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Walls.xml"), "");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
            var dimensions = new DimensionConfigurationMainViewModel(folder);
            dimensions.Load();
            Directory.Delete(folder, true);

            Assert.Equal(new[] { "Walls" }, dimensions.Configurations);
        }
    }
}
