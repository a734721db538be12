using System;
using System.Security.Permissions;

namespace Fdt.Cip.EtherNetIP
{
	#region EtherNetIPInfo

	/// <summary>
	/// Provides information about the EtherNet/IP protocol.
	/// </summary>
    public abstract partial class EtherNetIPInfo : CipInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EtherNetIPInfo"/> class.
        /// </summary>
		protected EtherNetIPInfo() { }

        /// <summary>
        /// Gets the protocol identifier.
        /// </summary>
        /// <value>The protocol identifier.</value>
        public static Guid ProtocolId
        {
            get { return _protocolGUID; }
        }

		/// <summary>
		/// The static constructor runs once, before ProtocolId is first read, so every caller gets
		/// the same parsed value. If ProtocolIdString is not a valid GUID, this throws a
		/// TypeInitializationException and the class stays unusable.
		/// </summary>
		static EtherNetIPInfo()
		{
			EtherNetIPInfo._protocolGUID = new Guid(EtherNetIPInfo.ProtocolIdString);
		}
    }

	#endregion
}
