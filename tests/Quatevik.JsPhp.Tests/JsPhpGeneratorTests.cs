/*
 * Generates the JavaScript and PHP output from the test schema, then checks the files written, the
 * resources copied unchanged and the order in which index.html loads the scripts. The JavaScript
 * classes are run in Node to check their setters, getters, JSON round trip and save request.
 */
using System.IO;
using System.Text;
using Quatevik.JsPhp.DTB;
using Xunit;

namespace Quatevik.JsPhp.Tests
{
    public class JsPhpGeneratorTests
    {
        [Fact]
        public void JavaScript_ClassesRunInNode()
        {
            string sPath = TestSchema.generate(new Quatevik_DTB_CODE_MAKER_JS_Default());
            string sLib = Path.Combine(sPath, "lib");
            string sIndex = File.ReadAllText(Path.Combine(sPath, "index.html"));
            Assert.True(File.Exists(Path.Combine(sPath, "main.js")));
            Assert.Equal(Properties.Resources.Legacy, File.ReadAllText(Path.Combine(sLib, "Elnevik_Legacy.js")));
            // Each script must load after the one it builds on: Legacy first, then Person, then
            // Employee.
            Assert.True(sIndex.IndexOf("lib/Elnevik_Legacy.js") < sIndex.IndexOf("lib/SHOP_Person.js"));
            Assert.True(sIndex.IndexOf("lib/SHOP_Person.js") < sIndex.IndexOf("lib/SHOP_Employee.js"));

            // Every file is run in the same vm context, so each one's globals are visible to the
            // next. The context has a fake XMLHttpRequest whose send keeps the posted body in
            // c.body, so save can run without a server.
            string sScript = @"const vm = require('vm'), fs = require('fs'), c = {};
c.XMLHttpRequest = function(){ this.open = this.setRequestHeader = function(){}; this.send = function(sBody){ c.body = sBody; }; };
vm.createContext(c);
for (const f of ['Elnevik_Legacy.js', 'SHOP_Person.js', 'SHOP_Employee.js']) vm.runInContext(fs.readFileSync(f, 'utf8'), c);
vm.runInContext(`var e = new Employee(), f = new Employee();
var r = [e.setPersonId(7), e.getPersonId(), e.getId(), e.setActive(true), e.getActive(),
  e.setName('x'.repeat(50)), e.getName().length, e.setName(5), e.setActive('yes'),
  f.loadFromJson(e.exportToJson()), f.getId(), f.getActive(), f.getName().length, e.setName('a&b+c%d'), e.save('s', 'u')];
out = JSON.stringify(r);`, c);
console.log(c.out + ' ' + JSON.parse(new URLSearchParams(c.body).get('Data')).name);";
            // Traced: setPersonId(7) sets the id that getId also returns, a 50-character name is
            // cut to 40, and a number for the name or a string for active is refused. The copy
            // made from the exported JSON keeps 7, true and 40. The name read back from the posted
            // form field Data shows that &, + and % survive the encoding. sLib is passed because
            // readFileSync uses bare file names.
            Assert.Equal("[true,7,7,true,true,true,40,false,false,true,7,true,40,true,true] a&b+c%d", TestSchema.run("node", "", sLib, sScript).Trim());
        }

        [Fact]
        public void Php_WritesClassesManagersAndConnectionFiles()
        {
            string sPhp = Path.Combine(TestSchema.generate(new Quatevik_DTB_CODE_MAKER_PHP_Default()), "php");
            string[] ary_sFiles = { "SHOP_Person.php", "SHOP_Employee.php", "Person_manager.php", "Employee_manager.php" };
            foreach (string sFile in ary_sFiles) Assert.True(File.Exists(Path.Combine(sPhp, sFile)), sFile);
            // The three connection files must equal their resources byte for byte once decoded as
            // UTF-8.
            Assert.Equal(Encoding.UTF8.GetString(Properties.Resources.PHP_connection), File.ReadAllText(Path.Combine(sPhp, "connection.php")));
            Assert.Equal(Encoding.UTF8.GetString(Properties.Resources.PHP_Elnevik_Connection), File.ReadAllText(Path.Combine(sPhp, "Elnevik_Connection.php")));
            Assert.Equal(Encoding.UTF8.GetString(Properties.Resources.PHP_Elnevik_Connection_PGSQL), File.ReadAllText(Path.Combine(sPhp, "Elnevik_Connection_PGSQL.php")));
            string sEmployee = File.ReadAllText(Path.Combine(sPhp, "SHOP_Employee.php"));
            Assert.Contains("include_once \"SHOP_Person.php\";", sEmployee);
            Assert.Contains("class Employee extends Person{", sEmployee);
        }
    }
}
