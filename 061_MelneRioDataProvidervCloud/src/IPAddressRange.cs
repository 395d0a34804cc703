/*
 * Tests whether an IP address lies between two bounds of the same family, comparing the address
 * bytes as big-endian numbers; an address equal to either bound counts as inside.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace MelneRio.DataProvider.vCloud
{
   public class IPAddressRange
   {
      readonly AddressFamily m_AddressFamily = AddressFamily.Unknown;
      readonly byte[] m_LowerBytes;
      readonly byte[] m_UpperBytes;

      public IPAddressRange(IPAddress i_Lower, IPAddress i_Upper)
      {
         if (i_Lower.AddressFamily != i_Upper.AddressFamily)
         {
            throw new Exception("AddressFamily does not match");
         }

         this.m_AddressFamily = i_Lower.AddressFamily;

         this.m_LowerBytes = i_Lower.GetAddressBytes();
         this.m_UpperBytes = i_Upper.GetAddressBytes();
      }

      public bool IsInRange(IPAddress i_Address)
      {
         // An address from another family is reported as outside rather than raising an error.
         if (i_Address.AddressFamily != m_AddressFamily)
         {
            return false;
         }

         byte[] addressBytes = i_Address.GetAddressBytes();

         bool lowerBoundary = true,
             upperBoundary = true;

         for (int i = 0;
             i < this.m_LowerBytes.Length &&
             (lowerBoundary || upperBoundary); i++)
         {
            if ((lowerBoundary && addressBytes[i] < m_LowerBytes[i]) ||
                (upperBoundary && addressBytes[i] > m_UpperBytes[i]))
            {
               return false;
            }

            lowerBoundary &= (addressBytes[i] == m_LowerBytes[i]);
            upperBoundary &= (addressBytes[i] == m_UpperBytes[i]);
         }

         return true;
      }
   }
}
