using System;

namespace NorvaVo.Forms.DeviceDetailsForm
{
    internal static class IpCidr
    {
        private static uint ToUint(System.Net.IPAddress ipaddress)
        {
            var bytes = ipaddress.GetAddressBytes();
            Array.Reverse(bytes);
            var intAddress = BitConverter.ToUInt32(bytes, 0);
            return intAddress;
        }

        private static byte BitsSet(uint netmask)
        {
            var v = netmask;
            // Parallel bit count: pairs, then nibbles are summed, and the multiply gathers the
            // byte sums into the top byte.
            v = v - ((v >> 1) & 0x55555555);
            v = (v & 0x33333333) + ((v >> 2) & 0x33333333);
            v = ((v + (v >> 4) & 0xF0F0F0F) * 0x1010101) >> 24;
            unchecked
            {
                return (byte)v;
            }
        }

        public static byte ToCidr(System.Net.IPAddress netmask)
        {
            var uintNetmask = ToUint(netmask);
            return BitsSet(uintNetmask);
        }
    }
}
