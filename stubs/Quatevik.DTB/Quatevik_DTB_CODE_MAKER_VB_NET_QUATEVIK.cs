// Replaces the missing Quatevik.DTB base library: the VB.NET class generator.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Quatevik.DTB
{
    /// <summary>
    /// Generator of a VB.NET class per table, with getters and setters
    /// </summary>
    public class Quatevik_DTB_CODE_MAKER_VB_NET_QUATEVIK : Quatevik_DTB_CODE_MAKER
    {
        public override string ToString()
        {
            return "VB.NET classes";
        }

        public override string getDescription()
        {
            return "Class to generate a VB.NET class per table, herited from \r\n" + base.getDescription();
        }

        /// <summary>
        /// Method to get the VB type, the default value and the argument name of a column type
        /// </summary>
        /// <param name="sValueType">b, n, l, x, dt, s, sNN or another code</param>
        /// <returns>{type, default, argument}</returns>
        public virtual string[] getVbType(string sValueType)
        {
            switch (sValueType)
            {
                case "b": return new string[] { "Boolean", "False", "bValue" };
                case "n": return new string[] { "Integer", "0", "nValue" };
                case "l": return new string[] { "Long", "0", "lValue" };
                case "x": return new string[] { "Double", "0.0", "xValue" };
                case "dt": return new string[] { "String", "\"\"", "dtValue" };
            }
            if (sValueType.StartsWith("s")) return new string[] { "String", "\"\"", "sValue" };
            return new string[] { sValueType, "Nothing", "ptrValue" };
        }

        /// <summary>
        /// Method to write the class of a table
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sFilename">Our file name</param>
        /// <returns>The VB.NET source</returns>
        public virtual string writeClass(Quatevik_DTB_Table oTable, string sFilename)
        {
            string sMembers = "", sMethods = "";
            string[] ary_sForeignPath = Quatevik_Tools.NoSpace(oTable.getForeignPath()).Split('.');
            string sResult = "";
            int iLength = 0;
            foreach (Quatevik_DTB_Column oCol in oTable.getColumns())
            {
                string[] sType = getVbType(oCol.getValueType());
                string sMember = "m_" + oCol.getTrueName();
                bool bInherited = Quatevik_Tools.NoSpace(oCol.getForeignPath()) != "" && oCol.getKeyProperty() == "unique";
                Quatevik_DTB_Column oOriginal = bInherited ? oCol.getOriginalColumn() : null;
                sMethods += "\r\n\t''' <summary>Method to get the " + oCol.getName() + "</summary>\r\n";
                sMethods += "\tPublic Function get" + oCol.getName() + "() As " + sType[0] + "\r\n";
                if (oOriginal != null)
                    sMethods += "\t\tReturn MyBase.get" + oOriginal.getName() + "()\r\n";
                else
                    sMethods += "\t\tReturn " + sMember + "\r\n";
                sMethods += "\tEnd Function\r\n\r\n";
                sMethods += "\t''' <summary>Method to set the " + oCol.getName() + "</summary>\r\n";
                sMethods += "\tPublic Function set" + oCol.getName() + "(ByVal " + sType[2] + " As " + sType[0] + ") As Boolean\r\n";
                if (bInherited)
                {
                    sMethods += oOriginal != null ? "\t\tReturn MyBase.set" + oOriginal.getName() + "(" + sType[2] + ")\r\n" : "\t\t'[ERROR]The column " + oCol.getPath() + " has an inheritance : " + oCol.getForeignPath() + " WITHOUT any linked Column !!!\r\n\t\tReturn False\r\n";
                    sMembers += "\t'" + oCol.getTrueName() + " inherited from => " + oCol.getForeignPath() + "\r\n";
                }
                else
                {
                    if (sType[0] == "String")
                        sMethods += "\t\tIf " + sType[2] + " Is Nothing Then Return False\r\n";
                    if (oCol.getValueType().StartsWith("s") && int.TryParse(oCol.getValueType().Substring(1), out iLength))
                        sMethods += "\t\tIf " + sType[2] + ".Length > " + iLength + " Then " + sType[2] + " = " + sType[2] + ".Substring(0, " + iLength + ")\r\n";
                    sMethods += "\t\t" + sMember + " = " + sType[2] + "\r\n\t\tReturn True\r\n";
                    sMembers += "\t''' <summary>" + oCol.getComment() + "</summary>\r\n";
                    sMembers += "\tPrivate " + sMember + " As " + sType[0] + " = " + sType[1] + "\r\n";
                }
                sMethods += "\tEnd Function\r\n";
            }
            sResult += "'Module : " + oTable.getModuleName() + "\r\n";
            sResult += "'Created by : " + oTable.getModuleAuthor() + "\r\n";
            sResult += "'Generated on : " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            sResult += "'Filename : " + sFilename + "\r\n";
            sResult += "'Description : " + oTable.getComment() + "\r\n\r\n";
            sResult += "''' <summary>" + oTable.getComment() + "</summary>\r\n";
            sResult += "Public Class " + oTable.getTrueName() + "\r\n";
            if (ary_sForeignPath.Length > 1)
                sResult += "\tInherits " + ary_sForeignPath[1] + "\r\n";
            return sResult + "\r\n" + sMembers + sMethods + "End Class\r\n";
        }

        /// <summary>
        /// Method to write a class file per table: MODULE_TrueName.vb
        /// </summary>
        public override bool generate(string sPath, ref ProgressBar PG_Modules, ref Label LAB_Modules, ref ProgressBar PG_Table)
        {
            string sFilename = "";
            if (!Directory.Exists(sPath)) return false;
            if (oSch == null) return false;
            List<Quatevik_DTB_Module> lstModules = oSch.getModules();
            Quatevik_Tools.PGZero(ref PG_Modules, lstModules.Count);
            foreach (Quatevik_DTB_Module oModule in lstModules)
            {
                Quatevik_Tools.LABMsg(ref LAB_Modules, oModule.getName() + " ... Work In Progress");
                List<Quatevik_DTB_Table> lstTables = oModule.getTables();
                Quatevik_Tools.PGZero(ref PG_Table, lstTables.Count);
                foreach (Quatevik_DTB_Table oTable in lstTables)
                {
                    sFilename = oModule.getName().ToUpper() + "_" + oTable.getTrueName() + ".vb";
                    File.WriteAllText(Quatevik_Tools.CompleteDirectory(sPath) + sFilename, writeClass(oTable, sFilename));
                    Quatevik_Tools.PGPlus(ref PG_Table, 1);
                }
                Quatevik_Tools.PGZero(ref PG_Table, 100);
                Quatevik_Tools.PGPlus(ref PG_Modules, 1);
            }
            Quatevik_Tools.PGZero(ref PG_Modules, 100);
            Quatevik_Tools.LABMsg(ref LAB_Modules, "...");
            return true;
        }
    }
}
