using System;
using System.Runtime.Serialization;
using Fdt.Communication;
using Fdt.Cip;
using Fdt.Cip.EtherNetIP;

namespace Fdt.Communication.Cip.EtherNetIP
{
    /// <summary>
    /// Represents a command that connects an Ethernet/IP device.
    /// </summary>
    [DataContract]
    public class EtherNetIPConnectRequest : CipConnectRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EtherNetIPConnectRequest"/> class with the specified connection path.
        /// </summary>
        /// <param name="dtmSystemTag">The System Tag given to the DTM</param>
        /// <param name="connectionPath">A target address used to set the <see cref="DestinationPath"/> property.</param>
        public EtherNetIPConnectRequest(Guid dtmSystemTag, TargetAddress connectionPath)
            : base(dtmSystemTag, connectionPath)
        {
        }

        /// <summary>
        /// Gets the GUID used to set the <see cref="ICommand2.ProtocolId"/> property in the
        /// base class
        /// </summary>
        public override Guid ProtocolId
        {
            // Uses the shared EtherNetIPInfo value so this request reports the same protocol
            // identifier as the EtherNet/IP scan results.
            get { return EtherNetIPInfo.ProtocolId; }
        }

        /// <inheritdoc/>
        public override void Verify()
        {
            // Adds no EtherNet/IP-specific checks; all validation of this request comes from the
            // base CipConnectRequest.
            base.Verify();
        }
    }
}
