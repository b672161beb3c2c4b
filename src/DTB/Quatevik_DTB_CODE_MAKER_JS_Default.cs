/*
 * Turns a schema of modules and tables into a small JavaScript project: one constructor function
 * per table, a legacy helper file, main.js and index.html. generate walks the modules from oSch
 * and calls writeClasses for each. writeClasses writes one file per table into a lib folder and
 * appends its name to a list shared across modules; index.html later loads those names. writeClass
 * builds each function in order: header, members, the my<Name> object and o<Name> alias, then
 * getters, setters and workshop methods. A column with a foreign path and key property "unique"
 * counts as inherited: its member is commented out and its accessors call the original column's
 * table.
 */
using Quatevik.DTB;
using Quatevik.DTB.ADVANCED;
using System;
using System.Collections.Generic;
using Quatevik.JsPhp.Properties;

namespace Quatevik.JsPhp.DTB
{
	/// <summary>
	/// Class to get your Database Table Builder generator in JS
	/// </summary>
	public class Quatevik_DTB_CODE_MAKER_JS_Default : Quatevik_DTB_ADVANCED_CODE_MAKER
	{
        /// <summary>
        /// Methode to get our description
        /// </summary>
        /// <returns>A description of this code generator</returns>
        public override string getDescription()
        {
            // Puts this generator's own line first, then the base description after a CRLF.
            return "Class to generate Javascript Herited from \r\n" + base.getDescription();
        }


        /// <summary>
        /// Method to write our php header for a method
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sFilename">Our file name</param>
        /// <returns>the string ready to go</returns>
        public override string writeHeader(ref Quatevik_DTB_Table oTable, string sFilename)
        {
            // Builds five "//" comment lines, each ending in CRLF; the date is the local time at
            // generation, so two runs on the same table differ in that line.
            string sResult = "";

            sResult += "//Module : " + oTable.getModuleName() + "\r\n";
            sResult += "//Created by : " + oTable.getModuleAuthor() + "\r\n";
            sResult += "//Generated on : " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            sResult += "//Filename : " + sFilename + "\r\n";
            sResult += "//Description : " + oTable.getComment() + "\r\n";
            return sResult;
        }


        /// <summary>
        /// Method to write a member and a default value for class attribute
        /// </summary>
        /// <param name="oCol">Our column</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <param name="bLast">True if it's the last member to right</param>
        /// <returns>The member and the default get set declaration</returns>
        public override string writeMember (ref Quatevik_DTB_Column oCol, string sTabulation = "", bool bLast = false)
        {
            // Emits two lines for one column, a "///[MEMBER][type][name]comment" tag line and a
            // "name : default" pair, meant to sit inside the object literal that writeMembers
            // opens.
            string sResult = "";
            string sType = "", sDefaultValue = "", sForeignPath = "";



            sForeignPath = oCol.getForeignPath();

            // Maps the exact value-type code to a display type and a JavaScript default literal;
            // for example "n" gives integer with 0 and "x" gives float with 0.0, and the match is
            // case sensitive.
            switch (oCol.getValueType())
            {
                case "b":
                    sType = "boolean";
                    sDefaultValue = "false";
                    break;
                case "n":
                    sType = "integer";
                    sDefaultValue = "0";
                    break;
                case "l":
                    sType = "long";
                    sDefaultValue = "0";
                    break;
                case "x":
                    sType = "float";
                    sDefaultValue = "0.0";
                    break;
                case "dt":
                    sType = "datetime \"yyyymmdd\"";
                    sDefaultValue = "\"\"";
                    break;
                case "s":
                    sType = "string";
                    sDefaultValue = "\"\"";
                    break;
                // Codes that start with "s" but are longer, such as "s50", are strings here;
                // writeSetter reads the digits as a length limit. Any other code is echoed as the
                // type with a null default.
                default:
                    if (oCol.getValueType().StartsWith("s"))
                    {
                        sType = "string";
                        sDefaultValue = "\"\"";
                    }
                    else
                    {
                        sType = oCol.getValueType();
                        sDefaultValue = "null";
                    }
                    break;
            }
            

            // Inherited unique columns are written as JavaScript comments, so this object declares
            // no key for them. Unlike writeGetter and writeSetter, this test compares the raw
            // foreign path rather than its NoSpace form.
            if(sForeignPath != "" && oCol.getKeyProperty() == "unique")
            {
                sResult += sTabulation + "// ///[MEMBER][" + sType + "][" + oCol.getTrueName() + "]" + oCol.getComment() + "\r\n";
                sResult += sTabulation + "//" + oCol.getTrueName() + " : " + sDefaultValue + " //inherited from => " + sForeignPath;
                // The comma is appended to the same line as the comment text, so in this branch it
                // lands inside the JavaScript comment whatever bLast was.
                bLast = false;
            }
            else
            {
                sResult += sTabulation + "///[MEMBER][" + sType + "][" + oCol.getTrueName() + "]" + oCol.getComment() + "\r\n";
                sResult += sTabulation + oCol.getTrueName() + " : " + sDefaultValue;
            }
            
            // Only the entry flagged last skips the separator, which keeps the literal's final
            // member without a trailing comma.
            if (!bLast) sResult += ",";
            return sResult;
        }

