/*
 * Loads the string resources of a resource assembly for one target culture, keeps edits to them on
 * disk, and builds a satellite library from the edited values. LoadResource reads each embedded
 * resource and overlays edits saved earlier in .objx files; SaveChangesToFile writes back only
 * entries whose new value differs from the original. ExportResourceData writes one .resx per
 * resource file, compiles each with ResGen.exe, links them with Al.exe, then deletes the exported
 * files' .objx edits. All three share the folder from GetWorkFolder for temporary files, the tool
 * log and saved edits, found through the one GetObjxFileName naming.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using MELDADEX.APP.Common;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// Encapsulate the action and functions which take part in Resource file Edit 
    /// </summary>
    public class DocResourceEditor
    {
        #region Declarations
        /// <summary>
        /// Set by ExportToAnotherDirectory to the folder the user picked after an access denial.
        /// </summary>
        private static string _templatePath;
        #endregion

        #region ExportResourceData
        /// <summary>
        /// Needs Resources, TargetCulture, VersionNumber and AssemblyName filled in, as
        /// LoadResource does. An access denial anywhere in the run leads to a folder prompt and a
        /// full retry there; any other failure is shown in a message box and not rethrown, so
        /// callers see no exception.
        /// </summary>
        public static void ExportResourceData(DorResourceEditor resource, string outputPath)
        {

            try
            {
                // Output names swap the "RR.APP." prefix for "MELDADEX.APP."; the same swap is
                // applied to each .resx name.
                string exportAssemblyName = resource.AssemblyName.Replace("RR.APP.", "MELDADEX.APP.");
                // Leftovers of an earlier run are cleared before new .resx files are written;
                // saved .objx edits survive this.
                DirectoryInfo exportTempFolder = new DirectoryInfo(GetWorkFolder());
                DeleteTempFiles(exportTempFolder);
                string appPath = GetAppPath();
                Process process = null;

                List<string> exportedResxList = new List<string>();
                string fileFullPath = null;
                string tmpFileName = null;
                foreach (DorResourceFile file in resource.Resources)
                {
                    IEnumerable<DorResourceEntry> data = file.Data;



                    // Example: FullFileName RR.APP.X.Strings with target culture de-DE gives
                    // MELDADEX.APP.X.Strings.de-DE.resx, so the compiled file carries the culture
                    // in its name as satellite resources do.
                    tmpFileName = string.Format("{0}.{1}.resx", file.FullFileName.Replace("RR.APP.", "MELDADEX.APP."), resource.TargetCulture);
                    fileFullPath = Path.Combine(exportTempFolder.FullName, tmpFileName);

                    // Generate Relevant Text file
                    exportedResxList.Add(fileFullPath);
                    ResXResourceWriter xml = new ResXResourceWriter(fileFullPath);
                    // Only NewValues are written, so the output holds the edited text, or the
                    // original text where LoadResource seeded NewValues with it.
                    foreach (DorResourceEntry entry in data)
                        xml.AddResource(entry.KeyName, entry.NewValues);
                    xml.Generate();
                    xml.Close();



                    ConfigFile.AddPermissions(fileFullPath);
                    // ResGen compiles the .resx into a .resources file of the same name beside it,
                    // which StartExportProcess later embeds; a non-zero exit throws and stops the
                    // export before linking.
                    process = new Process();
                    process.StartInfo.Arguments = string.Format("\"{0}\"", fileFullPath);
                    process.StartInfo.FileName = Path.Combine(appPath, "ResGen.exe");
                    process.StartInfo.WorkingDirectory = appPath;
                    StartProcess(process);
                }
                Thread.Sleep(1000);

                //copy the resource file to specified folder
                DirectoryInfo di = new DirectoryInfo(Path.Combine(outputPath, resource.TargetCulture));
                // The library goes to outputPath\{culture}\{name}.dll, e.g.
                // out\de-DE\MELDADEX.APP.X.dll; an existing one is deleted so the wait loop below
                // ends only on a freshly linked file.
                if (!di.Exists)
                    di.Create();
                else
                {
                    if (File.Exists(Path.Combine(outputPath, resource.TargetCulture, string.Format("{0}.dll", exportAssemblyName))))
                        File.Delete(Path.Combine(outputPath, resource.TargetCulture, string.Format("{0}.dll", exportAssemblyName)));
                }

                //Ensure that, file has been exported properly
                while (!File.Exists(Path.Combine(outputPath, resource.TargetCulture, string.Format("{0}.dll", exportAssemblyName))))
                {
                    // Al.exe is rerun until the library appears, with a one-second pause per
                    // attempt; a run that fails throws and ends the export.
                    StartExportProcess(resource, outputPath, exportAssemblyName, appPath, exportedResxList);
                }

                MessageBox.Show(AppResource.MSG_RESOURCE_FILE_GENERATED + string.Format("\r\n File is exported at {0}", di.FullName), AppResource.STORE_OPR_ADMIN);
                // Removes this run's .resx, .resources and log files, again keeping .objx files.
                DeleteTempFiles(exportTempFolder);
                foreach (DorResourceFile file in resource.Resources)
                {
                    // The name is the one SaveChangesToFile writes, without the prefix swap. This
                    // removes the saved edits of each exported file.
                    string objFileName = GetObjxFileName(GetWorkFolder(), file.FullFileName, resource.TargetCulture);
                    if (File.Exists(objFileName))
                        File.Delete(objFileName);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Reached whether the denial came from the work folder, the output folder or a
                // tool's files.
                ExportToAnotherDirectory(resource);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppResource.STORE_OPR_ADMIN);
            }
        } 
        #endregion

        #region DeleteTempFiles
        /// <summary>
        /// Deletes each top-level file except those whose extension ends in objx; the first failure
        /// silently ends the pass, leaving the remaining files in place.
        /// </summary>
        private static void DeleteTempFiles(DirectoryInfo di)
        {
            try
            {
                FileInfo[] files = di.GetFiles("*.*", SearchOption.TopDirectoryOnly);
                foreach (FileInfo file in files)
                {
                    if (file.Extension.EndsWith("objx"))
                        continue;
                    file.Delete();
                }
            }
            catch { }
        } 
        #endregion

        #region StartExportProcess
        private static Process StartExportProcess(DorResourceEditor resource, string outputPath, string asmName, string appPath, List<string> exportedResxList)
        {
            Process alExe = new Process();
            alExe.StartInfo.FileName = Path.Combine(appPath, "Al.exe");
            StringBuilder builder = new StringBuilder();
            foreach (var item in exportedResxList)
                builder.Append(string.Format(" /embed:\"{0}\"", Path.ChangeExtension(item, "resources")));
            alExe.StartInfo.Arguments = string.Format("/t:lib {0} /culture:{1} /v:{2} /out:\"{3}\"", builder.ToString(), resource.TargetCulture, resource.VersionNumber, Path.Combine(outputPath, resource.TargetCulture, string.Format("{0}.dll", asmName)));
            StartProcess(alExe);
            Thread.Sleep(1000);
            return alExe;
        } 
        #endregion

        #region ExportToAnotherDirectory
        /// <summary>
        /// Re-runs the whole export into a folder the user picks; a cancelled dialog ends the
        /// export with no message. Because the retry goes through ExportResourceData, a further
        /// denial prompts again.
        /// </summary>
        private static void ExportToAnotherDirectory(DorResourceEditor resource)
        {
            try
            {
                MessageBox.Show("Access to the path denied. Please select another one.", AppResource.STORE_OPR_ADMIN);
                FolderBrowserDialog fdb = new FolderBrowserDialog();
                if (fdb.ShowDialog() != DialogResult.OK)
                    return;
                string path = fdb.SelectedPath;
                _templatePath = path;
                ExportResourceData(resource, path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppResource.STORE_OPR_ADMIN);
            }
        } 
        #endregion

        #region GetTemplatePath

        /// <summary>
        /// Cuts the assembly's simple name plus four characters off its location, which for
        /// Name.dll or Name.exe leaves the folder with its trailing separator. Example:
        /// C:\App\ResMgr.dll with name ResMgr loses 10 characters, giving C:\App\, where ResGen.exe
        /// and Al.exe are looked for.
        /// </summary>
        public static String GetAppPath()
        {
            return Assembly.GetExecutingAssembly().Location.Substring(0, Assembly.GetExecutingAssembly().Location.Length - (Assembly.GetExecutingAssembly().GetName().Name.Length + 4));
        }

        /// <summary>
        /// Runs a tool to completion with no window, overwrites resGenLog.txt in the work folder
        /// with its standard output, and throws with the tool's file name, output and error text
        /// when the exit code is not zero.
        /// </summary>
        private static void StartProcess(Process process)
        {
            // hide Window
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            // redirect stdout to grab console output later
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.Start();
            // Both outputs are read to the end before WaitForExit, standard error alongside, so
            // no full pipe can block the child.
            Task<string> error = process.StandardError.ReadToEndAsync();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // Read before Close, since the exit code can no longer be read once the process object
            // is closed.
            int exitCode = process.ExitCode;
            string workFolder = GetWorkFolder();
            if (!Directory.Exists(workFolder))
                Directory.CreateDirectory(workFolder);
            workFolder = Path.Combine(workFolder, "resGenLog.txt");
           
            StreamWriter sw = new StreamWriter(workFolder);
            sw.Write(output);
            sw.Flush();
            sw.Close();
            process.Close();
            if (exitCode != 0)
                throw new Exception(string.Format("{0}: {1}{2}", Path.GetFileName(process.StartInfo.FileName), output, error.Result));
        }

        /// <summary>
        /// Loads an assembly from the raw bytes of a manifest resource named after this assembly,
        /// e.g. name Foo.dll in assembly Asm reads the resource Asm.Foo.dll.
        /// </summary>
        private static Assembly GetAssembly(string name)
        {
            using (Stream streamToRead = Assembly.GetExecutingAssembly()
                .GetManifestResourceStream(string.Format("{0}.{1}", Assembly.GetExecutingAssembly().GetName().Name, name)))
            {
                byte[] bytes = new byte[streamToRead.Length];
                streamToRead.Read(bytes, 0, bytes.Length);
                return Assembly.Load(bytes);
            }
        }

        /// <summary>
        /// Creates the folder on first use, so every caller can write into it at once.
        /// </summary>
        public static String GetWorkFolder()
        {
            string sWorkFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"SelneRia\Resources\Temp");
            if (!Directory.Exists(sWorkFolder)) Directory.CreateDirectory(sWorkFolder);
            return sWorkFolder;
        }

        /// <summary>
        /// The store of a file's saved edits: {work folder}\{file}.{culture}.objx. Load, Save and
        /// Export all find the edits under this one name.
        /// </summary>
        private static string GetObjxFileName(string workFolder, string fileName, string culture)
        {
            // Example: work folder W, file X.Strings and culture de-DE give
            // W\X.Strings.de-DE.objx.
            return string.Format(@"{2}\{0}.{1}.objx", fileName, culture, workFolder);
        }
        #endregion

        #region LoadResource

        /// <summary>
        /// Opens the assembly at resourceDll and returns its string resources grouped per embedded
        /// resource, with NewValues taken from saved edits for targetculture where present. Throws
        /// when the assembly has no manifest resources and returns null when none of them holds a
        /// string value.
        /// </summary>
        public static DorResourceEditor LoadResource(string resourceDll, string targetculture)
        {
            DorResourceEditor outResource = new DorResourceEditor();
            outResource.TargetCulture = targetculture;
            outResource.SuppressChangeNotify = true;
            outResource.SourceFilePath = GetSourceFilePath(resourceDll);
            Assembly asm = Assembly.LoadFile(resourceDll);
            string[] manifestNames = asm.GetManifestResourceNames();
            if (manifestNames.Length == 0)
                throw new Exception("Assembly does not contains resource file.");
            string[] asmInfo = asm.FullName.Split(',');
            string asmName = asmInfo[0];
            string version = asmInfo[1].Substring(" Version=".Length);
            IEnumerable<Type> resObjects = asm.ExportedTypes;
            CultureInfo ci = asm.GetName().CultureInfo;
            // A culture with an empty name is recorded as iv, and for it the assembly name gets
            // .resources appended, e.g. X becomes X.resources.
            string culture = ci.Name == "" ? "iv" : ci.Name;
            outResource.ResourceFileId = 0;
            outResource.VersionId = 0;
            outResource.VersionNumber = version;
            outResource.ResourceFileName = string.Empty;
            outResource.CultureName = culture;
            outResource.AssemblyName = culture.Equals("iv") ? string.Format("{0}.resources", asmName) : asmName;
            outResource.Resources = new List<DorResourceFile>();
            List<DorResourceEntry> oldValues = null;
            foreach (string sourceName in manifestNames)
            {
                Type resType = resObjects.FirstOrDefault(resourceObject => sourceName.StartsWith(resourceObject.FullName));
                // Manifest names end in .resources; dropping the last segment gives the base name
                // ResourceManager expects, e.g. X.Strings.resources becomes X.Strings.
                string fileName = sourceName.Substring(0, sourceName.LastIndexOf('.'));
                ResourceManager rm = new ResourceManager(fileName, asm);
                // With createIfNotExists and tryParents set, the set for the assembly's own
                // culture is read, falling back to parent cultures.
                ResourceSet set = rm.GetResourceSet(ci, true, true);

                // Example: X.Strings.de becomes X.Strings, so FullFileName, and the .objx name
                // built from it, holds no source culture; any last segment that names a known
                // culture is cut.
                if (IsCultureEmbedded(fileName))
                    fileName = fileName.Substring(0, fileName.LastIndexOf('.'));
                string tempFolder = GetWorkFolder();
                string objx = GetObjxFileName(tempFolder, fileName, outResource.TargetCulture);
                if (File.Exists(objx))
                {
                    try
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(List<DorResourceEntry>));
                        XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };


                        using (Stream s = File.Open(objx, FileMode.Open))
                        using (XmlReader reader = XmlReader.Create(s, readerSettings))
                        {
                            oldValues = (List<DorResourceEntry>)serializer.Deserialize(reader);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unreadable .objx is reported and skipped; oldValues stays null, so
                        // that file loads with its original values.
                        MessageBox.Show(string.Format("{0}\r\n{1}", objx, ex.Message), AppResource.STORE_OPR_ADMIN);
                    }
                }

                List<DorResourceEntry> data = new List<DorResourceEntry>();
                bool emptyFile = false;
                foreach (System.Collections.DictionaryEntry entry in set)
                {
                    // Only string values are listed; images and other objects are left out.
                    if ("String".Equals(entry.Value.GetType().Name))
                    {
                        // Empty strings are not listed but still keep the file, so a resource of
                        // only empty strings appears with no entries.
                        if (!string.IsNullOrEmpty(Convert.ToString(entry.Value)))
                        {
                            DorResourceEntry dor = new DorResourceEntry();
                            dor.KeyName = Convert.ToString(entry.Key);
                            if (oldValues != null)
                            {
                                // Saved edits are matched by key; saved keys no longer in the
                                // assembly are ignored, while ValueData always keeps the original
                                // for GetChanges to compare.
                                DorResourceEntry oldEntry = oldValues.FirstOrDefault(e => e.KeyName == dor.KeyName);
                                if (oldEntry != null)
                                    dor.NewValues = oldEntry.NewValues;
                                else
                                    dor.NewValues = Convert.ToString(entry.Value);
                            }
                            else
                                dor.NewValues = Convert.ToString(entry.Value);
                            dor.ValueData = Convert.ToString(entry.Value);
                            data.Add(dor);
                        }
                        else
                        {
                            emptyFile = true;
                        }
                    }

                }
                // Resources holding no string values at all are not added.
                if (data.Count > 0 | emptyFile)
                {
                    DorResourceFile file = new DorResourceFile(data.ToArray()) { FullFileName = fileName };
                    outResource.Resources.Add(file);
                }
                // Reset so one file's saved edits are never applied to the next file.
                oldValues = null;
            }
            outResource.SuppressChangeNotify = false;
            // Callers get null rather than an editor with no files.
            if (outResource.Resources.Count == 0)
            {
                outResource = null;
            }
            return outResource;
        }


        /// <summary>
        /// Returns the dll's folder, or its parent when that folder is named as a culture:
        /// C:\Out\de\X.resources.dll gives C:\Out, C:\Out\X.dll gives C:\Out since Out is no
        /// culture and the lookup throws.
        /// </summary>
        private static string GetSourceFilePath(string resourceDllPath)
        {
            string path = resourceDllPath.Substring(0, resourceDllPath.LastIndexOf(Path.DirectorySeparatorChar));
            string cultureInfo = path.Substring(path.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            try
            {
                CultureInfo ci = CultureInfo.GetCultureInfo(cultureInfo);
                if (ci != null)
                    path = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar));
            }
            catch { }
            return path;
        }
        #endregion

        #region SaveChangesToFile

        /// <summary>
        /// Each .objx receives only the entries whose NewValues differ from ValueData, replacing
        /// the earlier file; LoadResource later matches them back by key. Nothing is written when
        /// GetChanges finds no edits.
        /// </summary>
        public static void SaveChangesToFile(DorResourceEditor resource)
        {
            IEnumerable<DorResourceFile> changes;
            bool result = GetChanges(resource, out changes);
            if (!result) return;
            string tempFolder = GetWorkFolder();


            foreach (DorResourceFile file in changes)
            {
                string objx = GetObjxFileName(tempFolder, file.FullFileName, resource.TargetCulture);
                XmlSerializer serializer = new XmlSerializer(typeof(List<DorResourceEntry>));
                if (File.Exists(objx))
                {
                    File.Delete(objx);

                }
                else
                {
                    if (!Directory.Exists(tempFolder))
                    {
                        Directory.CreateDirectory(tempFolder);
                    }
                }
                using (Stream s = File.Open(objx, FileMode.Create, FileAccess.Write))
                {
                    serializer.Serialize(s, file.Data);
                }

                ConfigFile.AddPermissions(objx);

            }
        }
        #endregion

        #region IsCultureEmbedded
        /// <summary>
        /// True when the text after the last dot names a culture known to the system: X.Strings.de
        /// gives true, X.Strings gives false because the lookup throws; text without a dot is
        /// checked whole.
        /// </summary>
        private static bool IsCultureEmbedded(string text)
        {
            try
            {
                string culture = text.Substring(text.LastIndexOf('.') + 1);
                CultureInfo co = CultureInfo.GetCultureInfo(culture);
                return co != null;
            }
            catch (Exception) { return false; }
        }
        #endregion

        #region GetChanges
        /// <summary>
        /// Builds new files holding only entries whose NewValues differ from ValueData by ordinal
        /// string comparison. Example: entries A (x to x) and B (y to z) give one file with B only;
        /// returns whether any file had an edit.
        /// </summary>
        private static bool GetChanges(DorResourceEditor resource, out IEnumerable<DorResourceFile> changes)
        {
            List<DorResourceFile> files = new List<DorResourceFile>();
            foreach (DorResourceFile file in resource.Resources)
            {
                IEnumerable<DorResourceEntry> updated = file.Data.Where(entry => entry.ValueData != entry.NewValues);
                if (updated.Count() > 0)
                {
                    files.Add(new DorResourceFile(updated) { FullFileName = file.FullFileName });
                }
            }
            changes = files;
            return changes.Count() > 0;
        } 
        #endregion
    }
}
