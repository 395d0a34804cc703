using System;
using System.Collections.Generic;
using System.Text;

namespace MelneRio.DataProvider.vCloud.DnParser
{
   /// <summary>
   /// An LDAP distinguished name ("OU=Users,DC=corp,DC=example,DC=com") split into its relative names; the LDAP
   /// search bases of the vCloud settings give the DNS domain of their users.
   /// </summary>
   public class DistinguishedName
   {
      private readonly List<KeyValuePair<string, string>> m_Rdns = new List<KeyValuePair<string, string>>();

      /// <summary>
      /// Throws FormatException when a component has no "type=value" form. Commas and other characters escaped with
      /// a backslash belong to the value.
      /// </summary>
      public DistinguishedName(string i_Dn)
      {
         if (i_Dn == null)
            throw new ArgumentNullException(nameof(i_Dn));

         var part = new StringBuilder();
         for (int i = 0; i < i_Dn.Length; i++)
         {
            char c = i_Dn[i];
            if (c == '\\' && i + 1 < i_Dn.Length)
            {
               part.Append(i_Dn[++i]);
            }
            else if (c == ',' || c == ';')
            {
               AddRdn(part.ToString());
               part.Clear();
            }
            else
            {
               part.Append(c);
            }
         }
         AddRdn(part.ToString());
      }

      private void AddRdn(string i_Rdn)
      {
         int eq = i_Rdn.IndexOf('=');
         if (eq <= 0)
            throw new FormatException($"Invalid distinguished name component '{i_Rdn}'");
         m_Rdns.Add(new KeyValuePair<string, string>(i_Rdn.Substring(0, eq).Trim(), i_Rdn.Substring(eq + 1).Trim()));
      }

      /// <summary>
      /// The DC components joined with dots, in their order; empty when there are none.
      /// </summary>
      public string GetDNSDomainName()
      {
         var labels = new List<string>();
         foreach (var rdn in m_Rdns)
         {
            if (string.Equals(rdn.Key, "DC", StringComparison.OrdinalIgnoreCase))
               labels.Add(rdn.Value);
         }
         return string.Join(".", labels);
      }
   }
}