        /// <summary>
        /// Method to write the members of our class
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>The members</returns>
        public override string writeMembers(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            // Opens an object literal, writes one member per column, then closes it; the table's
            // foreign path decides whether the literal becomes this.members directly or goes into
            // a separate set merged through legacy.
            string sResult = "", sForeignPath = "", sTableName = "";
            int i = 0, iLen = 0;
            List<Quatevik_DTB_Column> lstCols = null;
            Quatevik_DTB_Column oCol = null;
            string[] ary_sForeignPath = null;

            // A null table yields an empty string, so writeConstructor and writeClass then emit no
            // members block.
            if (oTable == null) return sResult;


            lstCols = oTable.getColumns();
            sForeignPath = oTable.getForeignPath();
            sTableName = oTable.getName();

            
            // A table without a foreign path, after NoSpace, assigns its literal straight to
            // this.members.
            if (Quatevik_Tools.NoSpace(sForeignPath) == "")
            {
                sResult += sTabulation + "//our member data";
                sResult += "\r\n";
                sResult += sTabulation + "this.members = {";
            }
            else
            {
                // The foreign path is split on '.', and its second segment is called as the parent
                // constructor with this, so the parent's body runs on the new object first. For
                // example, "base.Person" emits "Person.call(this);". A path with no dot makes
                // ary_sForeignPath[1] throw IndexOutOfRangeException.
                ary_sForeignPath = sForeignPath.Split('.');
                sResult += sTabulation + "//Legacy \r\n";
                sResult += sTabulation + ary_sForeignPath[1] + ".call(this);\r\n";
                sResult += sTabulation + "//our new member data";
                sResult += "\r\n";
                // The table's own members go into a local var named <TableName>memberSet, which is
                // handed to legacy after the literal closes.
                sResult += sTabulation + "var " + sTableName + "memberSet = {";
            }
            // Writes a line holding only the indentation before the first member.
            sResult += sTabulation + "\r\n";

            iLen = lstCols.Count;
            while(i < iLen)
            {
                oCol = lstCols[i];
                // Passes i + 1 == iLen as bLast so only the final column omits its comma; with
                // three columns, commas follow the first two.
                sResult += "\r\n" + writeMember(ref oCol, sTabulation + "\t", i + 1 == iLen);
                ++i;
            }

            sResult += "\r\n";
            // The foreign path is read again from the table here, and the test must agree with the
            // one above so the opening and closing branches pair up.
            if (Quatevik_Tools.NoSpace(oTable.getForeignPath()) == "")
            {
                sResult += sTabulation + "};";
            }
            else
            {
                sResult += sTabulation + "};";
                sResult += "\r\n";
                sResult += sTabulation + "//get the legacy";
                sResult += "\r\n";
                // The parent's this.members, set by the call(this) line, is passed with the own
                // member set and true to the JavaScript function legacy; that function's behavior
                // lives in the legacy resource text that generate writes, not here.
                sResult += sTabulation + "legacy(this.members, " + sTableName + "memberSet, true);";
            }


            return sResult;
        }


        /// <summary>
        /// Method to write our javascript constructor (the object declaration in a function)
        /// </summary>
        /// <param name="oTable">our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>The constructor in string</returns>
        public override string writeConstructor(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            string sResult = "";

            // The constructor body is just the members block; writeClass adds the my/o lines and
            // the accessors after it.
            sResult = writeMembers(ref oTable, sTabulation);
            return sResult;
        }


        /// <summary>
        /// Method to write our getter
        /// </summary>
        /// <param name="oCol">Our column</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>Our getter ready to go</returns>
        public override string writeGetter(ref Quatevik_DTB_Column oCol, string sTabulation = "")
        {
            

            // Emits a doc-tag block and a closure assigned to this.get<Name>. The closure reads
            // through o<TableName>, not this, and that name is built from oCol.getTableName(). It
            // must equal the table's getTrueName(), which writeClass uses for var o<TrueName> =
            // this, or the reference does not resolve.
            string sResult = "";
            string sMethodName = "";
            string sForeignPath = "";
            Quatevik_DTB_Column oOriginalColumn = null;
            if (oCol == null) return sResult;


            // The method name uses getName while the member key uses getTrueName, so the two can
            // differ for the same column.
            sMethodName = "get" + oCol.getName();

            sResult += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the " + oCol.getName() + "\r\n";
            sResult += sTabulation + "///[RETURNS]The " + oCol.getName() + "\r\n";
            sResult += sTabulation + "this." + sMethodName + " = function(){\r\n" ;

            sForeignPath = oCol.getForeignPath();
            // Any column with an empty foreign path, or any column that is not "unique", reads its
            // own member directly.
            if (Quatevik_Tools.NoSpace(sForeignPath) == "" || oCol.getKeyProperty() != "unique")
            {
                sResult += sTabulation + "\t//Return the member\r\n";
                sResult += sTabulation + "\treturn o" + oCol.getTableName() + ".members." + oCol.getTrueName() + ";\r\n";
            }
            else
            {
                // Inherited columns call the parent's getter through my<OriginalTable>; for
                // example, a Student column linked to Person's Id emits "return
                // oStudent.myPerson.getId();". That object exists on this because the parent
                // constructor, run by call(this), assigns its own my<Parent> and copies its
                // getters onto it.
                oOriginalColumn = oCol.getOriginalColumn();
                if(oOriginalColumn != null)
                {
                    sResult += sTabulation + "\t//Return the getter in inheritage\r\n";
                    sResult += sTabulation + "\treturn o" + oCol.getTableName() + ".my" + oOriginalColumn.getTableName() + ".get" + oOriginalColumn.getName() + "();\r\n";
                }
                else
                {
                    // With no linked original column, an [ERROR] comment is written into the
                    // generated code and the getter falls back to reading its own member, so
                    // generation still completes and the problem shows only in the output.
                    sResult += sTabulation + "\t//[ERROR]The column " + oCol.getPath() + " has an inheritance : " + sForeignPath + " WITHOUT any linked Column !!!\r\n";
                    sResult += sTabulation + "\treturn o" + oCol.getTableName() + ".members." + oCol.getTrueName() + ";\r\n";
                }
            }

            sResult += sTabulation + "};\r\n";
            sResult += sTabulation + "//hack guy !!!\r\n";
            // Copies the closure onto this.my<Table>, so a subclass that assigns its own
            // this.get<Name> can still reach this version through the my object, as the inherited
            // branch above does.
            sResult += sTabulation + "this.my" + oCol.getTableName() + "." + sMethodName + " = this." + sMethodName + ";\r\n";
            return sResult;
        }


