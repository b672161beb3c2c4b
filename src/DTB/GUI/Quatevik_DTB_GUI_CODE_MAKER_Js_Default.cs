using System.Linq;

using System.Windows.Forms;
using Quatevik.DTB;
using Quatevik.DTB.GUI;

namespace Quatevik.JsPhp.DTB.GUI
{
    /// <summary>
    /// Javascript (Default) Code maker Added on 11/01/2015
    /// Herited from Quatevik_DTB_GUI_CODE_MAKER
    /// </summary>
    class Quatevik_DTB_GUI_CODE_MAKER_Js_Default: Quatevik.DTB.GUI.Quatevik_DTB_GUI_CODE_MAKER
    {
        /// <summary>
        /// The description
        /// </summary>
        /// <returns></returns>
        public override string getDescription()
        {
            // The base description is kept after a line break, so the text always names this class
            // first and then the inherited description.
            return "Class to generate interface in Javascript Herited from \r\n" + base.getDescription();
        }
    }
}
