/*
 * Builds per-user file and folder paths, mostly under the roaming application-data folder, creates
 * missing folders on the way, and reads or writes XML-serialized objects there. The product and
 * sub-product folder names come from values that ConfigAppDomain keeps in the AppDomain, with the
 * Resources strings as fallback, so most paths depend on what was stored there before the call.
 * GetFileName, GetFileNameInFolder, GetFileNameInToolsFolder and GetFullPath each apply the
 * FileExistsAction policy to an existing file: keep it, delete it, or pick a free indexed name.
 * The serialize, deserialize, rename and copy helpers resolve their paths through them. The last
 * methods edit the library path list of a Revit application.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MiroFen.Utilities.SerializationUtils;
using System.Security.Cryptography;
using MiroFen.Utilities.FileUtils;
using MiroFen.Utilities.Properties;
using Autodesk.Revit.UI;

namespace MiroFen.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// Says what the path builders that handle every value do when the target file already
        /// exists. None returns the path unchanged. Delete removes the file and returns the same
        /// path. DeleteOrAddIndex tries File.Delete and falls back to numbered names only if that
        /// throws. AddIndex leaves the file and picks the first numbered name not on disk.
        /// </summary>
        public enum FileExistsAction
        {
            None,
            Delete,
            DeleteOrAddIndex,
            AddIndex
        }

        /// <summary>
        /// Boolean shortcut: true maps to Delete and false to None, so an existing file is either
        /// removed or left in place, and the same path comes back either way.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Same true/false mapping, but for the product folder without a sub-product level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }
        
        /// <summary>
        /// Returns AppData\product\sub-product without creating it. The
        /// ApplicationData_SubProductH27_HACK key is read last, so when set it overrides the
        /// regular key, which in turn overrides the resource string. Unlike GetFileName, it does
        /// not switch to the static-folder key for the CLT, OAK or documentation variants, so the
        /// two results can differ.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string product = Resources.ApplicationData_ProductH27;
            string subProduct = Resources.ApplicationData_SubProductH27;
            // Each lookup falls back to the resource string when the key was never stored in the
            // AppDomain.
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH27", product);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH27", subProduct);
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH27_HACK", subProductFolder);
            string t4R = Path.Combine(productFolder, subProductFolder);
            return Path.Combine(applicationDataPath, t4R);
        }

        /// <summary>
        /// Appends folderName to the product/sub-product folder and creates the result when
        /// missing. Creation defaults to true here but to false in the toolName overload below.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string toolFolder = GetApplicationDataAndToolFolder();
            toolFolder = Path.Combine(toolFolder, folderName);
            if(createIfNotExist && !InputOutputUtilities.DirectoryExists(toolFolder))
            {
                InputOutputUtilities.CreateDirectory(toolFolder);
            }
            return toolFolder;
        }

        /// <summary>
        /// The caller's toolName takes the place of the configured sub-product: product P and tool
        /// X give AppData\P\X. The folder is created only when asked.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string product = Resources.ApplicationData_ProductH27;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH27", product);
            string t4R = Path.Combine(productFolder, toolName);
            string finalPath = Path.Combine(applicationDataPath, t4R);
            if(createIfNotExist && !InputOutputUtilities.DirectoryExists(finalPath))
            {
                InputOutputUtilities.CreateDirectory(finalPath);
            }
            return finalPath;
        }

        /// <summary>
        /// Pure path join with no AppDomain lookup and no folder creation; both names are used
        /// verbatim.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Product-level folder only: no sub-product level and no creation.
        /// </summary>
        public static string GetApplicationData()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string product = Resources.ApplicationData_ProductH27;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH27", product);
            return Path.Combine(appData, productFolder);
        }

        /// <summary>
        /// Resolves FileName under AppData\product\sub-product, creates any missing folders, then
        /// applies fileExistsAction. Callers that only read pass None and still get the folders
        /// created as a side effect.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            FileName = StringUtils.PrepareFileName(FileName);


            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string product = Resources.ApplicationData_ProductH27;
            string subProduct = Resources.ApplicationData_SubProductH27;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH27", product);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH27", subProduct);

            // For the CLT, OAK and DOCUMENTATION variants the sub-product comes from the
            // static-folder key. That key's fallback is the resource string, not the value just
            // read from ApplicationData_SubProductH27.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH27StaticFolder", subProduct);
            }

            // Read last so that, when set, it wins over both earlier choices.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH27_HACK", subProductFolder);

            string addInPath = Path.Combine(productFolder, subProductFolder);

            // Combining and then splitting lets FileName carry its own subfolder. With product P,
            // sub-product S and FileName Logs\a.xml, addInPath becomes P\S\Logs and FileNameOld
            // becomes a.xml.
            string fileNameWithExtension = Path.Combine(addInPath, FileName);
            string FileNameOld = Path.GetFileName(fileNameWithExtension);
            addInPath = Path.GetDirectoryName(fileNameWithExtension);

            string compPath = Path.Combine(applicationDataPath, addInPath);

            if (!Directory.Exists(compPath))
            {
                // Splits on backslash only and creates each missing level in turn, top-down,
                // starting below AppData.
                string[] sFolders = addInPath.Split('\\');

                string CompletePath = applicationDataPath;
                foreach (string sFolder in sFolders)
                {
                    CompletePath = Path.Combine(CompletePath, sFolder);

                    if (!Directory.Exists(CompletePath))
                        Directory.CreateDirectory(CompletePath);
                }
            }

            // compPath already holds any subfolder taken from FileName, so only the bare name is
            // appended here.
            string fileName = compPath + "\\" + FileNameOld;

            if (File.Exists(fileName))
            {
                // None has no case and falls through, returning the existing file's path.
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileName);
                            break;
                        }

                    // A successful delete returns the original path. Indexed names are tried only
                    // when File.Delete throws, for example on a locked file.
                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch (Exception)
                            {
                                int Index = 1;
                                while (File.Exists(fileName))
                                {
                                    // The index goes between the base name and the extension of
                                    // the prepared FileName: a.xml becomes a1.xml, then a2.xml,
                                    // until a name is free. GetFileNameWithoutExtension drops any
                                    // folder part, yet the name still lands in the same folder
                                    // because compPath already includes it.
                                    string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                    fileName = Path.Combine(compPath, indexedFileName);
                                    Index++;
                                }
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            // Never deletes; keeps counting from 1 until File.Exists reports no
                            // file under the candidate name.
                            int Index = 1;
                            while (File.Exists(fileName))
                            {
                                string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                fileName = Path.Combine(compPath, indexedFileName);
                                Index++;
                            }
                            break;
                        }
                }
            }

            return fileName;
        }

        /// <summary>
        /// Same scheme under the local application-data folder, with the caller's Folder and no
        /// product lookup. Only Delete is acted on: DeleteOrAddIndex and AddIndex leave an existing
        /// file and return its path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            string compPath = Path.Combine(applicationDataPath, Folder);

            if (!Directory.Exists(compPath))
            {
                string[] sFolders = Folder.Split('\\');

                string CompletePath = applicationDataPath;
                // Builds each level by concatenating with a backslash, creating the ones that are
                // missing.
                for (int i = 0; i <= sFolders.Length - 1; i++)
                {
                    CompletePath = CompletePath + "\\" + sFolders[i];

                    if (!Directory.Exists(CompletePath))
                        Directory.CreateDirectory(CompletePath);
                }
            }

            string fileName = Path.Combine(compPath, FileName);

            if (File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileName);
                            break;
                        }
                }
            }

            return fileName;
        }

        /// <summary>
        /// Folder is used as given, and any subfolders in a relative FileName are created beneath
        /// it. With a bare file name, GetDirectoryName gives an empty string and the split yields
        /// one empty segment, so the loop only makes sure Folder itself exists.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string compPath = Folder;

            if (!Directory.Exists(Path.Combine(compPath, Path.GetDirectoryName(FileName) ?? string.Empty)))
            {
                string[] sFolders = (Path.GetDirectoryName(FileName) ?? string.Empty).Split('\\');

                string CompletePath = Folder;
                for (int i = 0; i <= sFolders.Length - 1; i++)
                {
                    CompletePath = CompletePath + "\\" + sFolders[i];

                    if (!Directory.Exists(CompletePath))
                        Directory.CreateDirectory(CompletePath);
                }
            }

            // Joined by hand with a backslash, keeping FileName's own subfolder.
            string fileName = compPath + "\\" + FileName;

            if (File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileName);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch (Exception)
                            {
                                int Index = 1;
                                while (File.Exists(fileName))
                                {
                                    string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                    // compPath here is just Folder, so FileName's folder part is
                                    // put back explicitly: Sub\a.xml becomes Folder\Sub\a1.xml.
                                    fileName = Path.Combine(Folder, Path.GetDirectoryName(FileName) ?? string.Empty, indexedFileName);
                                    Index++;
                                }
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int Index = 1;
                            while (File.Exists(fileName))
                            {
                                string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                fileName = Path.Combine(Folder, Path.GetDirectoryName(FileName) ?? string.Empty, indexedFileName);
                                Index++;
                            }
                            break;
                        }
                }
            }

            return fileName;
        }

        /// <summary>
        /// Returns the relative product folder name, not a full path.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string product = Resources.ApplicationData_ProductH27;
            return ConfigAppDomain.GetValue("ApplicationData_ProductH27", product);
        }

        /// <summary>
        /// Creates Folder\FolderName level by level and returns the combined path.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string compPath = Path.Combine(Folder, FolderName);

            if (!Directory.Exists(compPath))
            {
                string[] sFolders = FolderName.Split('\\');

                string CompletePath = Folder;
                for (int i = 0; i <= sFolders.Length - 1; i++)
                {
                    CompletePath = CompletePath + "\\" + sFolders[i];

                    if (!Directory.Exists(CompletePath))
                        Directory.CreateDirectory(CompletePath);
                }
            }

            return compPath;
        }

        /// <summary>
        /// Puts the file directly in AppData\product, without the sub-product level. Only the
        /// product folder levels are created, so any subfolder inside FileName has to exist
        /// already.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string product = Resources.ApplicationData_ProductH27;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH27", product);

            string compPath = Path.Combine(applicationDataPath, productFolder);

            if (!Directory.Exists(compPath))
            {
                // The product value may itself contain backslashes, so each of its levels is
                // created.
                string[] sFolders = productFolder.Split('\\');

                string CompletePath = applicationDataPath;
                for (int i = 0; i <= sFolders.Length - 1; i++)
                {
                    CompletePath = CompletePath + "\\" + sFolders[i];

                    if (!Directory.Exists(CompletePath))
                        Directory.CreateDirectory(CompletePath);
                }
            }

            string fileName = compPath + "\\" + FileName;

            if (File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileName);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch (Exception)
                            {
                                int Index = 1;
                                while (File.Exists(fileName))
                                {
                                    string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                    fileName = Path.Combine(compPath, Path.GetDirectoryName(FileName) ?? string.Empty, indexedFileName);
                                    Index++;
                                }
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int Index = 1;
                            while (File.Exists(fileName))
                            {
                                string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                fileName = Path.Combine(compPath, Path.GetDirectoryName(FileName) ?? string.Empty, indexedFileName);
                                Index++;
                            }
                            break;
                        }
                }
            }

            return fileName;
        }

        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Passing true removes any existing file at the configured path before the serializer
            // writes.
            string FileName = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, FileName);
        }

        /// <summary>
        /// Takes the folder names from the caller instead of ConfigAppDomain. It creates missing
        /// levels, then resolves the path through GetFullPath with Delete, so an old file is
        /// removed before writing.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string addInPath = Path.Combine(productFolder, subProductFolder);

            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string compPath = Path.Combine(applicationDataPath, addInPath);

            if (!Directory.Exists(compPath))
            {
                string[] sFolders = addInPath.Split('\\');

                string CompletePath = applicationDataPath;
                for (int i = 0; i <= sFolders.Length - 1; i++)
                {
                    CompletePath = CompletePath + "\\" + sFolders[i];

                    if (!Directory.Exists(CompletePath))
                        Directory.CreateDirectory(CompletePath);
                }
            }

            string fileName = GetFullPath(compPath, sFileName, FileExistsAction.Delete);

            Serializer.SerializeXml(oSerializationObject, fileName);
        }

        public static void DeleteFile(string sFileName)
        {
            // GetFileName with true already removes an existing file while resolving the path.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Returns null when no settings file exists yet. Deserialization errors still propagate
        /// here, unlike in the overload taking catchExceptions set to true.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Folders on the path are created even though this only reads.
            string FileName = GetFileName(sFileName, false);

            if (File.Exists(FileName))
                return Serializer.DeserializeXml(oSerializationClass, FileName, false);

            return null;
        }

        /// <summary>
        /// Builds the path from the given folder names. Unlike the overload above, it neither
        /// consults ConfigAppDomain nor creates folders, and None leaves any file untouched.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string addInPath = Path.Combine(productFolder, subProductFolder);
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string compPath = Path.Combine(applicationDataPath, addInPath);
            string FileName = GetFullPath(compPath, sFileName, FileExistsAction.None);

            if (File.Exists(FileName))
                return Serializer.DeserializeXml(oSerializationClass, FileName, false);

            return null;
        }

        /// <summary>
        /// Path only; nothing is created or deleted.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string addInPath = Path.Combine(productFolder, subProductFolder);
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string compPath = Path.Combine(applicationDataPath, addInPath);
            return GetFullPath(compPath, sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Joins folder and FileName with a backslash without checking or creating the folder, then
        /// applies the existing-file policy. A subfolder in FileName is kept in indexed names.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string fileName = folder + "\\" + FileName;

            if (File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        {
                            InputOutputUtilities.DeleteFile(fileName);
                            break;
                        }

                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch (Exception)
                            {
                                int Index = 1;
                                while (File.Exists(fileName))
                                {
                                    string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                    fileName = Path.Combine(folder, Path.GetDirectoryName(FileName) ?? string.Empty, indexedFileName);
                                    Index++;
                                }
                            }
                            break;
                        }

                    case FileExistsAction.AddIndex:
                        {
                            int Index = 1;
                            while (File.Exists(fileName))
                            {
                                string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + Index.ToString() + Path.GetExtension(FileName);
                                fileName = Path.Combine(folder, Path.GetDirectoryName(FileName) ?? string.Empty, indexedFileName);
                                Index++;
                            }
                            break;
                        }
                }
            }

            return fileName;
        }

        /// <summary>
        /// Probes write access by creating, writing and deleting test_Permissions.txt. It uses the
        /// Resources product and sub-product names directly, so AppDomain overrides are ignored
        /// here. Any exception, not only access denial, yields false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string relativeToolsPath = Path.Combine(Resources.ApplicationData_ProductH27, Resources.ApplicationData_SubProductH27);
            string toolsPath = Path.Combine(appDataPath, relativeToolsPath);
            string testFilePath = toolsPath + "\\test_Permissions.txt";

            if (Directory.Exists(toolsPath))
            {
                try
                {
                    using (FileStream file = new FileStream(testFilePath, FileMode.Create))
                    using (TextWriter writer = new StreamWriter(file))
                    {
                        writer.WriteLine("some text");
                    }

                    File.Delete(testFilePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                // The tools folder does not exist, so the AppData root it would be created in is
                // probed instead.
                testFilePath = appDataPath + "\\test_Permissions.txt";

                try
                {
                    using (FileStream file = new FileStream(testFilePath, FileMode.Create))
                    using (TextWriter writer = new StreamWriter(file))
                    {
                        writer.WriteLine("sometext");
                    }

                    File.Delete(testFilePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Probes the given folder the same way. A folder that does not exist is not probed, and
        /// the method returns true.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string testFilePath = folder + "\\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (FileStream file = new FileStream(testFilePath, FileMode.Create))
                    using (TextWriter writer = new StreamWriter(file))
                    {
                        writer.WriteLine("some text");
                    }

                    File.Delete(testFilePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The exception filter is evaluated before unwinding. With catchExceptions false,
        /// exceptions propagate as in the two-argument overload; with true, any failure, including
        /// one during path resolution or folder creation, returns null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string FileName = GetFileName(sFileName, false);

                if (File.Exists(FileName))
                    return Serializer.DeserializeXml(oSerializationClass, FileName, false);

                return null;
            }
            catch(Exception) when (catchExceptions)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads from an absolute path with no folder lookup and returns null when the file is
        /// absent. The optional flag is passed straight to Serializer.DeserializeXml.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);

            return null;
        }

        /// <summary>
        /// Same as GetFileName with false: an existing file is kept and the folders are created.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Copy then delete rather than a move. The target is resolved with delete set, so
        /// File.Copy, which is called without overwrite, finds no file in the way. Every exception
        /// is swallowed: a failed copy leaves the old file in place, and a failed delete after a
        /// successful copy leaves both files.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                string pathOldComp = GetFileName(pathOld, false);

                string pathNewComp = GetFileName(pathNew, true);

                File.Copy(pathOldComp, pathNewComp);

                File.Delete(pathOldComp);
            }
            catch (Exception)
            {

            }
        }

        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Overwrites fullPath while keeping its creation and last-write times. Both times are read
        /// first, the object is serialized to a temporary name, the times are stamped onto that
        /// file, and it is copied over the original and removed. Any failure in the sequence falls
        /// back to a plain serialize to fullPath with no timestamp handling.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    string tempPath = FileNameUtils.GetFileTempName(fullPath);
                    DateTime dateTimeWrite = FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime dateTimeCreation = FileInfoUtils.GetCreationTime(fullPath);
                    Serializer.SerializeXml(oSerializationObject, tempPath);
                    FileInfoUtils.SetCreationTime(tempPath, dateTimeCreation);
                    FileInfoUtils.SetLastWriteTime(tempPath, dateTimeWrite);
                    InputOutputUtilities.CopyFile(tempPath, fullPath);
                    InputOutputUtilities.DeleteFile(tempPath);
                }
                catch
                {
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Path only, with no AppDomain lookup and no creation.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string addInPath = Path.Combine(productFolder, subProductFolder);
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            return Path.Combine(applicationDataPath, addInPath);
        }

        /// <summary>
        /// Every exception is swallowed, so callers cannot tell whether the file was removed.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Copies the source into the configured product/sub-product folder under
        /// destinationFileName, deleting any file already there first. Returns the full destination
        /// path, or an empty string when the copy throws.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string destinationFullFileName = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, destinationFullFileName);
                return destinationFullFileName;
            }
            catch
            {

            }
            return string.Empty;
        }

        /// <summary>
        /// Registers libraryPath in the Revit application's library path list under "T4B " plus
        /// displayName. Entries under the bare, T4B and T4R forms of the name are removed and
        /// committed first. The loop then leaves a matching entry alone, replaces one whose path
        /// differs, or falls through to add a new entry, and each branch that changes the
        /// dictionary writes it back with SetLibraryPaths.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);

            IDictionary<string, string> dic = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            // Returns right after the first key match, so enumeration does not continue over the
            // changed dictionary.
            foreach (KeyValuePair<string, string> kvp in dic)
            {
                if (kvp.Key.Equals(displayName))
                {
                    if (!kvp.Value.Equals(libraryPath))
                    {
                        // Removes by the whole key/value pair, which kvp matches exactly.
                        dic.Remove(kvp);
                        dic.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(dic);
                    }

                    return;
                }
            }

            dic.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(dic);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        /// <summary>
        /// Removes up to three keys: the bare displayName and its "T4B " and "T4R " prefixed forms.
        /// The list is written back only when at least one key was present. Errors from reading or
        /// writing the list are swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> dic = application.ControlledApplication.GetLibraryPaths();

                string displayNameToDelete = "T4B " + displayName;
                bool modified = false;

                if (dic.ContainsKey(displayName))
                {
                    dic.Remove(displayName);
                    modified = true;
                }
                if (dic.ContainsKey(displayNameToDelete))
                {
                    dic.Remove(displayNameToDelete);
                    modified = true;
                }

                displayNameToDelete = "T4R " + displayName;
                if (dic.ContainsKey(displayNameToDelete))
                {
                    dic.Remove(displayNameToDelete);
                    modified = true;
                }

                if (modified)
                    application.ControlledApplication.SetLibraryPaths(dic);
            }
            catch
            {

            }
        }
    }
}