        /// <summary>
        /// Method to write our getters
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>Our getters</returns>
        public override string writeGetters(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            string sResult = "";
            Quatevik_DTB_Column oCol = null;
            int iLen = 0, i = 0;
            List<Quatevik_DTB_Column> lstCols = null;
            // A null table, a null column list or zero columns all give an empty string, with no
            // section header.
            if (oTable == null) return sResult;

            lstCols = oTable.getColumns();
            if (lstCols != null)
            {
                iLen = lstCols.Count;
                if (iLen > 0)
                {
                    sResult += sTabulation + "///[SECTION][GETTERS]#################################################\r\n";
                    sResult += "\r\n";
                    while (i < iLen)
                    {
                        oCol = lstCols[i];
                        // Each getter is followed by a blank line.
                        sResult += writeGetter(ref oCol, sTabulation) + "\r\n";
                        ++i;
                    }
                }
            }


            return sResult;
        }


        /// <summary>
        /// Method to write the setter
        /// </summary>
        /// <param name="oCol">Our column</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>The setter ready to be inserted</returns>
        public override string writeSetter(ref Quatevik_DTB_Column oCol, string sTabulation = "")
        {
            // Emits a typed setter closure on this.set<Name> that returns true when it stores a
            // value and false otherwise, or delegates to the parent's setter for inherited unique
            // columns.
            string sResult = "";
            string sMethodName = "";
            string sForeignPath = "";
            string sType = "";
            string sCallBack = "";
            string sProperty = "";
            int iLengthMax = 0;
            Quatevik_DTB_Column oOriginalColumn = null;
            if (oCol == null) return sResult;


            sMethodName = "set" + oCol.getName();
            sForeignPath = oCol.getForeignPath();
            // sType is the string the generated typeof check compares against. "n" and "l" both
            // need 'number' and pass through Math.floor, so 3.7 is stored as 3; "x" stores the
            // number unchanged; "dt" accepts any string, with no format check.
            switch (oCol.getValueType())
            {
                case "b":
                    sType = "boolean";
                    sProperty = "bValue";
                    break;
                case "n":
                    sType = "number";
                    sCallBack = "Math.floor";
                    sProperty = "nValue";
                    break;
                case "l":
                    sType = "number";
                    sCallBack = "Math.floor";
                    sProperty = "lValue";
                    break;
                case "x":
                    sType = "number";
                    sProperty = "xValue";
                    break;
                case "dt":
                    sType = "string";
                    sProperty = "dtValue";
                    break;
                case "s":
                    sType = "string";
                    sProperty = "sValue";
                    break;
                default:
                    // For codes like "s50", the text after "s" is parsed as the maximum length,
                    // giving 50. If the rest is not an integer, as in "sabc", iLengthMax stays 0,
                    // which means no truncation. The single "s" never reaches here because its own
                    // case matches first.
                    if (oCol.getValueType().StartsWith("s"))
                    {
                        sType = "string";
                        if(!int.TryParse(oCol.getValueType().Substring(1), out iLengthMax))
                        {
                            iLengthMax = 0;
                        }
                        
                        sProperty = "sValue";
                    }
                    else
                    {
                        // Other codes are used as the typeof string unchanged, and the parameter
                        // is named ptrValue.
                        sType = oCol.getValueType();
                        sProperty = "ptrValue";
                    }
                    break;
            }


            sResult += sTabulation + "///[METHOD][" + sMethodName + "]Method to set the " + oCol.getName() + "\r\n";
            sResult += sTabulation + "///[PARAMETER][" + sType + "][" + sProperty + "]Our new value for " + oCol.getName() + "\r\n";
            sResult += sTabulation + "///[RETURNS]Boolean true if done \r\n";
            sResult += sTabulation + "this." + sMethodName + " = function(" + sProperty + "){\r\n";


            // Uses the NoSpace test on the foreign path, like writeGetter, to pick the delegating
            // branch.
            if (Quatevik_Tools.NoSpace(sForeignPath) != "" && oCol.getKeyProperty() == "unique")
            {
                
                oOriginalColumn = oCol.getOriginalColumn();
                if (oOriginalColumn != null)
                {
                    sResult += sTabulation + "\t//Return the member\r\n";
                    // Forwards the value to my<OriginalTable>.set<OriginalName> and returns
                    // whatever that setter returns.
                    sResult += sTabulation + "\treturn o" + oCol.getTableName() + ".my" + oOriginalColumn.getTableName() + ".set" + oOriginalColumn.getName() + "(" + sProperty +");\r\n";
                }
                else
                {
                    // Without a linked original column, the generated setter always returns false
                    // and stores nothing.
                    sResult += sTabulation + "\t//[ERROR]Return the member\r\n";
                    sResult += sTabulation + "\treturn false;\r\n";
                }
            }
            else
            {
                // The loose == null test rejects both null and undefined before the typeof check;
                // a value of the wrong type falls through to return false and leaves the member
                // unchanged.
                sResult += sTabulation + "\t//security on null guy !!!\r\n";
                sResult += sTabulation + "\tif(" + sProperty + " == null)\r\n";
                sResult += sTabulation + "\t\treturn false;\r\n";
                sResult += sTabulation + "\t//security on type guy !!!\r\n";
                sResult += sTabulation + "\tif(typeof " + sProperty + " === '" + sType + "'){\r\n";
                // The callback wins over the length limit. Only "n" and "l" set a callback and
                // only "s<digits>" sets a limit, so at most one applies to a column.
                if (sCallBack != "")
                {
                    sResult += sTabulation + "\t\to" + oCol.getTableName() + ".members." + oCol.getTrueName() + " = " + sCallBack + "(" + sProperty + ");\r\n";
                }
                else
                {
                    // Zero means unlimited. With "s20", a 25-character string is stored as its
                    // first 20 characters through slice(0, 20).
                    if (iLengthMax == 0)
                    {
                        sResult += sTabulation + "\t\to" + oCol.getTableName() + ".members." + oCol.getTrueName() + " = " + sProperty + ";\r\n";
                    }
                    else
                    {
                        sResult += sTabulation + "\t\t//Never trust the FRONT !!!\r\n";
                        sResult += sTabulation + "\t\to" + oCol.getTableName() + ".members." + oCol.getTrueName() + " = " + sProperty + ".slice(0, " + iLengthMax.ToString() + ");\r\n";
                    }
                }
                sResult += sTabulation + "\t\t//Happy end\r\n";
                sResult += sTabulation + "\t\treturn true;\r\n";
                sResult += sTabulation + "\t}\r\n";
                sResult += sTabulation + "\t//Don't fool me next Time !!!\r\n";
                sResult += sTabulation + "\treturn false;\r\n";
            }


            sResult += sTabulation + "};\r\n";
            sResult += sTabulation + "//hack guy !!!\r\n";
            // Same copy onto this.my<Table> as the getter, so subclasses can reach this setter
            // after overriding it.
            sResult += sTabulation + "this.my" + oCol.getTableName() + "." + sMethodName + " = this." + sMethodName + ";\r\n";
            return sResult;
        }


