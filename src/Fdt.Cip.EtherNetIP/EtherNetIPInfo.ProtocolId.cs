using System;

namespace Fdt.Cip.EtherNetIP
{
    public abstract partial class EtherNetIPInfo
    {
        /// <summary>
        /// The protocol identifier of EtherNet/IP as a string.
        /// </summary>
        public const string ProtocolIdString = "f41f552b-551d-4716-879d-b43fd93a5a93";

        /// <summary>
        /// The protocol identifier, parsed from <see cref="ProtocolIdString"/>.
        /// </summary>
        private static readonly Guid _protocolGUID;
    }
}
