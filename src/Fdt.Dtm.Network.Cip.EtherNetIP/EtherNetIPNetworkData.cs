using System.Runtime.Serialization;
using Fdt.Dtm.Network.Cip;
using Fdt;

namespace Fdt.Dtm.Network.Cip.EtherNetIP
{
    /// <summary>
    /// Contains data related to a EtherNetIP network.
    /// </summary>
    [DataContract]
    public class EtherNetIPNetworkData : CipNetworkData
    {
        ///<summary>
        /// Initializes a new instance of the EtherNetIPNetworkData class with a <see cref="CipNode"/>.
        /// </summary>
        /// <param name="node">
        /// A <see cref="CipNode"/> object used to set the <see cref="CipNetworkData.Node"/> property in the base class.
        /// </param>
        public EtherNetIPNetworkData(CipNode node)
            :
            base(node)
        { }

        ///<summary>
        /// Initializes a new instance of the EtherNetIPNetworkData class with a <see cref="FdtList"/> of the topmost-node <see cref="CipNode"/> childs.
        /// </summary>
        /// <param name="nodes">
        /// A <see cref="FdtList"/> of <see cref="CipNode"/> objects that containes the Nodes in the network, used to set the
        /// <see cref="CipNetworkData.Nodes"/> property in the base class.
        /// </param>
        public EtherNetIPNetworkData(FdtList<CipNode> nodes)
            :
            base(nodes)
        { }
    }
}