        /// <summary>
        /// Method to write the setters
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>the setters</returns>
        public override string writeSetters(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            string sResult = "";
            Quatevik_DTB_Column oCol = null;
            int iLen = 0, i = 0;
            List<Quatevik_DTB_Column> lstCols = null;
            // Mirrors writeGetters: nothing for a null table, null columns or an empty list, and
            // otherwise a section header, then each setter followed by a blank line.
            if (oTable == null) return sResult;

            lstCols = oTable.getColumns();
            if (lstCols != null)
            {
                iLen = lstCols.Count;
                if (iLen > 0)
                {
                    sResult += sTabulation + "///[SECTION][SETTERS]#################################################\r\n";
                    sResult += "\r\n";
                    while (i < iLen)
                    {
                        oCol = lstCols[i];
                        sResult += writeSetter(ref oCol, sTabulation) + "\r\n";
                        ++i;
                    }
                }
            }


            return sResult;
        }


        /// <summary>
        /// Method to write our method to load from an array
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>Our fucking method ready to go</returns>
        public virtual string writeWorkshopLoadFromArray(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            // The generated method hands the members and the given object to legacy with true and
            // returns legacy's result; the names come from oTable.getTrueName(), matching the var
            // declared in writeClass.
            string sResult = "";
            string sMethodName = "loadFromArray";
            if (oTable == null) return sResult;


            sResult += sTabulation + "///[METHOD][" + sMethodName + "]Method to set the object fields from a json\r\n";
            sResult += sTabulation + "///[PARAMETER][string][ary_]Our array with members\r\n";
            sResult += sTabulation + "///[RETURNS]boolean, true if done\r\n";
            sResult += sTabulation + "this." + sMethodName + " = function(ary_){\r\n";
            sResult += sTabulation + "\t//Return the job !\r\n";
            sResult += sTabulation + "\treturn legacy(o" + oTable.getTrueName() + ".members, ary_, true);\r\n";
            sResult += sTabulation + "};\r\n";
            sResult += sTabulation + "//hack guy !!!\r\n";
            sResult += sTabulation + "this.my" + oTable.getTrueName() + "." + sMethodName + " = this." + sMethodName + ";\r\n";
            return sResult;
        }


        /// <summary>
        /// Method to write our method to load from a json
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>Our fucking method ready to go</returns>
        public virtual string writeWorkshopLoadFromJson(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            // JSON.parse throws on malformed text, so the generated loadFromJson throws in that
            // case instead of returning false.
            string sResult = "";
            string sMethodName = "loadFromJson";
            if (oTable == null) return sResult;


            sResult += sTabulation + "///[METHOD][" + sMethodName + "]Method to set the object fields from a json\r\n";
            sResult += sTabulation + "///[PARAMETER][string][sJson]Our string with Json encoding\r\n";
            sResult += sTabulation + "///[RETURNS]boolean, true if done\r\n";
            sResult += sTabulation + "this." + sMethodName + " = function(sJson){\r\n";
            sResult += sTabulation + "\t//Our Json object\r\n";
            sResult += sTabulation + "\tvar jsonSet = JSON.parse(sJson);\r\n";
            sResult += sTabulation + "\t//Return the job !\r\n";
            sResult += sTabulation + "\treturn legacy(o"+ oTable.getTrueName() +".members, jsonSet, true);\r\n";
            sResult += sTabulation + "};\r\n";
            sResult += sTabulation + "//hack guy !!!\r\n";
            sResult += sTabulation + "this.my" + oTable.getTrueName() + "."+ sMethodName + " = this."+ sMethodName + ";\r\n";
            return sResult;
        }



