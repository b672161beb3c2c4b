using System;
using System.Collections.Generic;
using System.Linq;
using Quatevik;
using Quatevik.JsPhp;
using Quatevik.JsPhp.Properties;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Quatevik.JsPhp.DTB
{
    /// <summary>
    /// Code maker that turns each table of the schema into a PHP class holding its values in a
    /// $members array keyed by column true name. Each table also gets a manager file serving GET,
    /// SAVE, DELETE and LIST over POST. A table with a foreign path extends the class named in that
    /// path.
    /// </summary>
    class Quatevik_DTB_CODE_MAKER_PHP_Default : Quatevik.DTB.ADVANCED.Quatevik_DTB_ADVANCED_CODE_MAKER 
    {

        //---------------------------------------------------
        //ToString
        //---------------------------------------------------
        public override string ToString()
        {
            //Return Name
            return "Design for PHP7";
        }
        //---------------------------------------------------
        //getDescription
        //---------------------------------------------------
        public override string getDescription()
        {
            return "Class to generate PHP code, inherited from \r\n" + base.getDescription();
        }
        //---------------------------------------------------
        //Code genration
        //---------------------------------------------------
        public override string writeHeader( ref Quatevik.DTB.Quatevik_DTB_Table oTable,  string sFilename)
        {
            //Our return variable
            string sReturn = "";
            //----
            //Add comment
            sReturn += "//Module : " + oTable.getModuleName() + "\r\n";
            sReturn += "//Created by : " + oTable.getModuleAuthor() + "\r\n";
            // The timestamp changes on each run, so regenerated files differ even when the schema
            // does not.
            sReturn += "//Generated on : " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
            sReturn += "//Filename : " + sFilename + "\r\n";
            sReturn += "//Description : " +  oTable.getComment()+"\r\n";
            //Return the job !
            return sReturn;
        }
        /// <summary>
        /// Writes one entry of the PHP members array, preceded by a [MEMBER] doc line. The key is
        /// the column's true name, the same key the getters, setters, loadFromArray and
        /// getCorrespondanceArray use. The codes b, n, l, x, dt and s map to fixed PHP types and
        /// defaults. Any other code starting with s is a sized string defaulting to "". Anything
        /// else keeps its code as the type and defaults to null. A unique column with a foreign
        /// path is written as a comment, so its value lives only in the parent's array. Its comma
        /// then falls inside the comment, and PHP accepts the trailing comma this leaves on the
        /// entry before it.
        /// </summary>
        public override string writeMember(ref Quatevik.DTB.Quatevik_DTB_Column oCol, string sTabulation = "", bool bLast = false)
        {
            //Our return variable
            string sReturn = "";
            //our type
            string sType = "";

            //our default value
            string sDefaultedValue = "";
            //My inheritage
            string sInheritage = "";
            //Get the inheritage
            sInheritage = oCol.getForeignPath();

            //Testing our value
            switch (oCol.getValueType() )
            {
                //boolean
                case "b":
                    //Boolean
                    sType = "boolean";
                    //Defaulted !
                    sDefaultedValue = "false";
                    //All
                    break;
                //Integer
                case "n":
                    //Number
                    sType = "integer";
                    //Defaulted !
                    sDefaultedValue = "0";
                    break;
                //Longinteger
                case "l":
                    //Number
                    sType = "integer";
                    //Defaulted !
                    sDefaultedValue = "0";
                    break;
                //Number
                case "x":
                    //Double
                    sType = "double";
                    //Defaulted !
                    sDefaultedValue = "0.0";
                    break;
                //Date
                case "dt":
                    //String
                    sType = "string \"yyyymmdd\"";
                    //Defaulted !
                    sDefaultedValue = "\"\"";
                    // The date format text only appears in the doc line. The member itself holds a
                    // plain string, "" by default.
                    break;
                //String
                case "s":
                    //String
                    sType = "string";
                    //Defaulted !
                    sDefaultedValue = "\"\"";
                    break;
                //Sized string or special type
                default:
                    //Verify the type can be ...
                    if (oCol.getValueType().StartsWith("s"))
                    {
                        //String !
                        sType = "string";
                        //Defaulted !
                        sDefaultedValue = "\"\"";
                    }
                    else
                    {
                        //Special type !
                        sType = oCol.getValueType();
                        //Defaulted !
                        sDefaultedValue = "null";
                    }
                    //All
                    break;
            }

            //if it's the inheritage case ...
            if (sInheritage != "" && oCol.getKeyProperty() == "unique")
            {
                //Add the comment
                sReturn += sTabulation + "// ///[MEMBER][" + sType + "][" + oCol.getTrueName() + "]" + oCol.getComment() + "\r\n";
                //add the member s declaration
                sReturn += sTabulation + "//\"" + oCol.getTrueName() + "\" => " + sDefaultedValue + " //inherited from => " + sInheritage;
                //No comma is the last
                bLast = false;
            }
            else
            {
                //Add the comment
                sReturn += sTabulation + "///[MEMBER][" + sType + "][" + oCol.getTrueName() + "]" + oCol.getComment() + "\r\n";
                //add the member s declaration
                sReturn += sTabulation + "\"" + oCol.getTrueName() + "\" => " + sDefaultedValue;
            }
            //add the comma if needed
            if (!bLast) sReturn += ",";
            //Return the job !
            return sReturn;
        }
        /// <summary>
        /// Writes the members array of a table. A base table gets "protected $members =
        /// array(...)". A derived table gets a local "$&lt;name&gt;memberSet = array(...)" merged
        /// into $this-&gt;members, placed by writeConstructor inside __construct. Each entry starts
        /// on its own line, and only the last one is written without a comma. A null table returns
        /// "".
        /// </summary>
        public override string writeMembers( ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column> ptrColumns = null;
            //my inheritage
            string sInheritage = "";
            //my name
            string sName = "";
            //my Column pointer
            Quatevik.DTB.Quatevik_DTB_Column ptrColumn = null;

            //Test our pointer
            if (oTable == null)
                return sReturn;
            //point on our columns
            ptrColumns = oTable.getColumns();
            //Get our inheritage
            sInheritage = oTable.getForeignPath();
            //Get my name
            sName = oTable.getName();

            //Test the inheritage
            if (Quatevik_Tools.NoSpace( sInheritage )== "")
            {
                //doing the job
                sReturn += sTabulation + "//our member data";
                sReturn += "\r\n";
                sReturn += sTabulation + "protected $members = array(";
            }
            else
            {
                //doing the job
                sReturn += sTabulation + "//our new member data";
                sReturn += "\r\n";
                // The local name is the table name plus "memberSet", so table Item gives
                // $ItemmemberSet. It is only read by the union a few lines below in the same
                // constructor.
                sReturn += sTabulation + "$" + sName + "memberSet = array(";
            }
            //No matter what : tab
            sReturn += sTabulation + "\r\n";

            //Get our counter
            nCounter = ptrColumns.Count();
            //iterrate them
            while (nIterator < nCounter)
            {
                //Get our columns
                ptrColumn = ptrColumns[nIterator];
                //Call that method
                sReturn += "\r\n" + writeMember(ref ptrColumn, sTabulation + "\t", nIterator + 1 == nCounter);
                //add
                nIterator += 1;
            }
            //Carriage return
            sReturn += "\r\n";



            if (Quatevik_Tools.NoSpace(oTable.getForeignPath()) == "")
            {
                //last line
                sReturn += sTabulation + ");";
            }
            else
            {

                //last line
                sReturn += sTabulation + ");";
                //Carriage return
                sReturn += "\r\n";
                //inheritance
                sReturn += sTabulation + "//get the legacy";
                sReturn += "\r\n";
                // PHP array union keeps the left-hand value for a key present in both arrays. A
                // true name the parent already set therefore keeps the parent's value, and only
                // new keys are added.
                sReturn += sTabulation + "$this->members += $" + sName + "memberSet;";
            }
            return sReturn;
        }
        /// <summary>
        /// A base table declares $members at class level and gets an empty constructor. A derived
        /// table declares no property of its own. Its members are built inside __construct, one tab
        /// deeper, after parent::__construct() has filled the parent's $members, so the union in
        /// writeMembers adds to an array that already exists.
        /// </summary>
        public override string writeConstructor(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //my inheritage
            string sInheritage = "";

            //Test our pointer
            if (oTable == null)
                return sReturn;
            //Get our inheritage
            sInheritage = oTable.getForeignPath();

            //Test the inheritage
            if (Quatevik_Tools.NoSpace(sInheritage) == "")
            {
                //Dont have any inheritance
                //Append our members
                sReturn = writeMembers(ref oTable, sTabulation);
                //carriage return
                sReturn += "\r\n";

                //build the section
                sReturn += sTabulation + "///[SECTION][Builders]#################################################\r\n";
                sReturn += "\r\n";
                sReturn += sTabulation + "///[METHOD][__construct]The builder !!!\r\n";
                sReturn += sTabulation + "public function __construct(){\r\n";
                sReturn += sTabulation + "\t//nothing to declare Chief !\r\n";
                sReturn += sTabulation + "}\r\n";

            }
            else
            {
                //Inheritance

                //build the section
                sReturn += sTabulation + "///[SECTION][Builders]#################################################\r\n";
                sReturn += "\r\n";
                sReturn += sTabulation + "///[METHOD][__construct]The builder !!!\r\n";
                sReturn += sTabulation + "public function __construct(){\r\n";
                sReturn += sTabulation + "\t//call the parent builder\r\n";
                sReturn += sTabulation + "\tparent::__construct();\r\n";
                sReturn += sTabulation + "\t//our new field\r\n";
                // One tab deeper, because these lines sit inside the constructor body.
                sReturn += writeMembers(ref oTable,sTabulation + "\t");
                sReturn += sTabulation + "}\r\n";
            }

            //Return the job !
            return sReturn;
        }

        
        /// <summary>
        /// Writes get&lt;Name&gt;(), reading $this-&gt;members by true name. A unique column with a
        /// foreign path has no entry in this class's array, because writeMember comments it out.
        /// Its getter forwards to the parent's getter of the original column instead. A null column
        /// gives "".
        /// </summary>
        public override string writeGetter(ref Quatevik.DTB.Quatevik_DTB_Column oCol, string sTabulation = "")
        {

            //Our return variable
            string sReturn = "";
            //My method name
            string sMethodName = "";
            //Our inheritance
            string sInheritance = "";
            //our inheritage link
            Quatevik.DTB.Quatevik_DTB_Column ptrInheritance = null;

            //Testing our object
            if (oCol == null)
                return sReturn;
            //Build the method
            sMethodName = "get" + oCol.getName();

            //comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the " + oCol.getName() + "\r\n";
            sReturn += sTabulation + "///[RETURNS]The " + oCol.getName() + "\r\n";
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";


            //Get th inheritance
            sInheritance = oCol.getForeignPath();

            //Test inheritance
            if (Quatevik_Tools.NoSpace(sInheritance) == "" || oCol.getKeyProperty() != "unique")
            {
                //comment
                sReturn += sTabulation + "\t//Return the member\r\n";
                sReturn += sTabulation + "\treturn $this->members[\"" + oCol.getTrueName() + "\"];\r\n";
            }
            else
            {
                //Get the inheritance link
                ptrInheritance = oCol.getOriginalColumn();
                // Without an original column the getter carries an [ERROR] comment and falls back
                // to reading this class's array by true name.
                if (ptrInheritance != null)
                {
                    //comment
                    sReturn += sTabulation + "\t//Return the getter in inheritage\r\n";
                    sReturn += sTabulation + "\treturn $this->get" + ptrInheritance.getName() + "();\r\n";
                }
                else
                {
                    //Display an error ...
                    sReturn += sTabulation + "\t//[ERROR]The column " + oCol.getPath() + " has an inheritance : " + sInheritance + " WITHOUT any linked Column !!!\r\n";
                    //comment
                    sReturn += sTabulation + "\treturn $this->members[\"" + oCol.getTrueName() + "\"];\r\n";
                }
            }
            
            //close our body
            sReturn += sTabulation + "}\r\n";





            //Return the job !
            return sReturn;

        }
        /// <summary>
        /// Emits the GETTERS section only when the table has at least one column; a null table or
        /// column list gives "". Getters follow the column list order.
        /// </summary>
        public override string writeGetters(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //my Column pointer
            Quatevik.DTB.Quatevik_DTB_Column ptrColumn = null;
            //our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column> ptrColumns = null;

            //Testing our object
            if (oTable == null)
                return sReturn;

            //Get our columns
            ptrColumns = oTable.getColumns();
            //Testing our array
            if (ptrColumns != null)
            {
                //Get the number of columns
                nCounter = ptrColumns.Count();
                //Test nCounter
                if (nCounter > 0)
                {
                    //comment
                    sReturn += sTabulation + "///[SECTION][GETTERS]#################################################\r\n";
                    sReturn += "\r\n";
                    //Loop to get ALL the columns ...
                    while (nIterator < nCounter)
                    {
                        //Get our columns
                        ptrColumn = ptrColumns[nIterator];
                        //Call that method
                        sReturn += writeGetter(ref ptrColumn, sTabulation) + "\r\n";
                        //add
                        nIterator += 1;
                    }
                }
                //End Test Counter
            }
            //End of test Array
            //Return the job !
            return sReturn;
        }
        /// <summary>
        /// Writes set&lt;Name&gt;($value), which returns true when the value is stored and false
        /// otherwise. It refuses null and any value whose gettype differs from the column type. A
        /// sized string "s&lt;N&gt;" is cut to N bytes by substr. Plain "s", a non-numeric suffix
        /// and "s0" store the value unchanged. A unique column with a foreign path forwards to the
        /// parent's setter of its original column and returns its result, or returns false when no
        /// original column is known.
        /// </summary>
        public override string writeSetter(ref Quatevik.DTB.Quatevik_DTB_Column oCol, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //My method name
            string sMethodName = "";
            //my Type
            string sType = "";
            //Math instruction : null on default
            string sMathFunc = "";
            //our incoming value variable
            string sArgumentName = "";
            //Our inheritance
            string sInheritage = "";
            //our inheritage link
            Quatevik.DTB.Quatevik_DTB_Column ptrInheritage = null;
            //String length
            int nSLength = 0;

            //Testing our object
            if (oCol == null)
                return sReturn;
            //Build the method
            sMethodName = "set" + oCol.getName();
            //Get th inheritance
            sInheritage = oCol.getForeignPath();


            //Testing our value
            switch (oCol.getValueType())
            {
                //boolean
                case "b":
                    //Boolean
                    sType = "boolean";
                    //name the value
                    sArgumentName = "$bValue";
                    break;
                //Integer
                case "n":
                    //Number
                    sType = "integer";
                    //Math function
                    sMathFunc = "Math.floor";
                    //name the value
                    sArgumentName = "$nValue";
                    break;
                //Longinteger
                case "l":
                    //Number
                    sType = "integer";
                    //Math function
                    sMathFunc = "Math.floor";
                    //name the value
                    sArgumentName = "$lValue";
                    break;
                //Number
                case "x":
                    //Double
                    sType = "double";
                    //name the value
                    sArgumentName = "$xValue";
                    break;
                //Date
                case "dt":
                    //String
                    sType = "string";
                    //name the value
                    sArgumentName = "$dtValue";
                    // A date is set like any string: it gets no format check and no length cut.
                    break;
                //String
                case "s":
                    //String
                    sType = "string";
                    //name the value
                    sArgumentName = "$sValue";
                    break;
                //Sized string or special type
                default:
                    //Verify the type can be ...
                    if (oCol.getValueType().StartsWith("s"))
                    {
                        //String !
                        sType = "string";
                        //name the value
                        sArgumentName = "$sValue";
                        //Obtain the legnth max
                        if (!int.TryParse(oCol.getValueType().Substring(1), out nSLength))
                        {
                            //Test failed -- no length limit
                            nSLength = 0;
                        }
                    }
                    else
                    {
                        //our type
                        sType = oCol.getValueType();
                        //name the value
                        sArgumentName = "$ptrValue";
                    }
                    //All
                    break;
            }





            //comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to set the " + oCol.getName() + "\r\n";
            sReturn += sTabulation + "///[PARAMETER][" + sType + "][" + sArgumentName + "]Our new value for " + oCol.getName() + "\r\n";
            sReturn += sTabulation + "///[RETURNS]Boolean true if done \r\n";
            sReturn += sTabulation + "public function " + sMethodName + "(" + sArgumentName + "){\r\n";

            //If we have an inheritance :
            if (Quatevik_Tools.NoSpace(sInheritage) != "" && oCol.getKeyProperty() == "unique")
            {
                //----------------------------
                //We have some inheritance 
                //----------------------------

                //get the inheritance
                ptrInheritage  = oCol.getOriginalColumn();
                //test our pointer
                if (ptrInheritage != null)
                {
                    //comment
                    sReturn += sTabulation + "\t//Return the member\r\n";
                    sReturn += sTabulation + "\treturn $this->set" + ptrInheritage.getName() + "(" + sArgumentName + ");\r\n";
                }
                else
                {
                    //comment
                    sReturn += sTabulation + "\t//[ERROR]Return the member\r\n";
                    sReturn += sTabulation + "\treturn false;\r\n";
                }
            }
            else
            {
                //----------------------------
                //We dont have  inheritance
                //----------------------------

                //Security on null
                sReturn += sTabulation + "\t//security on null guy !!!\r\n";
                sReturn += sTabulation + "\tif(" + sArgumentName + " === null)\r\n";
                sReturn += sTabulation + "\t\treturn false;\r\n";
                //Test our type
                sReturn += sTabulation + "\t//security on type guy !!!\r\n";
                // PHP's gettype reports "boolean", "integer", "double" and "string", the same
                // words placed in sType, so the test is exact. An integer 5 sent to a double
                // setter is refused, and so is the string "12" sent to an integer setter. For a
                // special type the test only passes when the type code itself equals a gettype
                // name.
                sReturn += sTabulation + "\tif(getType(" + sArgumentName + ") == '" + sType + "'){\r\n";
                //doing the job
                if (sMathFunc != "")
                {
                    //Integer value : direct assignment
                    sReturn += sTabulation + "\t\t $this->members[\"" + oCol.getTrueName() + "\"] = " + sArgumentName + ";\r\n";
                }
                // sMathFunc is only a marker; the text "Math.floor" never reaches the PHP. Integer
                // types were stored by the block above and every other type goes through this one,
                // so each setter stores the value exactly once.
                if (sMathFunc == "")
                {
                    //No Math
                    //Test length
                    if (nSLength == 0)
                    {
                        //Normal job
                        sReturn += sTabulation + "\t\t $this->members[\"" + oCol.getTrueName() + "\"] = " + sArgumentName + ";\r\n";
                    }
                    else
                    {
                        //comment
                        sReturn += sTabulation + "\t\t//Never trust the FRONT !!!\r\n";
                        // For type "s50" this writes substr($sValue, 0, 50), so a 60-character
                        // value keeps its first 50 bytes.
                        sReturn += sTabulation + "\t\t $this->members[\"" + oCol.getTrueName() + "\"] = substr(" + sArgumentName + ", 0, " + nSLength.ToString() + ");\r\n";
                    }
                }

                //Commeny
                sReturn += sTabulation + "\t\t//Happy end\r\n";
                sReturn += sTabulation + "\t\treturn true;\r\n";
                sReturn += sTabulation + "\t}\r\n";
                sReturn += sTabulation + "\t//Don't fool me next Time !!!\r\n";
                sReturn += sTabulation + "\treturn false;\r\n";
            }
            sReturn += sTabulation + "}\r\n";





            //Return the job !
            return sReturn;

        }
        /// <summary>
        /// Same shape as writeGetters: nothing is written for a null or empty column list, and
        /// setters follow the column list order.
        /// </summary>
        public override string writeSetters( ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //my Column pointer
            Quatevik.DTB.Quatevik_DTB_Column ptrColumn = null;
            //our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column>  ptrColumns = null;

            //Testing our object
            if (oTable == null)
                return sReturn;

            //Get our columns
            ptrColumns = oTable.getColumns();
            //Testing our array
            if (ptrColumns != null)
            {
                //Get the number of columns
                nCounter = ptrColumns.Count();
                //Test nCounter
                if (nCounter > 0)
                {
                    //comment
                    sReturn += sTabulation + "///[SECTION][SETTERS]#################################################\r\n";
                    sReturn += "\r\n";
                    //Loop to get ALL the columns ...
                    while (nIterator < nCounter)
                    {
                        //Get our columns
                        ptrColumn = ptrColumns[nIterator];
                        //Call that method
                        sReturn += writeSetter(ref ptrColumn, sTabulation) + "\r\n";
                        //add
                        nIterator += 1;
                    }
                }
                //End Test Counter
            }
            //End of test Array
            //Return the job !
            return sReturn;
        }

        //---------------------------------------------------
        //Section workshop
        //---------------------------------------------------
        public virtual string writeWorkshopGetColumns(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //Our primary key list 
            string sLstPri = "";
            //Our member list
            string sLstMember = "";
            //our method name
            string sMethodName = "getColumns";
            //Our type name
            string sTypeName = "string";
            //Our parameter
            string sParameter = "$bId";
            //Useful if "" -- Don't Add column Id become getColumns is ok on top
            string sAdder = "";
            //Get the inheritage
            string sInheritance = "";

            //our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column> ptrColumns = null;


            //Get our table name
            string sTableName = "";
            string sPrefixe = "";

            //Test our Table
            if (oTable == null)
                return sReturn;

            //Get the name and the prefixe
            sTableName = oTable.getName();
            sPrefixe = getPrefixe();
            
            //Get our inheritage
            sInheritance = Quatevik_Tools.NoSpace( oTable.getForeignPath() );

            //get our columns
            ptrColumns = oTable.getColumns();
            //Test our columns
            if (ptrColumns == null)
                return sReturn;


            //Get the counter
            nCounter = ptrColumns.Count();

            //Ok : loop !
            while (nIterator < nCounter)
            {
                //Do we have already some column ?
                if (sLstMember.Length > 0)
                    sAdder = ", ";
                
                //Is it our primary ?
                if (  ptrColumns[nIterator].getKeyProperty() == "primary"  &&  ( ptrColumns[nIterator].getValueType() == "n" || ptrColumns[nIterator].getValueType() == "l"))
                {
                    //set our key list
                    sLstPri = sPrefixe + "." + sTableName + "." + ptrColumns[nIterator].getName();
                }
                else
                {
                    //update column list
                    sLstMember += sAdder + sPrefixe + "." + sTableName + "." + ptrColumns[nIterator].getName();
                }
                //add in the loop
                nIterator += 1;
            }
            // The numeric key goes first when there is one. With prefix p, table T and columns Id
            // (primary, n), A and B, sLstPri becomes "p.T.Id, p.T.A, p.T.B" and sLstMember becomes
            // "p.T.A, p.T.B". Without a numeric primary both lists are the same, and a table
            // holding only the key gives "p.T.Id" alone. If several numeric primaries exist, the
            // last one seen is kept.
            if (sLstPri.Length == 0)
                sLstPri = sLstMember;
            else if (sLstMember.Length > 0)
                    sLstPri = sLstPri + ", " + sLstMember;
            else
                    sLstPri = Quatevik_Tools.NoSpace(sLstPri);

            //Test the inheritage
            if (Quatevik_Tools.NoSpace(oTable.getForeignPath()) != "")
                sLstMember = sLstPri;

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the list of the column in a string \r\n";
            sReturn += sTabulation + "///[PARAMETER][boolean][" + sParameter + " = true]boolean, write the column Id (primary key) or not? \r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our columns in a list \r\n";


            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(" + sParameter + " = true){\r\n";
            //If our inheritance is OK :
            if (sInheritance.Length > 0)
            {
                //Test primary
                sReturn += sTabulation + "\tif( " + sParameter + ")\r\n";
                // A derived table always appends its own key with the rest, because sLstMember was
                // set to sLstPri above. $bId only reaches the parent call, so only the ancestors'
                // key columns follow the argument.
                sReturn += sTabulation + "\t\treturn parent::" + sMethodName + "(" + sParameter + ") . \", " + sLstPri + "\";\r\n";
                //do the job
                sReturn += sTabulation + "\treturn parent::" + sMethodName + "(" + sParameter + ") . \", " + sLstMember + "\";\r\n";
            }
            else
            {
                //Test primary
                sReturn += sTabulation + "\tif( " + sParameter + ")\r\n";
                // Entries are written as prefix.table.column and joined by ", ".
                // loadFromConnection splits this text on exactly ", " to name the result columns,
                // and getCorrespondanceArray maps each true name to the same prefix.table.column
                // text. Changing the form or the separator here breaks the row lookup in
                // loadFromArray.
                sReturn += sTabulation + "\t\treturn \"" + sLstPri + "\";\r\n";
                //doing the job
                sReturn += sTabulation + "\treturn \"" + sLstMember + "\";\r\n";
            }
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        /// <summary>
        /// Writes getInsertColumns(): plain column names, not qualified with prefix or table,
        /// joined by ", ". A numeric primary key (n or l) is left out, just as getValues leaves it
        /// out, so the INSERT column list and the VALUES list match one to one and in the same
        /// order. A derived table lists only its own columns. When getIDColumn gives null, no
        /// method is written at all.
        /// </summary>
        public virtual string writeWorkshopGetInsertColumns(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //Our member list
            string sLstMember = "";
            //our method name
            string sMethodName = "getInsertColumns";
            //Our type name
            string sTypeName = "string";

            //Useful if "" -- Don't Add column Id become getColumns is ok on top
            string sAdder = "";

            //Our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column> ptrColumns = null;
            //our link
            Quatevik.DTB.Quatevik_DTB_Column ptrColumn = null;


            //Get our table name
            string sTableName = "";
            //Get our prefixe
            string sPrefixe = "";
            //Get the inheritage
            string sInheritage = "";

            //Test our Table
            if (oTable == null)
                return sReturn;

            //Get the name and the prefixe
            sTableName = oTable.getName();
            sPrefixe = getPrefixe();

            //Get the inheritage
            sInheritage = Quatevik_Tools.NoSpace( oTable.getForeignPath() );

            //get our columns
            ptrColumns = oTable.getColumns();
            //Test our columns
            if (ptrColumns == null)
                return sReturn;

            //Get our primary : needed to remove it !!!
            ptrColumn = oTable.getIDColumn();
            //Test it
            if (ptrColumn == null)
                return sReturn;

            //Get the counter
            nCounter = ptrColumns.Count();

            //Ok : loop !
            while (nIterator < nCounter)
            {
                //Test the primary : only a numeric one numbers itself, as getValues leaves it out
                if (ptrColumns[nIterator].getKeyProperty() != "primary" || (ptrColumns[nIterator].getValueType() != "n" && ptrColumns[nIterator].getValueType() != "l"))
                    sLstMember += sAdder + ptrColumns[nIterator].getName();
                //Do we have already some column ?
                if (sLstMember.Length > 0)
                    sAdder = ", ";
                    
                //add in the loop
                nIterator += 1;
            }

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the list of the column in a string from upade query !!! \r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our columns in a list \r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            //do the job
            sReturn += sTabulation + "\treturn \"" + sLstMember  + "\";\r\n";
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }
        /// <summary>
        /// Writes getCorrespondanceArray(), one pair per line mapping a true name to
        /// "prefix.table.column". loadFromArray uses it when $bFromQuery is true. A derived table
        /// puts its own array to the left of + parent::getCorrespondanceArray(), so for a true name
        /// present in both, this level's mapping wins.
        /// </summary>
        public virtual string writeWorkshopGetCorrespondingTable(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //Our bind list 
            string sBind = "";
            //curentposition
            string sCurrent = "";
            //our method name
            string sMethodName = "getCorrespondanceArray";
            //Our type name
            string sTypeName = "array";

            //Separator between two lines
            string sAdder = "";

            //our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column> ptrColumns = null;


            //Get our prefixe
            string sPrefixe = "";

            //Test our Table
            if (oTable == null)
                return sReturn;
            //get our columns
            ptrColumns = oTable.getColumns();
            //Test our columns
            if (ptrColumns == null)
                return sReturn;


            //Get the prefixe
            sPrefixe = getPrefixe();

            //Get the counter
            nCounter = ptrColumns.Count();

            //Ok : loop !
            while (nIterator < nCounter)
            {
                //Do we have already some column ?
                if (sBind.Length > 0)
                    sAdder = ", \r\n";
                //Get the corresponding line
                sCurrent = sTabulation + "\t\t\"" + ptrColumns[nIterator].getTrueName() + "\" => \"" + sPrefixe + "." + oTable.getName() + "." + ptrColumns[nIterator].getName() + "\"";
                //add the corresponding line to the bind
                sBind += sAdder + sCurrent;
                //add in the loop
                nIterator += 1;
            }
            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the list of the column in a string \r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our columns correspondance in an array \r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            //doing the job
            //Test the inheritage
            if (Quatevik_Tools.NoSpace(oTable.getForeignPath()) == "")
                sReturn += sTabulation + "\treturn array(\r\n" + sBind + "\r\n);\r\n";
            else
                sReturn += sTabulation + "\treturn array(\r\n" + sBind + "\r\n) + parent::" + sMethodName + "();\r\n";
            
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        /// <summary>
        /// Writes getTable($bTrueName): prefix.name by default, and prefix.trueName when the
        /// argument is true. A derived table puts the parent's result in front, giving a comma list
        /// such as "p.A, p.B". getConditions ties those tables together through getLinkConditions.
        /// </summary>
        public virtual string writeWorkshopGetTable(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //Our bind list 
            string sBind = "";
            //our method name
            string sMethodName = "getTable";
            //Our type name
            string sTypeName = "string";
            //Our parameter
            string sParameter = "$bTrueName";


            //Get our table name
            string sTableName = "";
            string sPrefixe = "";

            //Test our Table
            if (oTable == null)
                return sReturn;


            //Get the name and the prefixe
            sTableName = oTable.getName();
            sPrefixe = getPrefixe();
            

            //Get the inheritage
            sBind = Quatevik_Tools.NoSpace( oTable.getForeignPath());

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the table name \r\n";
            sReturn += sTabulation + "///[PARAMETER][boolean][" + sParameter + " = true]boolean, give the true name or not ? \r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our table name\r\n";


            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(" + sParameter + " = false){\r\n";
            //doing the job
            //Test the inheritage
            if (sBind.Length > 0)
            {
                //Test primary
                sReturn += sTabulation + "\tif( " + sParameter + ")\r\n";
                sReturn += sTabulation + "\t\treturn parent::" + sMethodName + "(" + sParameter + ") . \", " + sPrefixe + "." + oTable.getTrueName() + "\";\r\n";
                //do the job
                sReturn += sTabulation + "\treturn parent::" + sMethodName + "(" +  sParameter + ") . \", " + sPrefixe + "." + oTable.getName() + "\";\r\n";
            }
            else
            {
                //Test primary
                sReturn += sTabulation + "\tif( " + sParameter + ")\r\n";
                sReturn += sTabulation + "\t\treturn \"" + sPrefixe + "." + oTable.getTrueName() + "\";\r\n";
                //doing the job
                sReturn += sTabulation + "\treturn \"" + sPrefixe + "." + oTable.getName() + "\";\r\n";
            }
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        /// <summary>
        /// Writes getLinkConditions($bAll). It returns "" for a base table. For a derived table it
        /// returns an equality between the parent's original key column and this table's ID column,
        /// such as " p.A.Id = p.B.Id". With $bAll true and a non-empty parent result, the parent's
        /// conditions come first and are joined by AND, so each level of the chain adds one link.
        /// With $bAll false only this level's link is returned.
        /// </summary>
        public virtual string writeWorkshopGetLinkConditions(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "getLinkConditions";
            string sParameter = "$bAll";

            //Our type name
            string sTypeName = "string";

            //our Table name
            string sTableName = "";
            string sPrefixe = "";
            //Get the inheritage
            string sInheritance = "";

            Quatevik.DTB.Quatevik_DTB_Column ptrPri = null;
            // When there is no ID column, or a derived table's ID column has no original column,
            // the whole method is replaced by one [ERROR] line, and the doc lines built so far are
            // dropped.
            Quatevik.DTB.Quatevik_DTB_Column ptrParentColumn = null;

            //Test our object
            if (oTable == null)
                return sReturn;

            //Get the inheritage
            sInheritance = Quatevik_Tools.NoSpace( oTable.getForeignPath());

            //Get the name and the prefixe
            sTableName = oTable.getName();
            sPrefixe = getPrefixe();


            //Get the primary column
            ptrPri = oTable.getIDColumn();
            //Verify it
            if (ptrPri == null)
                return sTabulation + "///[ERROR]" + sMethodName + ", no key column detected\r\n";

            //build the method comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the conditions to link with parent table \r\n";
            sReturn += sTabulation + "///[PRAMETER][boolean][" + sParameter + "]Parameter to obtain parents Link conditions\r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our conditions \r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(" + sParameter + " = false){\r\n";
            



            //Testing the eventually inheritance
            if (sInheritance.Length > 0)
            {
                //Get our parent key
                ptrParentColumn = ptrPri.getOriginalColumn();
                //testing it
                if (ptrParentColumn == null)
                    return sTabulation + "///[ERROR]" + sMethodName + ", no PARENT key column detected\r\n";
                //Comment
                sReturn += sTabulation + "\t//get the parent link condition\r\n";
                sReturn += sTabulation + "\t$sParentCondition = parent::" + sMethodName + "(" + sParameter + ");\r\n";
                //comment
                sReturn += sTabulation + "\t//test the parent condition\r\n";
                // $sParentCondition is "" when the parent is a base table, so the first derived
                // level always takes the else branch and returns only its own link.
                sReturn += sTabulation + "\tif($sParentCondition != \"\" && " + sParameter + ")\r\n";
                // The C# text "\\r\\n" lands in the PHP string as \r\n, which PHP turns into a
                // line break inside the query.
                sReturn += sTabulation + "\t\treturn $sParentCondition .\" \\r\\nAND " + sPrefixe + "." + ptrParentColumn.getParentTable().getName() + "." + ptrParentColumn.getName() + " =  " + sPrefixe + "." + sTableName + "." + ptrPri.getName() + "\";\r\n";
                sReturn += sTabulation + "\telse\r\n";
                sReturn += sTabulation + "\t\treturn \" " + sPrefixe + "." + ptrParentColumn.getParentTable().getName() + "." + ptrParentColumn.getName() + " = " + sPrefixe + "." + sTableName + "." + ptrPri.getName() + "\";\r\n";
            }
            else
            {
                //Return empty
                sReturn += sTabulation + "\treturn \"\";\r\n";
            }
            //add some
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }
        /// <summary>
        /// Writes getConditions(): the chosen key column compared with Quotes of its getter. A
        /// derived table puts parent::getConditions() and this level's getLinkConditions() in
        /// front, each joined by AND on a new line. getLinkConditions is called with $bAll false,
        /// so it adds only this level's link. Without any primary or unique column, only an [ERROR]
        /// line is written.
        /// </summary>
        public virtual string writeWorkshopGetConditions(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "getConditions";
            //Our type name
            string sTypeName = "string";

            //our Table name
            string sTableName = "";
            string sPrefixe = "";
            //Get the inheritage
            string sInheritance = "";

            //my uniqe
            Quatevik.DTB.Quatevik_DTB_Column ptrUQ =null;
            //Our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column> ptrColumns = null;


            //Test our Table
            if (oTable == null)
                return sReturn;

            //Get the name and the prefixe
            sTableName = oTable.getName();
            sPrefixe = getPrefixe();


            //Get the inheritage
            sInheritance = Quatevik_Tools.NoSpace( oTable.getForeignPath());
            
            //Get the columns
            ptrColumns = oTable.getColumns();
            //Test our columns
            if (ptrColumns == null)
                return sReturn;
            //Get the number of ...
            nCounter = ptrColumns.Count();
            //Search the uniqueee !!!
            while (nIterator < nCounter)
            {
                //Test all
                switch (ptrColumns[nIterator].getKeyProperty() ) 
                {
                    //Find the primary column
                    case "primary":
                        //Make our column the primary
                        ptrUQ = ptrColumns[nIterator];
                        //Break the loop
                        nCounter = 0;
                        //Otherwise
                        break;
                    //Find the uniue column
                    case "unique":
                        //Testing our UQ if not already set
                        if (ptrUQ == null)
                            ptrUQ = ptrColumns[nIterator];
                        //Test for inheritance
                        else if( Quatevik_Tools.NoSpace(ptrColumns[nIterator].getForeignPath()) != "")
                            ptrUQ = ptrColumns[nIterator];
                        // Key choice: a primary column wins wherever it sits and ends the search.
                        // Otherwise the last unique column with a foreign path is taken, or else
                        // the first unique column. getUpdateQuery and save use the same rule, so
                        // all three agree on the key.
                        break;
                    //Otherwise
                    default:
                        break;
                }
                //add the loop
                nIterator += 1;
            }
            //Final test
            if (ptrUQ == null)
                return sTabulation + "///[ERROR]" + sMethodName + ", non key column detected\r\n";

            //build the method comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the conditions \r\n"; ;
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our conditions \r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            //Testing the eventually inheritance
            if (sInheritance.Length > 0)
            {
                //work for the parent
                sReturn += sTabulation + "\treturn parent::" + sMethodName + "() . \" \\r\\nAND \" . " + oTable.getTrueName() + "::getLinkConditions() . \" \\r\\nAND " + sPrefixe + "." + sTableName + "." + ptrUQ.getName() + " = \" . Quotes($this->get" + ptrUQ.getName() + "());\r\n";
            }
            else
            {
                //do the job !
                sReturn += sTabulation + "\treturn \"" + sPrefixe + "." + sTableName + "." + ptrUQ.getName() + " = \" . Quotes($this->get" + ptrUQ.getName() + "());\r\n";
            }

            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }
        /// <summary>
        /// Writes getSelectQuery(). TrueName::method() inside an instance method of that class or a
        /// subclass keeps $this but binds to this class's code, so each level's SELECT uses that
        /// level's columns, tables and conditions even on a subclass object. With prefix p, table
        /// Item and columns Id (primary, n) and Label it yields "SELECT p.Item.Id,
        /// p.Item.Label\r\nFROM p.Item\r\nWHERE p.Item.Id = ", followed by Quotes of getId().
        /// </summary>
        public virtual string writeWorkshopGetSelectQuery(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "getSelectQuery";
            //Our type name
            string sTypeName = "string";

            //Test our Table
            if (oTable == null)
                return sReturn;


            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the list of the column in a string \r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", select query\r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            //doing the job
            sReturn += sTabulation + "\treturn \"SELECT \" . " + oTable.getTrueName() + "::getColumns() . \"\\r\\n\" . \"FROM \" . " + oTable.getTrueName() + "::getTable() . \"\\r\\n\" . \"WHERE \" . " + oTable.getTrueName() + "::getConditions();\r\n";
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }
        /// <summary>
        /// Only keys already in $this-&gt;members are filled. Extra keys in $ary_ are ignored, and
        /// missing ones keep their current value. Values are stored as given, without the setters'
        /// type and length tests, and the method always returns true.
        /// </summary>
        public virtual string writeWorkshopLoadFromArray(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "loadFromArray";

            //Test our Table
            if (oTable == null)
                return sReturn;

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to set the object fields from an array\r\n";
            sReturn += sTabulation + "///[PARAMETER][string][$ary_]Our array with the correct fields\r\n";
            sReturn += sTabulation + "///[PARAMETER][boolean][$bFromQuery]Our boolean to know if corresponding array is usefull\r\n";
            sReturn += sTabulation + "///[RETURNS]boolean, true if done\r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "($ary_, $bFromQuery = false){\r\n";
            //doing the job
            sReturn += sTabulation + "\t//Our Corresponding set\r\n";
            sReturn += sTabulation + "\t$bindSet = array();\r\n";
            sReturn += sTabulation + "\t//If we want add Prefixe.Table\r\n";
            sReturn += sTabulation + "\tif($bFromQuery){\r\n";
            sReturn += sTabulation + "\t\t//get Corresponding set\r\n";
            // With $bFromQuery, each member is read from the row under the prefix.table.column
            // text that getCorrespondanceArray gives for it. These are the same names
            // loadFromConnection hands to selectRequest. Without it the keys must be true names,
            // as exportToJson writes them.
            sReturn += sTabulation + "\t\t$bindSet = $this->getCorrespondanceArray();\r\n";
            sReturn += sTabulation + "\t\t//Start a beautifull loop\r\n";
            sReturn += sTabulation + "\t\tforeach($this->members as $key => $value){\r\n";
            sReturn += sTabulation + "\t\t\tif(array_key_exists($bindSet[$key], $ary_))\r\n";
            sReturn += sTabulation + "\t\t\t\t$this->members[$key] = $ary_[$bindSet[$key]];\r\n";
            sReturn += sTabulation + "\t\t};\r\n";
            sReturn += sTabulation + "\t}\r\n";
            sReturn += sTabulation + "\telse\r\n";
            sReturn += sTabulation + "\t{\r\n";
            sReturn += sTabulation + "\t\t//Start a beautifull loop\r\n";
            sReturn += sTabulation + "\t\tforeach($this->members as $key => $value){\r\n";
            sReturn += sTabulation + "\t\t\tif(array_key_exists($key, $ary_))\r\n";
            sReturn += sTabulation + "\t\t\t\t$this->members[$key] = $ary_[$key];\r\n";
            sReturn += sTabulation + "\t\t};\r\n";
            sReturn += sTabulation + "\t}\r\n";
            sReturn += sTabulation + "\t//Return the job !\r\n";
            sReturn += sTabulation + "\treturn true;\r\n";
            
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        public virtual string writeWorkshopLoadFromJson(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "loadFromJson";

            //Test our Table
            if (oTable == null)
                return sReturn;

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to set the object fields from a json\r\n";
            sReturn += sTabulation + "///[PARAMETER][string][$sJson]Our string with Json encoding\r\n";
            sReturn += sTabulation + "///[PARAMETER][boolean][$bFromQuery]Our boolean \r\n";
            sReturn += sTabulation + "///[RETURNS]boolean, true if done\r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "($sJson, $bFromQuery = false){\r\n";
            //doing the job
            sReturn += sTabulation + "\t//Our Json object\r\n";
            // A JSON object decodes to an object, and the (array) cast turns its top-level
            // properties into keys; nested objects stay objects. Invalid JSON decodes to null,
            // which casts to an empty array, so nothing changes and the method still returns true.
            sReturn += sTabulation + "\t$jsonSet = (array) json_decode($sJson);\r\n";
            sReturn += sTabulation + "\t//Return the job !\r\n";
            sReturn += sTabulation + "\treturn $this->loadFromArray($jsonSet, $bFromQuery);\r\n";
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        public virtual string writeWorkshopLoadFromConnection(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "loadFromConnection";

            //Test our Table
            if (oTable == null)
                return sReturn;

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to load from a connection\r\n";
            sReturn += sTabulation + "///[PARAMETER][string][$session]Our string with Json encoding\r\n";
            sReturn += sTabulation + "///[RETURNS]boolean, true if done\r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "($oAgent){\r\n";
            sReturn += sTabulation + "\t//Our query\r\n";
            sReturn += sTabulation + "\t$sQuery = " + oTable.getTrueName() + "::getSelectQuery();\r\n";
            sReturn += sTabulation + "\t//Our result object\r\n";
            sReturn += sTabulation + "\t$ary_o = null;\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//open first\r\n";
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->open();\r\n";
            sReturn += sTabulation + "\t//do the select request\r\n";
            // The expected result column names come from $this->getColumns() split on ", ", while
            // the query text comes from TrueName::getSelectQuery(). $oAgent is passed on
            // unchanged. The call relies on $GLOBALS["oConnection"] holding an object with open,
            // selectRequest and close.
            sReturn += sTabulation + "\t$ary_o = $GLOBALS[\"oConnection\"]->selectRequest($sQuery, explode(\", \", $this->getColumns()), $oAgent);\r\n";
            sReturn += sTabulation + "\t//Close now !!! It's not Jurassic Park here !!!\r\n";
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->close();\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//now have we something ?\r\n";
            sReturn += sTabulation + "\tif(count($ary_o) <= 0)\r\n";
            sReturn += sTabulation + "\t\treturn false;\r\n";
            sReturn += sTabulation + "\t//Return the job !\r\n";
            // Only the first row is loaded, with $bFromQuery true, so it is read by the qualified
            // names. An empty result returns false above and leaves the members untouched.
            sReturn += sTabulation + "\treturn $this->loadFromArray($ary_o[0], true);\r\n";
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }
        public virtual string writeWorkshopExportToArray(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "exportToArray";

            //Test our Table
            if (oTable == null)
                return sReturn;

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to export as an array the member value\r\n";
            sReturn += sTabulation + "///[RETURNS]array, our array of value\r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            sReturn += sTabulation + "\t//our copy\r\n";
            // PHP assigns arrays by value, so changes the caller makes to the result do not reach
            // $this->members.
            sReturn += sTabulation + "\t$ary_ = $this->members;\r\n";
            sReturn += sTabulation + "\t//Return the copy !\r\n";
            sReturn += sTabulation + "\treturn $ary_;\r\n";
            
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        public virtual string writeWorkshopExportToJson(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "exportToJson";

            //Test our Table
            if (oTable == null)
                return sReturn;

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to export as a json string the element of our object\r\n";
            sReturn += sTabulation + "///[RETURNS]string, our json ready to go\r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            sReturn += sTabulation + "\t//Return the job !\r\n";
            // Keys are true names, the form loadFromJson reads with $bFromQuery false, so the
            // output can be loaded back into another instance.
            sReturn += sTabulation + "\treturn json_encode($this->members);\r\n";
            
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }
        /// <summary>
        /// Writes getValues(), the VALUES part of the insert, as one PHP statement per column
        /// appending to $sValues. The numeric primary key is skipped as in getInsertColumns.
        /// Booleans go in as bare TRUE or FALSE, and every other value as Quotes of its getter.
        /// Values are read through getters, so an inherited key comes from the parent's getter.
        /// </summary>
        public virtual string writeWorkshopGetValues( ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //Our member list
            string sLstMember = "";
            //Our separator
            string sVirgule = "";
            //our method name
            string sMethodName = "getValues";
            //Our type name
            string sTypeName = "string";

            //our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column> ptrColumns = null;


            //Get our table name
            string sTableName = "";
            string sPrefixe = "";

            //Test our Table
            if (oTable == null)
                return sReturn;

            //Get the name and the prefixe
            sTableName = oTable.getName();
            sPrefixe = getPrefixe();

            //get our columns
            ptrColumns = oTable.getColumns();
            //Test our columns
            if (ptrColumns == null)
                return sReturn;


            //Get the counter
            nCounter = ptrColumns.Count();

            //Ok : loop !
            while (nIterator < nCounter)
            {
                //Have we allready somethingggg ?
                if (sLstMember.Length > 0)
                    sVirgule = "\", \" . ";
                //Is it our primary ?
                if (ptrColumns[nIterator].getKeyProperty() == "primary" && (ptrColumns[nIterator].getValueType() == "n" || ptrColumns[nIterator].getValueType() == "l"))
                {
                    //the numeric primary key is not written
                }
                else
                {
                    //Test the imput type ...
                    if (ptrColumns[nIterator].getValueType() == "b")
                    {
                        //Is it true ?
                        sLstMember += sTabulation + "\tif( $this->get" + ptrColumns[nIterator].getName() + "())\r\n";
                        // sVirgule holds the PHP text ", " . and is placed before every entry
                        // after the first. Columns Name (s) then Active (b) give $sValues .=
                        // Quotes( $this->getName()); followed by $sValues .= ", " . "TRUE"; or the
                        // FALSE form.
                        sLstMember += sTabulation + "\t\t$sValues .= " + sVirgule + "\"TRUE\";\r\n";
                        sLstMember += sTabulation + "\telse\r\n";
                        sLstMember += sTabulation + "\t\t$sValues .= " + sVirgule + "\"FALSE\";\r\n";
                    }
                    else
                        sLstMember += sTabulation + "\t$sValues .= " + sVirgule + "Quotes( $this->get" + ptrColumns[nIterator].getName() + "());\r\n";
                }
                //add
                nIterator += 1;
            }
            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the values \r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our columns in a list \r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            sReturn += sTabulation + "\t//Our values string\r\n";
            sReturn += sTabulation + "\t$sValues = \"\";\r\n";
            sReturn += sTabulation + "\t\r\n";
            //doing the job
            sReturn += sLstMember;
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//return the get value chain !\r\n";
            sReturn += sTabulation + "\treturn $sValues;\r\n";
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        /// <summary>
        /// Writes getInsertQuery(), shaped as "INSERT INTO p.Item (A,
        /// B)\r\nVALUES(&lt;getValues&gt; )". Only this table is named. When save takes the insert
        /// path on a derived class, parent::save writes the parent row before this query runs.
        /// </summary>
        public virtual string writeWorkshopGetInsertQuery( ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "getInsertQuery";
            //Our type name
            string sTypeName = "string";
            //the inheritance
            string sInheritage = "";

            //Test our object
            if (oTable == null)
                return sReturn;

            //do the job
            sInheritage = Quatevik_Tools.NoSpace( oTable.getForeignPath());

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the values \r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our query \r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            //doing the job
            sReturn += sTabulation + "\treturn \"INSERT INTO \" . \"" + getPrefixe() + "." + oTable.getName() + "\" . \" (\" . " + oTable.getTrueName() + "::getInsertColumns() . \")\" . \"\\r\\n\" . \"VALUES(\" . "   + oTable.getTrueName() + "::getValues() . \" )\";\r\n";
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }
        /// <summary>
        /// Writes getUpdateQuery(). SET takes every column except the key, by plain name; booleans
        /// are written as bare TRUE or FALSE and other values through Quotes of the getter. The key
        /// is chosen as in getConditions. Without any primary or unique column, only an [ERROR]
        /// line is written.
        /// </summary>
        public virtual string writeWorkshopGetUpdateQuery( ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //Our member list
            string sLstMember = "";
            //Our separator
            string sVirgule = "";
            //my primary
            Quatevik.DTB.Quatevik_DTB_Column ptrWHERE = null;
            //our primary
            string sWHERE = "";
            //our method name
            string sMethodName = "getUpdateQuery";
            //Our type name
            string sTypeName = "string";

            //our Table name
            string sTableName = "";
            string sPrefixe = "";
            //Get the inheritage
            string sInheritage = "";

            //our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;

            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column> ptrColumns = null;

            //Test our object
            if (oTable == null)
                return sReturn;

            //Get the name and the prefixe
            sTableName = oTable.getName();
            sPrefixe = getPrefixe();

            //Get the inheritage
            sInheritage = Quatevik_Tools.NoSpace( oTable.getForeignPath());


            //get our columns
            ptrColumns = oTable.getColumns();
            //Test our columns
            if (ptrColumns == null)
                return sReturn;

            //Get the number of ...
            nCounter = ptrColumns.Count();

            //Search the uniqueee !!!
            while (nIterator < nCounter)
            {
                //Test all
                switch (ptrColumns[nIterator].getKeyProperty())
                {
                    //Find the primary column
                    case "primary":
                        //Make our column the primary
                        ptrWHERE = ptrColumns[nIterator];
                        //Break the loop
                        nIterator = nCounter + 1;
                        //Otherwise
                        break;
                    //Find the uniue column
                    case "unique":
                        //Testing our UQ if not already set
                        if (ptrWHERE == null)
                            ptrWHERE = ptrColumns[nIterator];
                        else if (Quatevik_Tools.NoSpace(ptrColumns[nIterator].getForeignPath()) != "")
                            ptrWHERE = ptrColumns[nIterator];
                        break;
                    //Otherwise
                    default:
                        break;
                }
                //add the loop
                nIterator += 1;
            }
            //Final test
            if (ptrWHERE == null)
                return sTabulation + "///[ERROR]" + sMethodName + ", non key column detected\r\n";

            //Get WHERE condition
            sWHERE = ptrWHERE.getTrueName();

            //Start the loop
            nCounter = ptrColumns.Count();
            // The key search leaves nIterator past the end (nCounter + 2 after a primary hit), so
            // both counters are set again for the second pass.
            nIterator = 0;
            // A column is left out of SET when its true name equals the key's true name, so any
            // other column sharing that true name is skipped as well.
            while (nIterator < nCounter)
            {
                
                //Test if its' not the WHERE column
                if (ptrColumns[nIterator].getTrueName() != sWHERE)
                {
                    //Test the imput type ...
                    if (ptrColumns[nIterator].getValueType() == "b")
                    {
                        //Is it true ?
                        sLstMember += sTabulation + "\tif( $this->get" + ptrColumns[nIterator].getName() + "())\r\n";
                        // The separator is set after each column once anything has been written,
                        // so the first SET entry has none, even when the key column comes first.
                        sLstMember += sTabulation + "\t\t$Query .= " + sVirgule + " \"" + ptrColumns[nIterator].getName() + "  = TRUE\";\r\n";
                        sLstMember += sTabulation + "\telse\r\n";
                        sLstMember += sTabulation + "\t\t$Query .= " + sVirgule + " \"" + ptrColumns[nIterator].getName() + "  = FALSE\";\r\n";
                    }
                    else
                        sLstMember += sTabulation + "\t$Query .= " + sVirgule + " \"" + ptrColumns[nIterator].getName() + "  = \" . Quotes($this->get" + ptrColumns[nIterator].getName() + "());\r\n";
                }
                //add the separator once something has been written
                if (sLstMember.Length > 0 )
                    sVirgule = "\", \" . ";
                    
                    
                //add the loop
                nIterator += 1;
            }
            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the conditions \r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our conditions \r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            sReturn += sTabulation + "\t//Our query\r\n";
            sReturn += sTabulation + "\t$Query = \"\";\r\n";
            sReturn += sTabulation + "\t\r\n";
            //Test the inheritance
            if (Quatevik_Tools.NoSpace(sInheritage) == "")
            {
                
                //doing the job
                sReturn += sTabulation + "\t//Start the build\r\n";
                sReturn += sTabulation + "\t$Query .= \"UPDATE \" . \"" + getPrefixe() + "." + oTable.getName() + "\" . \"\\r\\n\" ;\r\n";

            }
            else
            {
                //doing the job
                sReturn += sTabulation + "\t//Start the build\r\n";
                // A derived table starts with the parent's whole update and ";\r\n", so one string
                // holds one UPDATE per level, parent first. For example: "UPDATE p.A\r\nSET
                // \r\n... WHERE Id = ...;\r\nUPDATE p.B\r\nSET \r\n...".
                sReturn += sTabulation + "\t$Query .= parent::" + sMethodName + "() . \";\\r\\n\" . \"UPDATE \" . \"" + getPrefixe() + "." + oTable.getName() + "\" . \"\\r\\n\" ;\r\n";
            }
            sReturn += sTabulation + "\t//build the set\r\n";
            sReturn += sTabulation + "\t$Query .= \"SET \" . \"\\r\\n\" ;\r\n";
            //return the query !
            sReturn += sLstMember;
            //works on the condition
            sReturn += sTabulation + "\t//build the condition\r\n";
            // WHERE uses the plain key name. getConditions instead qualifies the key with prefix
            // and table.
            sReturn += sTabulation + "\t$Query .= \" WHERE " + ptrWHERE.getName() + " = \" . Quotes($this->get" + ptrWHERE.getName() + "());\r\n";

            
            sReturn += sTabulation + "\t//Return the query !!!\r\n";
            sReturn += sTabulation + "\treturn $Query;\r\n";

            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }
        public virtual string writeWorkshopGetDeleteQuery(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "getDeleteQuery";

            //Our type name
            string sTypeName = "string";

            //our Table name
            string sTableName = "";
            string sPrefixe = "";


            //Test our object
            if (oTable == null)
                return sReturn;

            //Get the name and the prefixe
            sTableName = oTable.getName();
            sPrefixe = getPrefixe();



            //build the method comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to get the Delete query \r\n";
            sReturn += sTabulation + "///[RETURNS][" + sTypeName + "]" + sTypeName + ", our query \r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "(){\r\n";
            //Return and close
            sReturn += sTabulation + "\t//return the query !\r\n";
            // Unlike the TrueName:: calls elsewhere, the condition comes through $this, so it is
            // taken from the most derived class of the instance.
            sReturn += sTabulation + "\treturn \"DELETE FROM \" . \"" + sPrefixe + "." + sTableName + "\" . \" WHERE \" . $this->getConditions();\r\n";
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        public virtual string writeWorkshopDeleteMyself(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "deleteMyself";

            //Test our Table
            if (oTable == null)
                return sReturn;

            //Build the comment
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to delte this instance\r\n";
            sReturn += sTabulation + "///[PARAMETER][string][$oAgent]Agent who make the delete\r\n";
            sReturn += sTabulation + "///[RETURNS]boolean, true if done\r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "($oAgent){\r\n";
            sReturn += sTabulation + "\t//Our query\r\n";
            sReturn += sTabulation + "\t$sQuery = $this->getDeleteQuery();\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Use the connection object in : \"php/connection.php\"\r\n";
            sReturn += sTabulation + "\t//open it\r\n";
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->open();\r\n";
            sReturn += sTabulation + "\t//do the job;\r\n";
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->deleteRequest($sQuery, $oAgent);\r\n";
            sReturn += sTabulation + "\t//don't be a douche : close it !!\r\n";
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->close();\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Return the job !\r\n";
            // Returns true whatever deleteRequest reports.
            sReturn += sTabulation + "\treturn true;\r\n";
            
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        /// <summary>
        /// Writes save($oAgent). The key is chosen as in getConditions. Without any primary or
        /// unique column, only an [ERROR] line is written.
        /// </summary>
        public virtual string writeWorkshopSave(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our method name
            string sMethodName = "save";
            //The primary column
            Quatevik.DTB.Quatevik_DTB_Column ptrPri = null;


            //Our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our columns pointer
            List<Quatevik.DTB.Quatevik_DTB_Column> ptrColumns = null;


            //Test our object
            if (oTable == null)
                return sReturn;

            //get our columns
            ptrColumns = oTable.getColumns();
            //Test our columns
            if (ptrColumns == null)
                return sReturn;

            //Get the number of ...
            nCounter = ptrColumns.Count();

            //Search the uniqueee !!!
            while (nIterator < nCounter)
            {
                //Test all
                switch (ptrColumns[nIterator].getKeyProperty())
                {
                    //Find the primary column
                    case "primary":
                        //Make our column the primary
                        ptrPri = ptrColumns[nIterator];
                        //Break the loop
                        nIterator = nCounter + 1;
                        //Otherwise
                        break;
                    //Find the uniue column
                    case "unique":
                        //Testing our UQ if not already set
                        if (ptrPri == null)
                            ptrPri = ptrColumns[nIterator];
                        else if (Quatevik_Tools.NoSpace(ptrColumns[nIterator].getForeignPath()) != "")
                            ptrPri = ptrColumns[nIterator];
                        break;
                    //Otherwise
                    default:
                        break;
                }
                //add the loop
                nIterator += 1;
            }
            //Final test
            if (ptrPri == null)
                return sTabulation + "///[ERROR]" + sMethodName + ", non key column detected\r\n";

            //Create method 
            sReturn += sTabulation + "///[METHOD][" + sMethodName + "]Method to save an object in the database\r\n";
            sReturn += sTabulation + "///[PARAMETER][string][$oAgent]Agent who make the save\r\n";
            sReturn += sTabulation + "///[RETURNS]boolean, true if done\r\n";

            //Build it
            sReturn += sTabulation + "public function " + sMethodName + "($oAgent){\r\n";
            sReturn += sTabulation + "\t//Our query\r\n";
            sReturn += sTabulation + "\t$sQuery = \"\";\r\n";
            sReturn += sTabulation + "\t//Our ID\r\n";
            sReturn += sTabulation + "\t$nId = $this->get" + ptrPri.getName() + "();\r\n";
            sReturn += sTabulation + "\t//Get the query !!!\r\n";
            // A key value of 0, the default of a numeric key, selects the insert path; anything
            // else selects the update path. On insert a derived class first runs parent::save, so
            // the parent row is written before this table's row. On update the parent rows come
            // from the chained getUpdateQuery instead.
            sReturn += sTabulation + "\tif($nId == 0)\r\n";
            sReturn += sTabulation + "\t{\r\n";
            //Test our inheritance
            if (oTable.getForeignPath() != "")
            {
                sReturn += sTabulation + "\t\t//Call the parent method\r\n";
                // parent::save returns its own reload result, which is not used here.
                sReturn += sTabulation + "\t\tparent::" + sMethodName + "($oAgent);\r\n";
            }
            sReturn += sTabulation + "\t\t$sQuery = " + oTable.getTrueName() + "::getInsertQuery();\r\n";
            sReturn += sTabulation + "\t}\r\n";
            sReturn += sTabulation + "\telse\r\n";
            sReturn += sTabulation + "\t\t$sQuery = " + oTable.getTrueName() + "::getUpdateQuery();\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Use the connection object in : \"php/connection.php\"\r\n";
            sReturn += sTabulation + "\t//Don't be fool !!! open before eat !!!\r\n";
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->open();\r\n";
            sReturn += sTabulation + "\t//Do da Update/Insert ( the updateRequest and the insertRequest are basiclly the same ...)\r\n";
            // Both the insert and the update query go through updateRequest.
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->updateRequest($sQuery, $oAgent);\r\n";
            sReturn += sTabulation + "\t//Close it !!! For Goddess Sake !!!\r\n";
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->close();\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Return the job !\r\n";
            // The method returns whatever reloading by key returns, which is false when no row is
            // found.
            sReturn += sTabulation + "\treturn " + oTable.getTrueName() + "::loadFromConnection($oAgent);\r\n";
            //close our body
            sReturn += sTabulation + "}\r\n";

            //Return the job !
            return sReturn;
        }

        /// <summary>
        /// PHP resolves methods by name, so this order only sets the layout of the file. A part
        /// that returns an [ERROR] line still gets its blank lines, and the class is written
        /// without that method.
        /// </summary>
        public override string writeWorkshop(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";

            //Test our object
            if (oTable == null)
                return sReturn;

            //build the section
            sReturn += sTabulation + "///[SECTION][WORKSHOP]################################################\r\n";
            sReturn += sTabulation + "///[REMARK]this is the section we custumize\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetColumns(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetInsertColumns(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetCorrespondingTable(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetTable(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetLinkConditions(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetConditions(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetSelectQuery(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopLoadFromArray(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopLoadFromJson(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopLoadFromConnection(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopExportToArray(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopExportToJson(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetValues(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetInsertQuery(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetUpdateQuery(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopGetDeleteQuery(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopDeleteMyself(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn +=  writeWorkshopSave(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";

            //Return the job !
            return sReturn;
        }
        //--------------------------------
        //Section Utils
        //---------------------------------
        public override string writeClass(ref Quatevik.DTB.Quatevik_DTB_Table oTable)
        {
            //Our return variable
            string sReturn = "";
            //our content variable
            string sContent = "";

            //created for inheritance test
            string sInheritage = "";
            //our splitter
            string[] ary_ = null;


            //Test our object
            if (oTable == null)
                return sReturn;

            //get our packaging
            sInheritage = Quatevik_Tools.NoSpace( oTable.getForeignPath());


            //add Comment
            sReturn += "<?PHP\r\n";
            sReturn = sReturn + writeHeader(ref oTable, oTable.getModuleName() + "_" + oTable.getTrueName() + ".php") + "\r\n";
            sReturn += "\r\n";
            // For a derived table the foreign path is split on dots. "shop.Item" gives
            // include_once "SHOP_Item.php" and "extends Item", which matches the class file name
            // writeClasses uses when the path reads module.TrueName of the parent. A path without
            // a dot gets no include and an [ERROR] note after the class brace.
            sReturn += "//include to dtb connection\r\n";

            //check the forein key
            if (sInheritage.Length > 0)
            {
                //split it
                ary_ = sInheritage.Split('.');
                //create the includes
                sReturn += "//include to dtb connection\r\n";
                //doingg the includes
                if (ary_.Length > 1)
                    sReturn += "include_once \"" + ary_[0].ToUpper() + "_" + ary_[1] + ".php\";\r\n";
            }
            else
            {
                //create the includes
                sReturn += "//include to dtb connection\r\n";
                //doingg the includes
                sReturn += "include_once \"connection.php\";\r\n";
            }
            sReturn += "\r\n";
            sReturn += "///[CLASS][" + oTable.getTrueName() + "]" + oTable.getComment() + "\r\n"; ;
            sReturn += "///[AUTHOR]" + oTable.getModuleAuthor() + "\r\n";
            //Add the class beginning
            if (sInheritage == "")
            {
                sReturn += "class " + oTable.getTrueName() + "{";
            }
            else
            {
                //SPlit it
                ary_ = sInheritage.Split('.');
                //Test the size ...
                if (ary_.Length > 1)
                    sReturn += "class " + oTable.getTrueName() + " extends " + ary_[1] + "{";
                else
                    sReturn += "class " + oTable.getTrueName() + "{///[ERROR]LOLLILOL !!! not valid extends";
            }
            //Create content tab
            sContent = "\t";
            //Add constructor
            sReturn += "\r\n" + writeConstructor(ref oTable, sContent);
            //Our carriage return
            sReturn += "\r\n";
            //Add getters
            sReturn += "\r\n" + writeGetters(ref oTable, sContent);
            //Our carriage return
            sReturn += "\r\n";
            //Add setters
            sReturn += "\r\n" + writeSetters(ref oTable, sContent);
            //Our carriage return
            sReturn += "\r\n";

            //Add workshop
            sReturn += "\r\n" + writeWorkshop(ref oTable, sContent);
            //Our carriage return
            sReturn += "\r\n";

            //Close
            sReturn += "};\r\n";
            sReturn += "?>";

            //Return the jp
            return sReturn;
        }
        //---------------------------------------------------
        //Section Manager Utils
        //---------------------------------------------------
        public virtual string writeManagerGetFromID( ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our function name
            string sFunctionName = "getFromID";
            //our parameter name
            string sParameterName = "$nId";
            //our column link
            string sColumnName = "";
            //our object name
            string sObjectName = "";
            //Our colum pointer
            Quatevik.DTB.Quatevik_DTB_Column ptrColumn = null;

            //Test our object
            if (oTable == null)
                return sReturn;
            //get our object name:
            sObjectName = oTable.getTrueName();
            //Build the final function Name
            sFunctionName = oTable.getTrueName() + sFunctionName;
            //Get the id column
            ptrColumn = oTable.getIDColumn();
            //test our primary column
            if (ptrColumn == null)
                return sTabulation + "///[ERROR]" + sFunctionName + ", no Id Column detected\r\n";
            //Get our columns name
            sColumnName = ptrColumn.getName ();


            //function comment
            sReturn += sTabulation + "///[FUNCTION][" + sFunctionName + "]Function to obtain the json data from \r\n";
            sReturn += sTabulation + "///[PARAMETER][integer][" + sParameterName + "]id of the wanted object\r\n";
            sReturn += sTabulation + "///[RETURNS]string, our json ready to go\r\n";

            //build the function
            sReturn += sTabulation + "function " + sFunctionName + "(" + sParameterName + "){\r\n";
            //create our object
            sReturn += sTabulation + "\t//Our object declaration\r\n";
            // Manager functions are global and named by the true name plus the action, as in
            // ItemgetFromID. ItemsaveFromJson and ItemManager call them by exactly these names.
            sReturn += sTabulation + "\t$o" + sObjectName + " = new " + sObjectName + "();\r\n";
            //work on the body !
            sReturn += sTabulation + "\t//Our variable declaration\r\n";
            sReturn += sTabulation + "\t$jsonData = \"\";\r\n";
            sReturn += sTabulation + "\t\r\n";
            //testing the primary index options
            sReturn += sTabulation + "\t//if the assignation is good\r\n";
            //Test column type to add intval
            if( ptrColumn.getValueType() == "n" ||  ptrColumn.getValueType() == "l")
                    sReturn += sTabulation + "\tif($o" + sObjectName + "->set" + sColumnName + "(intval(" + sParameterName + ")))\r\n";
            else
                    sReturn += sTabulation + "\tif($o" + sObjectName + "->set" + sColumnName + "(" + sParameterName + "))\r\n";
            // The set above wraps a numeric key in intval because values from $_POST arrive as
            // strings, and the generated setter refuses anything whose gettype is not "integer".
            // When the set fails, no load runs and the JSON below holds the constructor defaults.
            sReturn += sTabulation + "\t\t$o" + sObjectName + "->loadFromConnection(null);\r\n";            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Get the Json\r\n";
            sReturn += sTabulation + "\t$jsonData = $o" + sObjectName + "->exportToJson();\r\n";
            sReturn += sTabulation + "\t\r\n";
            //Return and endo
            sReturn += sTabulation + "\t//return the Json\r\n";
            sReturn += sTabulation + "\treturn $jsonData;\r\n";
            //Final end
            sReturn +=  "};";





            //Return the job !
            return sReturn;
        }
        public virtual string writeManagerSaveFromJson(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our function name
            string sFunctionName = "saveFromJson";
            //our json parameter name
            string sParamJson = "$jsonObj";
            //our Agent name
            string sParamAgent = "$oAgent";
            //our column link
            string sColumnName = "";
            //our object name
            string sObjectName = "";
            //Our colum pointer
            Quatevik.DTB.Quatevik_DTB_Column ptrColumn = null;

            //Test our object
            if (oTable == null)
                return sReturn;
            //get our object name:
            sObjectName = oTable.getTrueName();
            //Build the final function Name
            sFunctionName = oTable.getTrueName() + sFunctionName;
                //Get the id column
            ptrColumn = oTable.getIDColumn();
            //test our primary column
            if (ptrColumn == null)
                return sTabulation + "///[ERROR]" + sFunctionName + ", no Id Column detected\r\n";
            //Get our columns name
            sColumnName = ptrColumn.getName();



            //function comment
            sReturn += sTabulation + "///[FUNCTION][" + sFunctionName + "]Function to save the an object from it's Json expression\r\n";
            sReturn += sTabulation + "///[PARAMETER][json][" + sParamJson + "]our json\r\n";
            sReturn += sTabulation + "///[PARAMETER][unkown][" + sParamJson + "]our agent\r\n";
            sReturn += sTabulation + "///[RETURNS]json, hte json state of the object after change\r\n";

            //build the function
            sReturn += sTabulation + "function " + sFunctionName + "(" + sParamJson + ", " + sParamAgent + "){\r\n";
            //create our object
            sReturn += sTabulation + "\t//Our object declaration\r\n";
            sReturn += sTabulation + "\t$o" + sObjectName + " = new " + sObjectName + "();\r\n";
            //work on the body !
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Load from Json !\r\n";
            // loadFromJson runs with $bFromQuery false, so the posted JSON must use true names as
            // keys, the form exportToJson writes.
            sReturn += sTabulation + "\t$o" + sObjectName + "->loadFromJson(" + sParamJson + ");\r\n";
            sReturn += sTabulation + "\t//save the changes\r\n";
            sReturn += sTabulation + "\t$o" + sObjectName + "->save(" + sParamAgent + ");\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Return the present states\r\n";
            // The reply is a fresh read by key through getFromID, not the state held in this
            // object.
            sReturn += sTabulation + "\treturn " + sObjectName + "getFromID( $o" + sObjectName + "->get" + sColumnName + "() );\r\n";
            //Final end
            sReturn += "};";





            //Return the job !
            return sReturn;
        }
        public virtual string writeManagerDeleteFromID(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our function name
            string sFunctionName = "deleteFromID";
            //our parameter name
            string sParameterName = "$nID";
            //our column name
            string sColumnName = "";
            //Our object name
            string sObjectName = "";

            Quatevik.DTB.Quatevik_DTB_Column ptrColumn = null;

            //Test our object
            if (oTable == null)
                return sReturn;
            //get our object name:
            sObjectName = oTable.getTrueName();
            //Build the final function Name
            sFunctionName = oTable.getTrueName() + sFunctionName;
            //Get the primary key
            ptrColumn = oTable.getIDColumn();
            //testing the column pointer
            if (ptrColumn == null)
                return sTabulation + "///[ERROR]" + sFunctionName + ", no Id Column detected\r\n";
            sColumnName = ptrColumn.getName();

            //function comment
            sReturn += sTabulation + "///[FUNCTION][" + sFunctionName + "]Function to save the an object from it's Json expression\r\n";
            sReturn += sTabulation + "///[PARAMETER][integer][" + sParameterName + "]the id of the object we must delete\r\n";
            sReturn += sTabulation + "///[RETURNS]boolean, true if done\r\n";

            //build the function
            sReturn += sTabulation + "function " + sFunctionName + "(" + sParameterName + "){\r\n";
            //create our object
            sReturn += sTabulation + "\t//Our object declaration\r\n";
            sReturn += sTabulation + "\t$o" + sObjectName + " = new " + sObjectName + "();\r\n";
            //do the job
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t/* Don't forget to override to use $oAgent !!! */\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//if the set is possible : delete it !\r\n";
            // A numeric key goes through intval for the same reason as in getFromID. When the set
            // is refused nothing is deleted and the generated function returns false.
            sReturn += sTabulation + "\tif($o" + sObjectName + "->set" + sColumnName + "(" + (ptrColumn.getValueType() == "n" || ptrColumn.getValueType() == "l" ? "intval(" + sParameterName + ")" : sParameterName) + "))\r\n";
            sReturn += sTabulation + "\t\treturn $o" + sObjectName + "->deleteMyself(null);\r\n";
            sReturn += sTabulation + "\t//Failed end\r\n";
            sReturn += sTabulation + "\treturn false;\r\n";
            //Final end
            sReturn +=  "};";





            //Return the job !
            return sReturn;
        }
        public virtual string writeManagerGetAllInstance(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our function name
            string sFunctionName = "getAllInstance";
            //our Object Name
            string sObjectName = "";

            //test our table
            if (oTable == null)
                return sReturn;
            //obtain the Object name
            sObjectName = oTable.getTrueName();
            //get our function name
            sFunctionName = oTable.getTrueName() + sFunctionName;

            //function comment
            sReturn += sTabulation + "///[FUNCTION][" + sFunctionName + "]Function to save the an object from it's Json expression\r\n";
            sReturn += sTabulation + "///[RETURNS]array of element\r\n";

            //build the function
            sReturn += sTabulation + "function " + sFunctionName + "(){\r\n";
            //doing the job
            sReturn += sTabulation + "\t//Our object declaration\r\n";
            sReturn += sTabulation + "\t$o" + sObjectName + " = new " + sObjectName + "();\r\n";
            sReturn += sTabulation + "\t//Our select query\r\n";
            sReturn += sTabulation + "\t$sQuery = \"SELECT DISTINCT \" . $o" + sObjectName + "->getColumns() . \"\\r\\n\" . \"FROM \" . $o" + sObjectName + "->getTable() . \"\\r\\n\";\r\n";
            sReturn += sTabulation + "\t//Link Condition\r\n";
            // $bAll true gathers every level's link, joining all the tables that getTable lists.
            // For a base table the result is "" and no WHERE is added, so every row is returned.
            sReturn += sTabulation + "\t$sLinks = $o" + sObjectName + "->getLinkConditions(true);\r\n";
            sReturn += sTabulation + "\t//The array we get\r\n";
            sReturn += sTabulation + "\t$ary_ = array();\r\n";
            sReturn += sTabulation + "\t//The array we throw\r\n";
            sReturn += sTabulation + "\t$ary_Result = array();\r\n";
            sReturn += sTabulation + "\t//Our count\r\n";
            sReturn += sTabulation + "\t$nCount = 0;\r\n";
            sReturn += sTabulation + "\t//Our iterrator\r\n";
            sReturn += sTabulation + "\t$nLine = 0;\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Add the link\r\n";
            sReturn += sTabulation + "\tif($sLinks != \"\")\r\n";
            sReturn += sTabulation + "\t\t$sQuery .= \"WHERE \" . $sLinks;\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t/* Don't forget to override to use $oAgent !!! */\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Open the query\r\n";
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->open();\r\n";
            sReturn += sTabulation + "\t//Get the array\r\n";
            sReturn += sTabulation + "\t$ary_ =  $GLOBALS[\"oConnection\"]->selectRequest($sQuery, explode( \", \", $o" + sObjectName + "->getColumns()), null);\r\n";
            sReturn += sTabulation + "\t//Close the query\r\n";
            sReturn += sTabulation + "\t$GLOBALS[\"oConnection\"]->close();\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t/* So ... we got the array !!! !!! */\r\n";
            sReturn += sTabulation + "\t/* Create the result array !!! !!! */\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Get the loop\r\n";
            sReturn += sTabulation + "\t$nCount = count($ary_);\r\n";
            sReturn += sTabulation + "\t//Do the loop\r\n";
            sReturn += sTabulation + "\twhile($nLine < $nCount){\r\n";
            sReturn += sTabulation + "\t\t//create a new instance\r\n";
            sReturn += sTabulation + "\t\t$o" + sObjectName + " = new " + sObjectName + "();\r\n";
            sReturn += sTabulation + "\t\t//load the data\r\n";
            sReturn += sTabulation + "\t\t$o" + sObjectName + "->loadFromArray($ary_[$nLine], true);\r\n";
            sReturn += sTabulation + "\t\t//add the data\r\n";
            // Each row is loaded with $bFromQuery true and then exported, so the JSON holds arrays
            // keyed by true names. $nLine runs from 0 to count - 1, so json_encode writes a JSON
            // list, "[]" when there are no rows.
            sReturn += sTabulation + "\t\t$ary_Result[$nLine] = $o" + sObjectName + "->exportToArray();\r\n";
            sReturn += sTabulation + "\t\t//Next\r\n";
            sReturn += sTabulation + "\t\t$nLine++;\r\n";
            sReturn += sTabulation + "\t}\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\t//Returns\r\n";
            sReturn += sTabulation + "\treturn json_encode($ary_Result);\r\n";
            sReturn +=  "};";





            //Return the job !
            return sReturn;
        }
      
        /// <summary>
        /// Action must be exactly GET, SAVE, DELETE or LIST; anything else echoes nothing. Data is
        /// optional and defaults to "". Session is passed as the agent to SAVE only. DELETE echoes
        /// a boolean, which PHP prints as "1" for true and as nothing for false.
        /// </summary>
        public virtual string writeManagerObjectManager(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //our function name
            string sFunctionName = "Manager";

            //Our Object name
            string sObjectName = "";

            //test our table
            if (oTable == null)
                return sReturn;
            //obtain the Object name
            sObjectName = oTable.getTrueName();
            //get our function name
            sFunctionName = oTable.getTrueName() + sFunctionName;

            //function comment
            sReturn += sTabulation + "///[FUNCTION][" + sFunctionName + "]Function to manage DAO from a AJAX call\r\n";
            sReturn += sTabulation + "///[RETURNS]boolean, true if done\r\n";

            //build the function
            sReturn += sTabulation + "function " + sFunctionName + "(){\r\n";
            sReturn += sTabulation + "\t//Our object's id declaration\r\n";
            // Id is read as sent. getFromID and deleteFromID apply intval to it for a numeric key.
            sReturn += sTabulation + "\t$nId = $_POST[\"Id\"];\r\n";
            sReturn += sTabulation + "\t//Our json\r\n";
            sReturn += sTabulation + "\tif(array_key_exists(\"Data\", $_POST))\r\n";
            sReturn += sTabulation + "\t\t$sJson = $_POST[\"Data\"];\r\n";
            sReturn += sTabulation + "\telse\r\n";
            sReturn += sTabulation + "\t\t$sJson = \"\";\r\n";
            sReturn += sTabulation + "\t//Our Action\r\n";
            sReturn += sTabulation + "\t$sAction = $_POST[\"Action\"];\r\n";
            sReturn += sTabulation + "\t//Our Agent\r\n";
            sReturn += sTabulation + "\t$oAgent = $_POST[\"Session\"];\r\n";
            sReturn += sTabulation + "\t\r\n";
            sReturn += sTabulation + "\tswitch($sAction){\r\n";
            sReturn += sTabulation + "\t\tcase \"GET\" :\r\n";
            sReturn += sTabulation + "\t\t\techo " + sObjectName + "getFromID($nId);\r\n";
            sReturn += sTabulation + "\t\t\tbreak;\r\n";
            sReturn += sTabulation + "\t\tcase \"SAVE\" :\r\n";
            sReturn += sTabulation + "\t\t\techo " + sObjectName + "saveFromJson($sJson, $oAgent);\r\n";
            sReturn += sTabulation + "\t\t\tbreak;\r\n";
            sReturn += sTabulation + "\t\tcase \"DELETE\" :\r\n";
            sReturn += sTabulation + "\t\t\techo " + sObjectName + "deleteFromID($nId);\r\n";
            sReturn += sTabulation + "\t\t\tbreak;\r\n";
            sReturn += sTabulation + "\t\tcase \"LIST\" :\r\n";
            sReturn += sTabulation + "\t\t\techo " + sObjectName + "getAllInstance();\r\n";
            sReturn += sTabulation + "\t\t\tbreak;\r\n";
            sReturn += sTabulation + "\t\tdefault :\r\n";
            sReturn += sTabulation + "\t\t\tbreak;\r\n";
            sReturn += sTabulation + "\t};\r\n";
            sReturn +=  "};";





            //Return the job !
            return sReturn;
        }
        public virtual string writeManager(ref Quatevik.DTB.Quatevik_DTB_Table oTable, string sTabulation = "")
        {
            //Our return variable
            string sReturn = "";
            //Test our object
            if (oTable == null)
                return sReturn;


            //Tag the php 
            sReturn += "<?PHP\r\n";

            //add our default header
            sReturn = sReturn + writeHeader(ref oTable, oTable.getTrueName() + "_manager.php") + "\r\n";
            sReturn += "\r\n";
            //add the include of our object
            sReturn += "//include to dtb connection\r\n";
            // The include is MODULE_TrueName.php with the module name upper-cased, the name
            // writeClasses gives the class file, as long as the table's module name equals the
            // module name used there.
            sReturn += "include_once \"" + oTable.getModuleName().ToUpper() + "_" + oTable.getTrueName() + ".php\";\r\n";
            sReturn += "\r\n";

            //add our function to get existing function
            sReturn += "" + writeManagerGetFromID(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            //add our function to save from Json
            sReturn += "" + writeManagerSaveFromJson(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            //add our function to delete existing from ID
            sReturn += "" + writeManagerDeleteFromID(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";

            //add our function to get all instance
            sReturn += "" + writeManagerGetAllInstance(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            //add our mamage function
            sReturn += "" + writeManagerObjectManager(ref oTable, sTabulation) + "\r\n";
            sReturn += "\r\n";
            sReturn += "//Do the job dude !!!\r\n";
            // The dispatcher runs as soon as the manager file is loaded.
            sReturn += oTable.getTrueName() + "Manager();\r\n";
            sReturn += "\r\n";
            sReturn += "?>";





            //return the final manager
            return sReturn;
        }




        /// <summary>
        /// Writes two files per table: MODULE_TrueName.php with the class and TrueName_manager.php
        /// with the manager. Only the class file name is added to lst_sFiles, which is created here
        /// when null and kept across modules through ref. Manager names carry no module, so equal
        /// true names in two modules write the same manager file, and the later one remains. A null
        /// module or table list returns false before anything is written.
        /// </summary>
        public override bool writeClasses(ref Quatevik.DTB.Quatevik_DTB_Module oModule, ref System.Windows.Forms.ProgressBar PG_Table, string sPath, ref List<string> lst_sFiles)
        {
            //our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our table pointer
            List<Quatevik.DTB.Quatevik_DTB_Table> ptrTables = null;

            //our current table
            Quatevik.DTB.Quatevik_DTB_Table ptrCurrent = null;
            //our writer stream
            StreamWriter ptrWriter = null;

            //One file = a new line
            string sPackageFile = "";

            //our table pointer
            if (lst_sFiles == null)
                lst_sFiles = new List<string>();

            //Test our package
            if (oModule == null)
                return false;
            //obtain our table
            ptrTables = oModule.getTables();
            if (ptrTables == null)
                return false;

            //get the count  
            nCounter = ptrTables.Count();
            //Setup the table
            Quatevik_Tools.PGZero(ref PG_Table, nCounter);
            //Add a include "" around all...
            sPackageFile = oModule.getName().ToUpper() + "_";

            //Loop from beginning to end
            while (nIterator < nCounter)
            {
                //Get our table
                ptrCurrent = ptrTables[nIterator];

                //update our 
                lst_sFiles.Add(sPackageFile + ptrCurrent.getTrueName() + ".php");

                // File.CreateText empties an existing file. The finally closes the writer even
                // when generation throws, and in that case the file stays empty.
                ptrWriter = File.CreateText(Quatevik_Tools.CompleteDirectory(sPath) + lst_sFiles[lst_sFiles.Count - 1]);
                try
                {
                    ptrWriter.Write(writeClass(ref ptrCurrent));
                    ptrWriter.Flush();
                }
                finally
                {
                    ptrWriter.Close();
                }
                ptrWriter = null;

                ptrWriter = File.CreateText(Quatevik_Tools.CompleteDirectory(sPath) + ptrCurrent.getTrueName() + "_manager.php");
                try
                {
                    ptrWriter.Write(writeManager(ref ptrCurrent, ""));
                    ptrWriter.Flush();
                }
                finally
                {
                    ptrWriter.Close();
                }
                ptrWriter = null;

                //add to our bar
                Quatevik_Tools.PGPlus(ref PG_Table, 1);
                //go on the loop
                nIterator += 1;
            }

            //Add to bar
            Quatevik_Tools.PGZero(ref PG_Table, 100);
            //Ok !
            return true;
        }


        /// <summary>
        /// GetObject returns null for a resource name it does not find, and the ToString call then
        /// throws.
        /// </summary>
        public virtual string writeLegacy()
        {
            //Our return variable
            string sReturn = "";
            //Get the ressource manager
            ResourceManager mgrRessource = Quatevik.JsPhp.Properties.Resources.ResourceManager;
            //Go to the file
            sReturn = mgrRessource.GetObject(Quatevik_JsPhp.QUATEVIK_JSPHP_RESOURCES_LEGACY).ToString();
            //return it
            return sReturn;
        }
        public virtual string writeConnection()
        {
            //Get the ressource manager
            ResourceManager mgrRessource = Quatevik.JsPhp.Properties.Resources.ResourceManager;
            //do it
            return Quatevik_Tools.RES_GetByteResource_AsString(ref mgrRessource, Quatevik_JsPhp.QUATEVIK_JSPHP_RESOURCES_PHP_CONNECTION);
        }
        public virtual string writePotoursConnection()
        {
            //Get the ressource manager
            ResourceManager mgrRessource = new ResourceManager(typeof(Quatevik.JsPhp.Properties.Resources));
            //do it
            return Quatevik_Tools.RES_GetByteResource_AsString(ref mgrRessource, Quatevik_JsPhp.QUATEVIK_JSPHP_RESOURCES_PHP_ELNEVIK_CONNECTION);
        }
        public virtual string writePotoursConnectionPGSQL()
        {
            //Get the ressource manager
            ResourceManager mgrRessource = Quatevik.JsPhp.Properties.Resources.ResourceManager;
            //do it
            return Quatevik_Tools.RES_GetByteResource_AsString(ref mgrRessource, Quatevik_JsPhp.QUATEVIK_JSPHP_RESOURCES_PHP_ELNEVIK_CONNECTION_PGSQL);
        }


        /// <summary>
        /// Returns false when sPath does not exist or when there is no schema or module list. The
        /// php folder inside sPath is created when missing. Each module's classes are written
        /// first, then the three fixed connection files, which replace any files of the same name.
        /// A module whose writeClasses returns false is passed over and generation goes on.
        /// </summary>
        public override bool generate(string sPath, ref System.Windows.Forms.ProgressBar PG_Modules, ref System.Windows.Forms.Label LAB_Modules, ref System.Windows.Forms.ProgressBar PG_Table)
        {
            //Our counter
            int nCounter = 0;
            //our iterator
            int nIterator = 0;
            //our completed path
            string sCompPath = Quatevik_Tools.CompleteDirectory(sPath) + "php";
            //our output path files
            List<string> lst_sFiles = null;
            //our module pointer
            List<Quatevik.DTB.Quatevik_DTB_Module> ptrModules = null;

            //our current table
            Quatevik.DTB.Quatevik_DTB_Module ptrCurrent = null;
            //our writer stream
            StreamWriter ptrWriter = null;

            //Testing our dir completeness
            if (Directory.Exists(sPath) == false)
                return false;
            //Testing our schema
            if (oSch == null)
                return false;
            //Get our modules
            ptrModules = oSch.getModules();
            //Test our pointer
            if (ptrModules == null)
                return false;

            //get the count  
            nCounter = ptrModules.Count();
            //Setup the module
            Quatevik_Tools.PGZero(ref PG_Modules, nCounter + 4);

            //Create the output directory if needed
            if (!Directory.Exists(sCompPath))
                Directory.CreateDirectory(sCompPath);

            //Loop from beginning to end
            while (nIterator < nCounter)
            {
                //Get our table
                ptrCurrent = ptrModules[nIterator];

                //Showdefault Stuff
                Quatevik_Tools.LABMsg(ref LAB_Modules, ptrCurrent.getName() + " ... Work In Progress");

                //Start the writing process
                writeClasses(ref ptrCurrent, ref PG_Table, sCompPath, ref lst_sFiles);

                //add to our bar
                Quatevik_Tools.PGPlus(ref PG_Modules, 1);

                //go on the loop
                nIterator += 1;
            }

         

            //
            //Export our Postgre Ajax
            //
            Quatevik_Tools.LABMsg(ref LAB_Modules, Quatevik_JsPhp.QUATEVIK_JSPHP_FILENAME_PHP_ELNEVIK_CONNECTION + " creation file");

            //our connection script
            ptrWriter = File.CreateText(Quatevik_Tools.CompleteDirectory(sCompPath) + Quatevik_JsPhp.QUATEVIK_JSPHP_FILENAME_PHP_ELNEVIK_CONNECTION);
            try
            {
                ptrWriter.Write(writePotoursConnection());
                ptrWriter.Flush();
            }
            finally
            {
                ptrWriter.Close();
            }

            //add to progress
            Quatevik_Tools.PGPlus(ref PG_Modules, 1);
            //
            //Export our Postgre Ajax Sql
            //
            Quatevik_Tools.LABMsg(ref LAB_Modules, Quatevik_JsPhp.QUATEVIK_JSPHP_FILENAME_PHP_ELNEVIK_CONNECTION_PGSQL + " creation file");

            //our connection script
            ptrWriter = File.CreateText(Quatevik_Tools.CompleteDirectory(sCompPath) + Quatevik_JsPhp.QUATEVIK_JSPHP_FILENAME_PHP_ELNEVIK_CONNECTION_PGSQL);
            try
            {
                ptrWriter.Write(writePotoursConnectionPGSQL());
                ptrWriter.Flush();
            }
            finally
            {
                ptrWriter.Close();
            }

            //add to progress
            Quatevik_Tools.PGPlus(ref PG_Modules, 1);
            
            //
            //Export the connection
            //
            Quatevik_Tools.LABMsg(ref LAB_Modules, "connection creation file");

            //our connection script
            ptrWriter = File.CreateText(Quatevik_Tools.CompleteDirectory(sCompPath) + Quatevik_JsPhp.QUATEVIK_JSPHP_FILENAME_PHP_CONNECTION);
            try
            {
                ptrWriter.Write(writeConnection());
                ptrWriter.Flush();
            }
            finally
            {
                ptrWriter.Close();
            }

            //add to progress
            Quatevik_Tools.PGPlus(ref PG_Modules, 1);


            //Add to bar
            Quatevik_Tools.PGZero(ref PG_Modules, 100);
            Quatevik_Tools.LABMsg(ref LAB_Modules, "...");



            //Ok !
            return true;
        }
    }
}
