/*
 * Models an assembly as a part that also has a name and a list of containers.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;


namespace VPModelContainer
{
    public class VMAssembly : VMPart
    {
        private string assemblyName;
        private List<VMContainer> containerList;
    }
}
