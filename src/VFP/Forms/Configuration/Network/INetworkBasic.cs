/*
 * Covers IP address, gateway, subnet mask, DHCP flag, MAC ID and power supply name with the same
 * signatures as INetwork. It has no domain name, DNS or PHY status members.
 */
namespace VFP.Forms.Configuration.Network
{
	public interface INetworkBasic
	{
        int SetIPAddress(byte[] address);
        int SetDefaultGateway(byte[] address);
        int SetSubnetMask(byte[] address);
        int SetDHCPEnable(bool enabled);
        int GetIPAddress(ref byte[] address);
        int GetDefaultGateway(ref byte[] address);
        int GetSubnetMask(ref byte[] address);
        int GetMACID(ref byte[] macID);
        int GetDHCPEnabled(ref bool enabled);
		int GetPowerSupplyName(ref string name);
	}
}
