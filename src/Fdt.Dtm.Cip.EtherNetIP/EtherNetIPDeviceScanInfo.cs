using System;
using System.Runtime.Serialization;
using Fdt.Dtm.Network;
using Fdt.Dtm.Network.Cip;
using Fdt.Cip.EtherNetIP;

namespace Fdt.Dtm.Cip.EtherNetIP
{
    /// <summary>
    /// This class serves as a data container to pass Information about a CIP-Device that is physically attached.
    /// </summary>
    [DataContract]
    public sealed class EtherNetIPDeviceScanInfo : DeviceScanInfo
    {

        /// <summary>
        /// Gets or sets thye NodeId of this device
        /// </summary>
        [DataMember(IsRequired = true)]
        public EtherNetIPNodeAddress NodeID { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceScanInfo"/> base class and sets the <see cref="NodeID"/> property.
        /// </summary>
        /// <param name="nodeId">A <see cref="EtherNetIPNodeAddress"/>that identifies the node</param>
        /// <param name="vendorID">Product vendor ID</param>
        /// <param name="deviceType">Device Type ID of device</param>
        /// <param name="productCode">Product code of device</param>
        /// <param name="productName">Product name of device</param>
        /// <param name="majorRevision">Major Revision of device</param>
        /// <param name="minorRevision">Minor Revision of device</param>
        public EtherNetIPDeviceScanInfo(EtherNetIPNodeAddress nodeId, ushort vendorID, ushort deviceType,
                                    ushort productCode, string productName,
                                    byte majorRevision, byte minorRevision)
            : base(vendorID, deviceType, productCode, productName, majorRevision, minorRevision)
        {
            // The base constructor has already run when this is assigned, so any base-class code
            // that reads NodeID through a virtual call during construction sees it unset.
            // GetAddress wraps whatever is stored here, and on deserialization the NodeID element
            // must be present because the member is required.
            this.NodeID = nodeId;
        }

        ///<inheritdoc/>
        protected override Guid GetProtocolId() { return EtherNetIPInfo.ProtocolId; }

        ///<inheritdoc/>
        protected override PhysicalLayer GetPhysicalLayer() { return null; }

        ///<inheritdoc/>
        protected override DeviceAddress GetAddress() { return new DeviceAddress<EtherNetIPNodeAddress>(0, this.NodeID); }

    }
}
