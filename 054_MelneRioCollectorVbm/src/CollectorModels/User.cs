/*
 * Wraps a collector user whose password is kept only in encrypted form: the DbUser constructor
 * copies the stored ciphertext as it is, while the other constructor goes through the Password
 * setter, which encrypts, and the getter decrypts on every read.
 */
using System;
using MelneRio.Collector.Vbm.Models;
using SelvoVio;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class User : IUser
    {
        public Guid Id { get; set; }
        public bool IsCurrent => false;
        public string Name { get; set; }
        public string EncryptedPassword { get; private set; }

        // Do not use, valid for internal usage only
        public string Password 
        {
            get => Encryption.DecryptData(EncryptedPassword);
            set => EncryptedPassword = Encryption.EncryptData(value);
        }

        public bool IsPasswordAvailable => true;

        public User(DbUser dbUser)
        {
            Id = dbUser.UserId;
            Name = dbUser.Name;
            EncryptedPassword = dbUser.EncryptedPassword;
        }

        public User(Guid id, string name, string password)
        {
            Id = id;
            Name = name;
            Password = password;
        }

        #region IObject members
        /// <summary>
        /// Password checking is not supported and always throws.
        /// </summary>
        bool IUser.CheckPassword(string password)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
