using System;
using Fdt.Cip;
using Fdt.Communication.Cip.EtherNetIP;
using Fdt.Dtm.Cip.EtherNetIP;
using Fdt.Dtm.Network;
using Fdt.Dtm.Network.Cip;
using Fdt.Dtm.Network.Cip.EtherNetIP;

namespace Fdt.EtherNetIP.Example
{
    /// <summary>
    /// Scans the EtherNet/IP devices given on the command line into network data and connects the first one.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example on the IP addresses in <paramref name="args"/>.
        /// </summary>
        public static int Main(string[] args)
        {
            // With no address there is nothing to scan, so print usage and exit with 1.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- IP-ADDRESS [IP-ADDRESS ...]");
                return 1;
            }

            var nodes = new FdtList<CipNode>();
            foreach (string ip in args)
            {
                var device = new EtherNetIPDeviceScanInfo(new EtherNetIPNodeAddress(ip), 1, 12, 1, "Adapter", 1, 0);
                // Address is typed as the base class; the cast reaches the IP address and throws
                // if another address type comes back.
                var address = (DeviceAddress<EtherNetIPNodeAddress>)device.Address;
                Console.WriteLine("device {0}, protocol {1}", address.Address.IPAddress, device.ProtocolId);
                // Nodes hold no data, so the network gets exactly one per argument.
                nodes.Add(new CipNode());
            }

            var network = new EtherNetIPNetworkData(nodes);
            Console.WriteLine("network: {0} nodes", network.Nodes.Count);

            // Only the first address is connected.
            var request = new EtherNetIPConnectRequest(Guid.NewGuid(), new TargetAddress(args[0]));
            request.Verify();
            Console.WriteLine("connect request to {0}, protocol {1}: verified", request.DestinationPath.Path, request.ProtocolId);
            return 0;
        }
    }
}
