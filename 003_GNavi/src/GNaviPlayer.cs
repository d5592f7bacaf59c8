using System.Security;
using System.Windows.Forms;
using GNavi.Core;
using GNavi.Gui;
using GNavi.Utilities;

namespace GNavi
{
    /// <summary>
    /// CreateControllerCallback
    /// </summary>
    public delegate GNavi.Core.IController CreateControllerCallback(Ini ini);

    /// <summary>
    /// CreateSimulatorCallback
    /// </summary>
    public delegate GNavi.Core.ISimulator CreateSimulatorCallback(GNavi.Core.IController controller, Ini ini);

}