        /// <summary>
        /// Method to write our method to load from a connection
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>Our fucking method ready to go</returns>
        public virtual string writeWorkshopLoadFromConnection(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            // The generated method POSTs an asynchronous form-encoded request to url +
            // "/php/<TrueName>_manager.php" with Id=0, the session and Action=GET. It returns true
            // right after send, before any reply. The object is refilled later through
            // loadFromJson, and only when readyState is 4 and status is 200; other replies are
            // ignored.
            string sResult = "";
            string sMethodName = "loadFromConnection";
            if (oTable == null) return sResult;


            sResult += sTabulation + "///[METHOD][" + sMethodName + "]Method to load from a connection\r\n";
            sResult += sTabulation + "///[PARAMETER][string][session]Our session\r\n";
            sResult += sTabulation + "///[PARAMETER][string][url]Our url\r\n";
            sResult += sTabulation + "///[RETURNS]boolean, true if done\r\n";
            sResult += sTabulation + "this." + sMethodName + " = function(session, url){\r\n";
            sResult += sTabulation + "\t//Our request object\r\n";
            sResult += sTabulation + "\tvar oReq = new XMLHttpRequest();\r\n";
            sResult += sTabulation + "\t//Define the function\r\n";
            sResult += sTabulation + "\toReq.onreadystatechange = function(){\r\n";
            sResult += sTabulation + "\t\t//if everything is alright\r\n";
            sResult += sTabulation + "\t\tif(oReq.readyState == 4 && oReq.status == 200){\r\n";
            sResult += sTabulation + "\t\t\to"+ oTable.getTrueName () + ".loadFromJson(oReq.responseText);\r\n";
            sResult += sTabulation + "\t\t}\r\n";
            sResult += sTabulation + "\t};\r\n";
            sResult += sTabulation + "\t//prepare the query*********************\r\n";
            sResult += sTabulation + "\t//check the open\r\n";
            sResult += sTabulation + "\toReq.open(\"POST\", url + \"/php/"+ oTable.getTrueName() +"_manager.php\", true);\r\n";
            sResult += sTabulation + "\t//set the request header\r\n";
            sResult += sTabulation + "\toReq.setRequestHeader(\"Content-type\", \"application/x-www-form-urlencoded\"); \r\n";
            // The session value is concatenated as is, unlike the Data field in save, which goes
            // through encodeURIComponent.
            sResult += sTabulation + "\toReq.send(\"Id=0&Session=\" + session + \"&Action=GET\"); \r\n";
            sResult += sTabulation + "\t//Return the job !\r\n";
            sResult += sTabulation + "\treturn true;\r\n";
            sResult += sTabulation + "};\r\n";
            sResult += sTabulation + "//hack guy !!!\r\n";
            sResult += sTabulation + "this.my" + oTable.getTrueName() + "." + sMethodName + " = this." + sMethodName + ";\r\n";
            return sResult;
        }



        /// <summary>
        /// Method to write our method to export to a Json
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>Our fucking method ready to go</returns>
        public virtual string writeWorkshopExportJson(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            // Only the members object is serialized; the accessor closures and the my object live
            // on this, not in members, so they are not part of the JSON.
            string sResult = "";
            string sMethodName = "exportToJson";
            if (oTable == null) return sResult;


            sResult += sTabulation + "///[METHOD][" + sMethodName + "]Method to export as a json string the element of our object\r\n";
            sResult += sTabulation + "///[RETURNS]string, our json ready to go\r\n";
            sResult += sTabulation + "this." + sMethodName + " = function(){\r\n";
            sResult += sTabulation + "\t//Return the job !\r\n";
            sResult += sTabulation + "\treturn JSON.stringify(o"+ oTable.getTrueName() +".members);\r\n";
            sResult += sTabulation + "};\r\n";
            sResult += sTabulation + "//hack guy !!!\r\n";
            sResult += sTabulation + "this.my" + oTable.getTrueName() + "." + sMethodName + " = this." + sMethodName + ";\r\n";
            return sResult;
        }


        /// <summary>
        /// Method to write our method to delete the record in the DTB
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>Our fucking method ready to go</returns>
        public virtual string writeWorkshopDeleteMyself(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            // Same request shape as loadFromConnection but with Action=DELETE; the success handler
            // does nothing, so the object is left unchanged and true is returned as soon as the
            // request is sent.
            string sResult = "";
            string sMethodName = "deleteMyself";
            if (oTable == null) return sResult;


            sResult += sTabulation + "///[METHOD][" + sMethodName + "]Method to delete the record in the DTB\r\n";
            sResult += sTabulation + "///[PARAMETER][string][session]Our session\r\n";
            sResult += sTabulation + "///[PARAMETER][string][url]Our url\r\n";
            sResult += sTabulation + "///[RETURNS]boolean, true if done\r\n";
            sResult += sTabulation + "this." + sMethodName + " = function(session, url){\r\n";
            sResult += sTabulation + "\t//Our request object\r\n";
            sResult += sTabulation + "\tvar oReq = new XMLHttpRequest();\r\n";
            sResult += sTabulation + "\t//Define the function\r\n";
            sResult += sTabulation + "\toReq.onreadystatechange = function(){\r\n";
            sResult += sTabulation + "\t\t//if everything is alright\r\n";
            sResult += sTabulation + "\t\tif(oReq.readyState == 4 && oReq.status == 200){\r\n";
            sResult += sTabulation + "\t\t\t//Ah !\r\n";
            sResult += sTabulation + "\t\t}\r\n";
            sResult += sTabulation + "\t};\r\n";
            sResult += sTabulation + "\t//prepare the query*********************\r\n";
            sResult += sTabulation + "\t//check the open\r\n";
            sResult += sTabulation + "\toReq.open(\"POST\", url + \"/php/" + oTable.getTrueName() + "_manager.php\", true);\r\n";
            sResult += sTabulation + "\t//set the request header\r\n";
            sResult += sTabulation + "\toReq.setRequestHeader(\"Content-type\", \"application/x-www-form-urlencoded\"); \r\n";
            sResult += sTabulation + "\toReq.send(\"Id=0&Session=\" + session + \"&Action=DELETE\"); \r\n";
            sResult += sTabulation + "\t//Return the job !\r\n";
            sResult += sTabulation + "\treturn true;\r\n";
            sResult += sTabulation + "};\r\n";
            sResult += sTabulation + "//hack guy !!!\r\n";
            sResult += sTabulation + "this.my" + oTable.getTrueName() + "." + sMethodName + " = this." + sMethodName + ";\r\n";
            return sResult;
        }



