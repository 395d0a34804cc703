/*
 * Describes a user account whose IUser view hides details of the current user: its name becomes
 * the environment user name marked current, and its password is reported unavailable.
 */
using System;
using System.Security;
using MelneRio.Collector.Interfaces;
using MelneRio.Enums;
using MelneRio.Net;

namespace MelneRio.Collector.Foundation.Facade.Items
{
    public class UserItem : IUser
    {
        public Guid Id { get; init; } = Guid.NewGuid();

        public bool IsCurrent { get; init; } = false;

        public string   Name { get; init; }
        public string   Password { get; init; }

        public bool     IsPasswordAvailable { get; init; } = true;

        public virtual bool CheckPassword(string password) => Password == password;

        #region Interface IUser

        bool IUser.IsPasswordAvailable => IsPasswordAvailable && !IsCurrent;

        string IUser.Name => IsCurrent ? Environment.UserName + " (current)" : Name;

        string IUser.Password
        {
            get
            {
                // Reading the password through IUser throws ErrorNotSupported when it is
                // unavailable or the user is current, though CheckPassword still compares against
                // the stored value.
                if (IsPasswordAvailable == false || IsCurrent == true)
                    throw new HResultException("Password is not available for security reasons", ErrorCode.ErrorNotSupported);
                return Password;
            }
        }
        #endregion
    }
}
