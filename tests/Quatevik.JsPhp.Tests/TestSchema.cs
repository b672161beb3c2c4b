using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Quatevik.DTB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quatevik.JsPhp.Tests
{
    /// <summary>
    /// The schema of the tests, a folder to generate into, and the runs of outside programs
    /// </summary>
    public static class TestSchema
    {
        /// <summary>
        /// A parent table, a child table (foreign path, inherited unique key, a boolean),
        /// a table whose last column is a boolean and a table with a text key
        /// </summary>
        public const string SHOP = @"<Schema prefix=""shoptest"">
  <Module name=""shop"" author=""Ann"">
    <Table name=""T_Person"" truename=""Person"" comment=""A person"" foreignpath="""">
      <Column name=""Id"" truename=""id"" type=""n"" key=""primary"" comment=""Key"" foreignpath="""" />
      <Column name=""Name"" truename=""name"" type=""s40"" key="""" comment="""" foreignpath="""" />
    </Table>
    <Table name=""T_Employee"" truename=""Employee"" comment="""" foreignpath=""shop.Person"">
      <Column name=""PersonId"" truename=""personId"" type=""n"" key=""unique"" comment="""" foreignpath=""shop.Person.id"" />
      <Column name=""Active"" truename=""active"" type=""b"" key="""" comment="""" foreignpath="""" />
    </Table>
    <Table name=""T_Task"" truename=""Task"" comment="""" foreignpath="""">
      <Column name=""Id"" truename=""id"" type=""n"" key=""primary"" comment="""" foreignpath="""" />
      <Column name=""Title"" truename=""title"" type=""s"" key="""" comment="""" foreignpath="""" />
      <Column name=""Done"" truename=""done"" type=""b"" key="""" comment="""" foreignpath="""" />
    </Table>
    <Table name=""T_Tag"" truename=""Tag"" comment="""" foreignpath="""">
      <Column name=""Code"" truename=""code"" type=""s10"" key=""primary"" comment="""" foreignpath="""" />
      <Column name=""Label"" truename=""label"" type=""s"" key="""" comment="""" foreignpath="""" />
    </Table>
  </Module>
</Schema>";

        /// <summary>
        /// Method to get a new empty folder
        /// </summary>
        public static string newFolder()
        {
            string sPath = Path.Combine(Path.GetTempPath(), "quatevik_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sPath);
            return sPath;
        }

        /// <summary>
        /// Method to write a schema into a new folder
        /// </summary>
        /// <returns>The schema file</returns>
        public static string writeSchema(string sXml = SHOP)
        {
            string sFileName = Path.Combine(newFolder(), "shop.xml");
            File.WriteAllText(sFileName, sXml);
            return sFileName;
        }

        /// <summary>
        /// Method to generate with a generator, as the generator window does
        /// </summary>
        /// <returns>The output folder</returns>
        public static string generate(Quatevik_DTB_CODE_MAKER oCode, string sXml = SHOP)
        {
            Quatevik_DTB_Schema oSchema = new Quatevik_DTB_Schema(writeSchema(sXml));
            ProgressBar PG_Modules = new ProgressBar(), PG_Table = new ProgressBar();
            Label LAB_Modules = new Label();
            string sPath = newFolder();
            oCode.setSchema(ref oSchema);
            Assert.True(oCode.generate(sPath, ref PG_Modules, ref LAB_Modules, ref PG_Table));
            return sPath;
        }

        /// <summary>
        /// Method to find a control of a window by its name
        /// </summary>
        public static T find<T>(Form oWindow, string sName) where T : Control
        {
            return (T)oWindow.Controls.Find(sName, true)[0];
        }

        /// <summary>
        /// Method to run a program, failing on a non-zero exit
        /// </summary>
        /// <returns>What it printed</returns>
        public static string run(string sProgram, string sArguments, string sFolder = null, string sInput = null)
        {
            ProcessStartInfo oInfo = new ProcessStartInfo(sProgram, sArguments);
            oInfo.UseShellExecute = false;
            oInfo.RedirectStandardOutput = oInfo.RedirectStandardError = oInfo.RedirectStandardInput = true;
            if (sFolder != null) oInfo.WorkingDirectory = sFolder;
            using (Process oProcess = Process.Start(oInfo))
            {
                if (sInput != null) oProcess.StandardInput.Write(sInput);
                oProcess.StandardInput.Close();
                System.Threading.Tasks.Task<string> oError = oProcess.StandardError.ReadToEndAsync();
                string sOutput = oProcess.StandardOutput.ReadToEnd();
                oProcess.WaitForExit();
                Assert.True(oProcess.ExitCode == 0, sProgram + " " + sArguments + " failed: " + sOutput + oError.Result);
                return sOutput;
            }
        }
    }
}