        /// <summary>
        /// Method to write our method to save the record in the DTB
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>Our fucking method ready to go</returns>
        public virtual string writeWorkshopSave(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            // The generated save calls exportToJson and loadFromJson on the same object. All
            // workshop methods are assigned during construction and looked up only when called, so
            // their emission order does not matter to save.
            string sResult = "";
            string sMethodName = "save";
            if (oTable == null) return sResult;


            sResult += sTabulation + "///[METHOD][" + sMethodName + "]Method to save with a connection\r\n";
            sResult += sTabulation + "///[PARAMETER][string][session]Our session\r\n";
            sResult += sTabulation + "///[PARAMETER][string][url]Our url\r\n";
            sResult += sTabulation + "///[RETURNS]boolean, true if done\r\n";
            sResult += sTabulation + "this." + sMethodName + " = function(session, url){\r\n";
            sResult += sTabulation + "\t//Our request object\r\n";
            sResult += sTabulation + "\tvar oReq = new XMLHttpRequest();\r\n";
            sResult += sTabulation + "\t//Define the function\r\n";
            sResult += sTabulation + "\toReq.onreadystatechange = function(){\r\n";
            sResult += sTabulation + "\t\t//if everything is alright\r\n";
            sResult += sTabulation + "\t\tif(oReq.readyState == 4 && oReq.status == 200){\r\n";
            sResult += sTabulation + "\t\t\to" + oTable.getTrueName() + ".loadFromJson(oReq.responseText);\r\n";
            sResult += sTabulation + "\t\t}\r\n";
            sResult += sTabulation + "\t};\r\n";
            sResult += sTabulation + "\t//prepare the query*********************\r\n";
            sResult += sTabulation + "\t//check the open\r\n";
            sResult += sTabulation + "\toReq.open(\"POST\", url + \"/php/" + oTable.getTrueName() + "_manager.php\", true);\r\n";
            sResult += sTabulation + "\t//set the request header\r\n";
            sResult += sTabulation + "\toReq.setRequestHeader(\"Content-type\", \"application/x-www-form-urlencoded\"); \r\n";
            // The exported JSON is form-encoded into the body, and a 200 reply is loaded back
            // into the object.
            sResult += sTabulation + "\toReq.send(\"Id=0&Session=\" + session + \"&Action=SAVE&Data=\" + encodeURIComponent(o"+ oTable.getTrueName () +".exportToJson())); \r\n";
            sResult += sTabulation + "\t//Return the job !\r\n";
            sResult += sTabulation + "\treturn true;\r\n";
            sResult += sTabulation + "};\r\n";
            sResult += sTabulation + "//hack guy !!!\r\n";
            sResult += sTabulation + "this.my" + oTable.getTrueName() + "." + sMethodName + " = this." + sMethodName + ";\r\n";
            return sResult;
        }




        /// <summary>
        /// Method to write our workshop method
        /// </summary>
        /// <param name="oTable">Our table</param>
        /// <param name="sTabulation">The tabulation you want</param>
        /// <returns>Our methods ready to go</returns>
        public override string writeWorkshop(ref Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            string sResult = "";
            if (oTable == null) return sResult;


            // Emits the six workshop methods in a fixed order, each followed by two CRLFs.
            sResult += sTabulation + "///[SECTION][WORKSHOP]################################################\r\n" ;
            sResult += sTabulation + "///[REMARK]this the section we custumize\r\n";
            sResult += "\r\n";
            sResult += writeWorkshopLoadFromArray(ref oTable, sTabulation) + "\r\n";
            sResult += "\r\n";
            sResult += writeWorkshopLoadFromJson(ref oTable, sTabulation) + "\r\n";
            sResult += "\r\n";
            sResult += writeWorkshopLoadFromConnection(ref oTable, sTabulation) + "\r\n";
            sResult += "\r\n";
            sResult += writeWorkshopExportJson(ref oTable, sTabulation) + "\r\n";
            sResult += "\r\n";
            sResult += writeWorkshopDeleteMyself(ref oTable, sTabulation) + "\r\n";
            sResult += "\r\n";
            sResult += writeWorkshopSave(ref oTable, sTabulation) + "\r\n";
            sResult += "\r\n";
            return sResult;
        }


        /// <summary>
        /// method to write our class 
        /// </summary>
        /// <param name="oTable">Our table with a getModuleName to have the module path to target</param>
        /// <returns>Our js ready to go</returns>
        public override string writeClass(ref Quatevik_DTB_Table oTable)
        {
            // Assembles one JavaScript constructor. The members block comes first, so for an
            // inherited table the parent's call(this) runs before anything else. this.my<Name> =
            // {} is emitted before the getters and setters, since each of them copies its closure
            // onto it. Everything inside the function is indented with one tab.
            string sResult = "";
            string sTabulation = "";
            if (oTable == null) return sResult;


            // The header names the file <TrueName>.js, without the module prefix that writeClasses
            // adds to the file name on disk.
            sResult += writeHeader(ref oTable, oTable.getTrueName() + ".js") + "\r\n";
            sResult += "///[CLASS][" + oTable.getTrueName() + "]" + oTable.getComment() + "\r\n";
            sResult += "///[AUTHOR]" + oTable.getModuleAuthor() + "\r\n";
            sResult += "function " + oTable.getTrueName() + "(){";
            sTabulation = "\t";
            sResult += "\r\n" + writeConstructor(ref oTable, sTabulation);
            sResult += "\r\n";
            sResult += "\r\n";
            sResult += "\r\n" + sTabulation + "//Our super";
            sResult += "\r\n" + sTabulation + "this.my" + oTable.getTrueName() + " = {};";
            sResult += "\r\n" + sTabulation + "//Our hack";
            // The generated closures read this alias at call time, so they keep pointing at the
            // constructed object even when the method is called detached from it.
            sResult += "\r\n" + sTabulation + "var o" + oTable.getTrueName() + " = this;";
            sResult += "\r\n";
            sResult += "\r\n";

            sResult += "\r\n" + writeGetters(ref oTable, sTabulation);
            sResult += "\r\n";
            sResult += "\r\n" + writeSetters(ref oTable, sTabulation);
            sResult += "\r\n";
            sResult += "\r\n" + writeWorkshop(ref oTable, sTabulation);
            sResult += "\r\n";

            sResult += "};";
            return sResult;
        }


