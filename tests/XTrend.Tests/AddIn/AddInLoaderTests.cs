/*
 * BuildAddIn compiles C# source with CodeDOM into an AddIns folder below the application base
 * folder and returns the library's file name. Loader lookups are matched against that name. The
 * loader test compiles a library with one part, one tool strip item, an unmarked class and an
 * IExecuter. It loads every add-in, then checks lookup by attribute and creation by file and type
 * name.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using BRITEZA.RENRILIN.AddIn;
using Microsoft.CSharp;
using Xunit;

namespace XTrend.Tests.AddIn
{
    public class AddInLoaderTests
    {
        /// <summary>
        /// Compiles an add-in library into the AddIns folder; returns its file name.
        /// </summary>
        internal static string BuildAddIn(string name, string source, params string[] references)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns");
            Directory.CreateDirectory(folder);
            // The output path depends only on name, so two builds with the same name target the
            // same file.
            var options = new CompilerParameters { OutputAssembly = Path.Combine(folder, name + ".dll") };
            options.ReferencedAssemblies.Add("System.dll");
            options.ReferencedAssemblies.Add(typeof(AddInPartAttribute).Assembly.Location);
            options.ReferencedAssemblies.AddRange(references);
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            // The failure message lists every compiler error on its own line.
            Assert.False(results.Errors.HasErrors, string.Join("\n", results.Errors.Cast<CompilerError>()));
            // Only the file name is returned; the loader's FileName values are compared against
            // it.
            return Path.GetFileName(options.OutputAssembly);
        }

        [Fact]
        public void LoaderFindsAndCreatesTheAddInTypesOfALibrary()
        {
            string file = BuildAddIn("SampleParts", @"
                using BRITEZA.RENRILIN.AddIn;
                namespace Sample {
                    [AddInPart] public class QuotePart : System.Collections.ArrayList { }
                    [AddInToolStripItem] public class RefreshItem { }
                    public class NotAnAddIn { }
                    public class Worker : IExecuter {
                        public static int Started;
                        public void Start(System.ComponentModel.ISynchronizeInvoke invoker) { Started++; }
                    }
                }");

            // This loads every library in the folder, including those built by other tests, which
            // is why the lookups below filter by file.
            Utilities.IO.LoadAddInObjects();

            var parts = Utilities.IO.GetLoadedAddInObjectInfoList<AddInPartAttribute>().Where(p => p.FileName == file).ToList();
            Assert.Equal(new[] { "Sample.QuotePart" }, parts.Select(p => p.Type.FullName));
            Assert.Single(Utilities.IO.GetLoadedAddInObjectInfoList<AddInToolStripItemAttribute>().Where(p => p.FileName == file));

            object part = Utilities.IO.CreateObject<System.Collections.ArrayList>(file, "Sample.QuotePart");
            Assert.Equal("Sample.QuotePart", part.GetType().FullName);
            // A type without an add-in attribute yields null rather than an instance.
            Assert.Null(Utilities.IO.CreateObject<System.Collections.ArrayList>(file, "Sample.NotAnAddIn"));

            IExecuter worker = Utilities.IO.CreateExecuter(file, "Sample.Worker");
            // Started is static, so it is read with a null target; the expected 1 relies on this
            // library's Worker being started only here.
            worker.Start(null);
            Assert.Equal(1, (int)worker.GetType().GetField("Started").GetValue(null));
        }
    }
}
