/*
 * Checks the EtherNet/IP types against their expected protocol identifier, the connect-request
 * check, and the device and network data they carry. The serializable types are also sent through
 * RoundTrip, which writes them with a DataContractSerializer and reads them back, so that the data
 * is known to survive a copy.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Fdt.Cip;
using Fdt.Cip.EtherNetIP;
using Fdt.Communication.Cip.EtherNetIP;
using Fdt.Dtm.Cip.EtherNetIP;
using Fdt.Dtm.Network;
using Fdt.Dtm.Network.Cip;
using Fdt.Dtm.Network.Cip.EtherNetIP;
using Xunit;

namespace Fdt.EtherNetIP.Tests
{
    public class EtherNetIPTests
    {
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // Rewinds the stream. Without this, ReadObject would start reading at the end of
                // what was just written.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void ProtocolIdIsTheGuidOfProtocolIdString()
        {
            Assert.Equal(new Guid(EtherNetIPInfo.ProtocolIdString), EtherNetIPInfo.ProtocolId);
        }

        [Fact]
        public void ConnectRequestVerifiesOnlyWithAPath()
        {
            var path = new TargetAddress("192.0.2.10");
            var request = new EtherNetIPConnectRequest(Guid.NewGuid(), path);
            Assert.Equal(EtherNetIPInfo.ProtocolId, request.ProtocolId);
            Assert.Same(path, request.DestinationPath);
            request.Verify();

            // The tag from Guid.NewGuid is never empty, so the null destination path is the only
            // thing here that can make Verify throw.
            Assert.Throws<InvalidOperationException>(() => new EtherNetIPConnectRequest(Guid.NewGuid(), null).Verify());
        }

        [Fact]
        public void DeviceScanInfoDescribesTheNodeAndSurvivesSerialization()
        {
            var node = new EtherNetIPNodeAddress("192.0.2.10");
            var info = new EtherNetIPDeviceScanInfo(node, 1, 12, 55, "Adapter", 2, 7);
            Assert.Equal(EtherNetIPInfo.ProtocolId, info.ProtocolId);
            // The scan info is expected to report no physical layer.
            Assert.Null(info.PhysicalLayer);
            var address = Assert.IsType<DeviceAddress<EtherNetIPNodeAddress>>(info.Address);
            // The address id is expected to be 0, although no id is passed to the constructor.
            Assert.Equal(0, address.Id);
            Assert.Same(node, address.Address);

            var copy = RoundTrip(info);
            // NodeID is read from the deserialized copy, so this checks that the node's IP address
            // is written out and read back, not only kept in memory.
            Assert.Equal("192.0.2.10", copy.NodeID.IPAddress);
            Assert.Equal(new object[] { (ushort)1, (ushort)12, (ushort)55, "Adapter", (byte)2, (byte)7 },
                         new object[] { copy.VendorID, copy.DeviceType, copy.ProductCode, copy.ProductName, copy.MajorRevision, copy.MinorRevision });
        }

        [Fact]
        public void NetworkDataHoldsItsNodesAndSurvivesSerialization()
        {
            var node = new CipNode();
            var single = new EtherNetIPNetworkData(node);
            Assert.Same(node, single.Node);
            // This uses NotNull and not Same, because deserialization builds a new node object
            // rather than returning the original.
            Assert.NotNull(RoundTrip(single).Node);

            var nodes = new FdtList<CipNode> { new CipNode(), new CipNode() };
            var network = new EtherNetIPNetworkData(nodes);
            Assert.Same(nodes, network.Nodes);
            // Both nodes must come back from serialization, so an empty or missing list fails this
            // check.
            Assert.Equal(2, RoundTrip(network).Nodes.Count);
        }
    }
}
