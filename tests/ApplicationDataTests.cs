/*
 * Tests the ApplicationData helpers: resolving file names under the edition's folder, serializing
 * settings to XML and back, choosing a shared static folder for some editions, and keeping Revit
 * library path entries. Each test that reads shared values builds an AppDomainValues inside a
 * using block, so the values it sets apply only for that test's duration.
 */
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.UI;
using MiroFen.Utilities.AppDomainUtils;
using Xunit;
using static MiroFen.Utilities.AppDomainUtils.ApplicationData;

namespace MiroFen.Tests
{
    public class ApplicationDataTests
    {
        public class Settings
        {
            public string Name { get; set; }
        }

        [Fact]
        public void GetFileNameAppliesTheExistsAction()
        {
            // The edition value "Tool" puts every relative name below ProductFolder\Tool.
            using var values = new AppDomainValues("ApplicationData_SubProductH27", "Tool");
            // No file exists yet, but the call still creates the "sub" folder, which the next
            // assertions check.
            var path = GetFileName("sub\\a.xml", FileExistsAction.None);
            var folder = Path.Combine(values.ProductFolder, "Tool", "sub");
            Assert.True(Directory.Exists(folder));
            File.WriteAllText(path, "x");

            // With None an existing file is returned unchanged and left on disk.
            Assert.Equal(path, GetFileName("sub\\a.xml", FileExistsAction.None));
            Assert.True(File.Exists(path));
            // AddIndex inserts a number before the extension. a.xml exists, so the result is
            // a1.xml. Once a1.xml is written, the next call gives a2.xml.
            Assert.Equal(Path.Combine(folder, "a1.xml"), GetFileName("sub\\a.xml", FileExistsAction.AddIndex));
            File.WriteAllText(Path.Combine(folder, "a1.xml"), "x");
            Assert.Equal(Path.Combine(folder, "a2.xml"), GetFileName("sub\\a.xml", FileExistsAction.AddIndex));

            // DeleteOrAddIndex deletes the existing a.xml and hands back the plain name instead of
            // indexing it.
            Assert.Equal(path, GetFileName("sub\\a.xml", FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));
            File.WriteAllText(path, "x");
            Assert.Equal(path, GetFileName("sub\\a.xml", FileExistsAction.Delete));
            Assert.False(File.Exists(path));

            // The folder is passed in, so the name resolves under ProductFolder\new rather than
            // under the edition folder, and AddIndex still applies there.
            var inFolder = AppDomainValues.Native(GetFileNameInFolder("new\\b.xml", values.ProductFolder, FileExistsAction.AddIndex));
            Assert.Equal(Path.Combine(values.ProductFolder, "new", "b.xml"), inFolder);
            File.WriteAllText(inFolder, "x");
            Assert.Equal(Path.Combine(values.ProductFolder, "new", "b1.xml"), AppDomainValues.Native(GetFileNameInFolder("new\\b.xml", values.ProductFolder, FileExistsAction.AddIndex)));
        }

        [Fact]
        public void SettingsRoundTripThroughXml()
        {
            using var values = new AppDomainValues();
            SerializeXml(new Settings { Name = "wall" }, "settings.xml");

            var read = (Settings)DeserializeXml(typeof(Settings), "settings.xml");

            Assert.Equal("wall", read.Name);
            // A file that does not exist deserializes to null instead of throwing.
            Assert.Null(DeserializeXml(typeof(Settings), "missing.xml"));
        }

        /// <summary>
        /// The CLT and OAK editions under the base key, and DOCUMENTATION under the CLT-suffixed
        /// key, use the "Static" folder. The Tool edition keeps its own folder.
        /// </summary>
        [Theory]
        [InlineData("ApplicationData_SubProductH27", "CLT", "Static")]
        [InlineData("ApplicationData_SubProductH27", "OAK", "Static")]
        [InlineData("ApplicationData_SubProductH27CLT", "DOCUMENTATION", "Static")]
        [InlineData("ApplicationData_SubProductH27", "Tool", "Tool")]
        public void EditionsWithAStaticFolderUseIt(string key, string edition, string expectedFolder)
        {
            // The later key/edition pair is set after the static-folder pair, so each row decides
            // which edition is active.
            using var values = new AppDomainValues("ApplicationData_SubProductH27", "Tool",
                "ApplicationData_SubProductH27StaticFolder", "Static", key, edition);

            Assert.Equal(Path.Combine(values.ProductFolder, expectedFolder, "a.xml"), AppDomainValues.Native(GetFileName("a.xml", false)));

            // A value under the _HACK key wins over both the edition folder and the static folder.
            values.Set("ApplicationData_SubProductH27_HACK", "Hack");
            Assert.Equal(Path.Combine(values.ProductFolder, "Hack", "a.xml"), AppDomainValues.Native(GetFileName("a.xml", false)));
        }

        [Fact]
        public void LibraryPathsKeepOneEntryPerName()
        {
            var application = new UIControlledApplication();
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                { "Frames", "old" }, { "T4R Frames", "older" }, { "Other", "kept" }
            });

            // Both "Frames" and "T4R Frames" are replaced by one "T4B Frames" entry. The second
            // call overwrites lib with lib2 instead of adding a duplicate, so two entries remain:
            // it and "Other".
            SetLibraryPaths(application, "Frames", "lib");
            SetLibraryPaths(application, "Frames", "lib2");

            var paths = application.ControlledApplication.GetLibraryPaths();
            Assert.Equal(2, paths.Count);
            Assert.Equal("lib2", paths["T4B Frames"]);
            // Removing by name drops the prefixed entry and leaves unrelated entries untouched.
            RemoveFromLibraryPath(application, "Frames");
            Assert.Equal(new[] { "Other" }, application.ControlledApplication.GetLibraryPaths().Keys);
        }
    }
}
