/*
 * Configures and reads a network interface. IP address, gateway, subnet mask and DNS server are
 * byte arrays and DHCP is a flag. It also handles the domain name, DNS configuration, PHY status
 * and power supply name.
 */
namespace VFP.Forms.Configuration.Network
{
	public interface INetwork
	{
        int SetIPAddress(byte[] address);
        int SetDefaultGateway(byte[] address);
        int SetSubnetMask(byte[] address);
        int SetDHCPEnable(bool enabled);
        int SetDomainName(string name);
        int SetDNSIPAddress(byte[] address);
        int SetDNSConfiguration(ushort config);
        /// <summary>
        /// Getters take ref byte[], so an implementation may hand back a different array from the
        /// one passed in.
        /// </summary>
        int GetIPAddress(ref byte[] address);
        int GetDefaultGateway(ref byte[] address);
        int GetSubnetMask(ref byte[] address);
        int GetMACID(ref byte[] macID);
        int GetDHCPEnabled(ref bool enabled);
        int GetDomainName(ref string domainName);
        int GetDNSIPAddress(ref byte[] address);
        int GetDNSConfiguration(ref ushort config);
        /// <summary>
        /// Reports link state in one call as five flags plus a ushort link speed.
        /// </summary>
        int GetPHYStatus(ref bool readFail,
                         ref bool autoNegotiateFail,
                         ref bool linkDown,
                         ref bool remoteFault,
                         ref ushort linkSpeed,
                         ref bool fullDuplex);
		int GetPowerSupplyName(ref string name);
	}
}