        /// <summary>
        /// method to write our classes files
        /// </summary>
        /// <param name="oModule">Our module to get database with get method</param>
        /// <param name="PG_Table">Our progress bar for babies</param>
        /// <param name="sPath">Our path to mommy place</param>
        /// <param name="lst_sFiles">Our list to fill by polymorphism</param>
        /// <returns>True if done</returns>
        public override bool writeClasses(ref Quatevik_DTB_Module oModule, ref System.Windows.Forms.ProgressBar PG_Table, string sPath, ref List<string> lst_sFiles)
        {
            
            // Writes one .js file per table of the module and adds each file name to lst_sFiles.
            // Because the list is passed by ref and created here when null, the first call hands a
            // new list back to generate, and later modules append to that same list.
            int iLen = 0;
            int i = 0;
            string sPrefixFilename = "";
            List<Quatevik_DTB_Table> lstTables = null;
            Quatevik_DTB_Table oTable = null;
            System.IO.StreamWriter oWriter = null;

            // The list is created before the module checks, so even a call that returns false
            // leaves the caller with a non-null list.
            if (lst_sFiles == null) lst_sFiles = new List<string>();
            if (oModule == null) return false;
            lstTables = oModule.getTables();
            if (lstTables == null) return false;


            iLen = lstTables.Count;
            Quatevik_Tools.PGZero(ref PG_Table, iLen);
            // The prefix is the upper-cased module name plus an underscore; module "shop" with
            // table "Order" gives "SHOP_Order.js". Only this bare name goes into the list, which
            // index.html then prefixes with "lib/".
            sPrefixFilename = oModule.getName().ToUpper() + "_";
            while(i < iLen)
            {
                oTable = lstTables[i];

                lst_sFiles.Add(sPrefixFilename + oTable.getTrueName() + ".js");
                // CreateText overwrites an existing file with the same name; the path joins the
                // completed directory with the entry just added.
                oWriter = System.IO.File.CreateText(Quatevik_Tools.CompleteDirectory(sPath) + lst_sFiles[lst_sFiles.Count - 1]);
                // The finally block closes the writer even if writeClass throws; the exception
                // still propagates, leaving the file created and its name already listed.
                try
                {
                    oWriter.Write(writeClass(ref oTable));
                    oWriter.Flush();
                }
                finally
                {
                    oWriter.Close();
                }
                oWriter = null;
                Quatevik_Tools.PGPlus(ref PG_Table, 1);
                ++i;
            }
            // Called again with 100 once every table is written, after one PGPlus step per table.
            Quatevik_Tools.PGZero(ref PG_Table, 100);
            return true;
        }



        /// <summary>
        /// Method to get the legacy file
        /// </summary>
        /// <returns></returns>
        public virtual string writeLegacy()
        {
            // The legacy JavaScript is not generated; it is read from the assembly's Resources
            // through a ResourceManager, using the resource key constant.
            System.Resources.ResourceManager resFile = new System.Resources.ResourceManager(typeof(Quatevik.JsPhp.Properties.Resources));
            return Quatevik_Tools.RES_GetStringResource(ref resFile, Quatevik_JsPhp.QUATEVIK_JSPHP_RESOURCES_LEGACY);
        }


        /// <summary>
        /// Method to get our main
        /// </summary>
        /// <returns></returns>
        public virtual string writeMain()
        {
            // Fixed text; only the timestamp changes between runs.
            string sResult = "";
            sResult += "//Module : None\r\n";
            sResult += "//Created by : Quatevik Lib JsPhp\r\n";
            sResult += "//Generated on : " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            sResult += "//Filename : main.js\r\n";
            sResult += "//Description : Main file of our main app\r\n";
            sResult += "\r\n";

            sResult += "///[METHOD][main]Our main function\r\n";
            sResult += "function main(){\r\n" ;
            sResult += "\t//To your job\r\n";
            sResult += "\talert(\"It's working bro\");\r\n" ;
            sResult += "};";
            return sResult;
        }


