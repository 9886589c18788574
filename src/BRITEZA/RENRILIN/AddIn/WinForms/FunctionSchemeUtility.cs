/*
 * Maps scheme and scene names to ".config" files in two folders under the application's base
 * directory, and lists the names already stored there. Every path goes through
 * GetFunctionSchemeFolder, which creates the folder when it is missing, so listing an absent
 * folder gives an empty list rather than an error.
 */
namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    using System.Collections.Generic;
    using System.IO;

    public class FunctionSchemeUtility
    {
        public class IO
        {
            const string FunctionSchemeFolderName = "FunctionSchemes";
            const string FunctionSceneFolderName = "FunctionScenes";

            /// <summary>
            /// Lets Exist check against either GetSchemeList or GetSceneList.
            /// </summary>
            public delegate IList<string> GetNameList();

            public static IList<string> GetSchemeList()
            {
                return GetFunctionTemplateList(FunctionSchemeFolderName);
            }

            public static IList<string> GetSceneList()
            {
                return GetFunctionTemplateList(FunctionSceneFolderName);
            }
        
            private static IList<string> GetFunctionTemplateList(string category)
            {
                // Takes every file whatever its extension and strips the extension, so "a.config"
                // and "a.txt" both yield "a".
                return System.Array.ConvertAll(Directory.GetFiles(GetFunctionSchemeFolder(category)), fileName => Path.GetFileNameWithoutExtension(fileName));
            }

            public static string GetSchemeFileName(string name)
            {
                return GetFunctionTemplateFileName(name, FunctionSchemeFolderName);
            }

            public static string GetSceneFileName(string name)
            {
                return GetFunctionTemplateFileName(name, FunctionSceneFolderName);
            }
        
            static string GetFunctionTemplateFileName(string templateName, string category)
            {
                // For example, "Default" gives "<base>\FunctionSchemes\Default.config"; the file
                // need not exist yet.
                return Path.Combine(GetFunctionSchemeFolder(category), string.Format("{0}.config", templateName));
            }

            public static bool Exist(string name, GetNameList getNameList)
            {
                // Rereads the folder on each call and compares names exactly, case included.
                return new List<string>(getNameList()).Exists(n => n == name);
            }

            static string GetFunctionSchemeFolder(string folderName)
            {
                var folder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, folderName);

                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                return folder;
            }
        }
    }
}
