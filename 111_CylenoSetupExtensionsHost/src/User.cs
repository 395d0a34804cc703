/*
 * Holds a Windows account as domain, name and password, normalises names given in the two-argument
 * form, and treats two accounts as equal only when all three fields match.
 */
using System;
using System.Security.Principal;

namespace Cyleno.Setup.Extensions.Host
{
    internal class User
    {
        public readonly string userDomain = string.Empty;
        public readonly string userName = string.Empty;
        public string userPassword = string.Empty;

        public User()
        {

        }

        public User(User src) 
        {
            userDomain = src.userDomain;
            userName = src.userName;
            userPassword = src.userPassword;
        }

        /// <summary>
        /// An empty user leaves every field empty and ignores the password. Otherwise a SID round
        /// trip yields the canonical form and throws for an unknown account: on host BUILD01,
        /// .\setup becomes BUILD01\setup, giving domain BUILD01 and name setup.
        /// </summary>
        public User(string user, string password)
        {
            if (user.Length > 0)
            {
                if (user.StartsWith('.'))
                {
                    user = Environment.MachineName + user.Substring(1);
                }

                user = new SecurityIdentifier(new NTAccount(user).Translate(typeof(SecurityIdentifier)).Value).Translate(typeof(NTAccount)).Value;

                userName = user.Split('\\')[1];
                userDomain = user.Split('\\')[0];
                userPassword = password;
            }
        }

        /// <summary>
        /// Takes the parts as given and does no lookup, only replacing a lone dot domain with the
        /// machine name.
        /// </summary>
        public User(string domain, string user, string password) 
        {
            if (domain == @".")
            {
                domain = Environment.MachineName;
            }

            userDomain = domain;
            userName = user;
            userPassword = password;       
        }

        public bool IsEqual(User other) 
        {
            if (other == null) 
            {
                return false;
            }

            return (userDomain == other.userDomain) && (userName == other.userName) && (userPassword == other.userPassword);
        }
    }
}