        /// <summary>
        /// Method to get our index.html
        /// </summary>
        /// <returns></returns>
        public virtual string writeIndex(List<string> lst_sTableName)
        {
            // A null list returns an empty string. That happens when oSch has no modules:
            // writeClasses is never called, lst_sFiles stays null, and generate writes an empty
            // index.html.
            string sResult = "";
            int iLen = 0, i = 0;
            if (lst_sTableName == null) return sResult;

            
            sResult += "<!DOCTYPE html>\r\n";
            sResult += "<html lang=\"fr\">\r\n";
            sResult += "\t<head>\r\n";
            sResult += "\t\t<title>" + getPrefixe () + "</title>\r\n";
            sResult += "\r\n";
            sResult += "\t\t<!-- the lib part -->\r\n";
            sResult += "\r\n";
            // The legacy script is loaded before the table scripts and main.js, and body onload
            // calls main, so every class and helper is defined by the time main runs.
            sResult += "\t\t<script type=\"text/javascript\" src=\"lib/Elnevik_Legacy.js\"></script>\r\n";
            sResult += "\r\n";
            iLen = lst_sTableName.Count;
            while(i < iLen)
            {
                // Table scripts are added in list order, which is module order and then table
                // order within each module.
                sResult += "\t\t<script type=\"text/javascript\" src=\"lib/" + lst_sTableName[i] + "\"></script>\r\n";
                ++i;
            }
            sResult += "\t\t<!-- the main js -->\r\n";
            sResult += "\t\t<script type=\"text/javascript\" src=\"main.js\"></script>\r\n";
            sResult += "\t\t<!-- the style -->\r\n";
            sResult += "\r\n";
            sResult += "\t\t<!-- <link rel=\"stylesheet\" type=\"text/css\" href=\"styles/index.css\" /> -->\r\n";
            sResult += "\t</head>\r\n";
            sResult += "\t<body onload=\"main()\">\r\n";
            sResult += "\t\t<div id=\"mainDiv\">TO DO BRO !</div>\r\n";
            sResult += "\t</body>\r\n";
            sResult += "</html>\r\n";
            return sResult;
        }


        /// <summary>
        /// Method to generate the js model files
        /// </summary>
        /// <param name="sPath">path of the folder for our code</param>
        /// <param name="PG_Modules">Our Progress bar for the folder</param>
        /// <param name="LAB_Modules">Ou message for the folder</param>
        /// <param name="PG_Table">Our progress bar for each table</param>
        /// <returns>True if done</returns>
        public override bool generate(string sPath, ref System.Windows.Forms.ProgressBar PG_Modules, ref System.Windows.Forms.Label LAB_Modules, ref System.Windows.Forms.ProgressBar PG_Table)
        {
            
            // Writes the class files of each module into sPath/lib, then the legacy file into lib,
            // and main.js and index.html into sPath. This matches the relative src paths that
            // writeIndex emits. It returns false without writing anything if sPath does not exist,
            // oSch is null or the module list is null.
            int iLen = 0;
            int i = 0;
            string sLibPath = Quatevik_Tools.CompleteDirectory(sPath) + "lib";
            List<string> lst_sFiles = null;
            List<Quatevik_DTB_Module> lstModules = null;
            Quatevik_DTB_Module oModule = null;
            System.IO.StreamWriter oWriter = null;

            if (!System.IO.Directory.Exists(sPath)) return false;
            // oSch is not declared here; it comes from the base class and holds the modules to
            // generate.
            if (oSch == null) return false;
            lstModules = oSch.getModules();
            if (lstModules == null) return false;


            iLen = lstModules.Count;
            // Sets one step per module plus three for the legacy, main and index files; four
            // modules give seven steps.
            Quatevik_Tools.PGZero(ref PG_Modules, iLen + 3);
            if (!System.IO.Directory.Exists(sLibPath)) System.IO.Directory.CreateDirectory(sLibPath);
            while (i < iLen)
            {
                oModule = lstModules[i];
                Quatevik_Tools.LABMsg(ref LAB_Modules, oModule.getName() + " ... Work In Progress");
                // The result of writeClasses is ignored, so a module whose table list is null is
                // skipped and the loop continues.
                writeClasses(ref oModule, ref PG_Table, sLibPath, ref lst_sFiles);
                Quatevik_Tools.PGPlus(ref PG_Modules, 1);
                ++i;
            }

            Quatevik_Tools.LABMsg(ref LAB_Modules, "Legacy creation file");
            // The legacy file name comes from a constant, while writeIndex refers to it by the
            // fixed text "lib/Elnevik_Legacy.js".
            oWriter = System.IO.File.CreateText(Quatevik_Tools.CompleteDirectory(sLibPath) + Quatevik_JsPhp.QUATEVIK_JSPHP_FILENAME_LEGACY);
            try
            {
                oWriter.Write(writeLegacy());
                oWriter.Flush();
            }
            finally
            {
                oWriter.Close();
            }
            oWriter = null;
            Quatevik_Tools.PGPlus(ref PG_Modules, 1);


            Quatevik_Tools.LABMsg(ref LAB_Modules, "Main.js creation file");
            oWriter = System.IO.File.CreateText(Quatevik_Tools.CompleteDirectory(sPath) + "main.js");
            try
            {
                oWriter.Write(writeMain());
                oWriter.Flush();
            }
            finally
            {
                oWriter.Close();
            }
            oWriter = null;
            Quatevik_Tools.PGPlus(ref PG_Modules, 1);


            Quatevik_Tools.LABMsg(ref LAB_Modules, "index.html creation file");
            oWriter = System.IO.File.CreateText(Quatevik_Tools.CompleteDirectory(sPath) + "index.html");
            try
            {
                // lst_sFiles now holds every table file name from all modules, created by the
                // first writeClasses call.
                oWriter.Write(writeIndex(lst_sFiles));
                oWriter.Flush();
            }
            finally
            {
                oWriter.Close();
            }
            oWriter = null;
            Quatevik_Tools.PGPlus(ref PG_Modules, 1);

            // The module bar is reset with 100 and the label set to "..." once all files are
            // written.
            Quatevik_Tools.PGZero(ref PG_Modules, 100);
            Quatevik_Tools.LABMsg(ref LAB_Modules, "...");


            return true;
        }

        /// <summary>
        /// Methode to get our description
        /// </summary>
        /// <returns>"Javascript with function as class declaration"</returns>
        public override string ToString()
        {
            // Returns a fixed label that does not depend on getDescription.
            return "Javascript with function as class declaration";
        }
    }
}
