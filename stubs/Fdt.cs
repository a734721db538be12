// Stand-in for the FDT 2 common components (Fdt, Fdt.Cip, Fdt.Communication.Cip, Fdt.Dtm.Network, Fdt.Dtm.Network.Cip).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Fdt
{
    public class FdtList<T> : List<T> { }
}

namespace Fdt.Cip
{
    public abstract class CipInfo { }

    [DataContract]
    public class TargetAddress
    {
        public TargetAddress(string path) { this.Path = path; }

        [DataMember]
        public string Path { get; set; }
    }
}

namespace Fdt.Communication.Cip
{
    [DataContract]
    public abstract class CipConnectRequest
    {
        protected CipConnectRequest(Guid dtmSystemTag, Fdt.Cip.TargetAddress connectionPath)
        {
            this.DtmSystemTag = dtmSystemTag;
            this.DestinationPath = connectionPath;
        }

        [DataMember]
        public Guid DtmSystemTag { get; set; }

        [DataMember]
        public Fdt.Cip.TargetAddress DestinationPath { get; set; }

        public abstract Guid ProtocolId { get; }

        public virtual void Verify()
        {
            if (this.DestinationPath == null || this.DtmSystemTag == Guid.Empty)
            {
                throw new InvalidOperationException("A connect request needs a destination path and a DTM system tag.");
            }
        }
    }
}

namespace Fdt.Dtm.Network
{
    public class PhysicalLayer { }

    public abstract class DeviceAddress { }

    public class DeviceAddress<T> : DeviceAddress
    {
        public DeviceAddress(int id, T address)
        {
            this.Id = id;
            this.Address = address;
        }

        public int Id { get; }

        public T Address { get; }
    }

    [DataContract]
    public abstract class DeviceScanInfo
    {
        protected DeviceScanInfo(ushort vendorID, ushort deviceType, ushort productCode, string productName,
                                 byte majorRevision, byte minorRevision)
        {
            this.VendorID = vendorID;
            this.DeviceType = deviceType;
            this.ProductCode = productCode;
            this.ProductName = productName;
            this.MajorRevision = majorRevision;
            this.MinorRevision = minorRevision;
        }

        [DataMember]
        public ushort VendorID { get; set; }

        [DataMember]
        public ushort DeviceType { get; set; }

        [DataMember]
        public ushort ProductCode { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public byte MajorRevision { get; set; }

        [DataMember]
        public byte MinorRevision { get; set; }

        public Guid ProtocolId { get { return this.GetProtocolId(); } }

        public PhysicalLayer PhysicalLayer { get { return this.GetPhysicalLayer(); } }

        public DeviceAddress Address { get { return this.GetAddress(); } }

        protected abstract Guid GetProtocolId();

        protected abstract PhysicalLayer GetPhysicalLayer();

        protected abstract DeviceAddress GetAddress();
    }
}

namespace Fdt.Dtm.Network.Cip
{
    [DataContract]
    public class EtherNetIPNodeAddress
    {
        public EtherNetIPNodeAddress(string ipAddress) { this.IPAddress = ipAddress; }

        [DataMember]
        public string IPAddress { get; set; }
    }

    [DataContract]
    public class CipNode { }

    [DataContract]
    public abstract class CipNetworkData
    {
        protected CipNetworkData(CipNode node) { this.Node = node; }

        protected CipNetworkData(FdtList<CipNode> nodes) { this.Nodes = nodes; }

        [DataMember]
        public CipNode Node { get; set; }

        [DataMember]
        public FdtList<CipNode> Nodes { get; set; }
    }
}
