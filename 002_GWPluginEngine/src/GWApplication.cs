/*
 * Declares an empty public class with no members, fields or behaviour.
 */
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;

namespace GWPluginEngine
{
    public class GWApplication
    {
    }
}
