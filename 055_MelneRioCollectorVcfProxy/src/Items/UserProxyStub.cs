/*
 * Holds a fixed copy of a UserDto. CheckPassword compares strings with ordinal equality against
 * the stored password, and IsPasswordAvailable is true only when the user is not the current one.
 */
using System;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

namespace MelneRio.Collector.Vcf.Proxy.Items {
    public class UserProxyStub : IUser {
        public UserProxyStub(UserDto user) {
            Id = user.Id;
            Name = user.Name;
            Password = user.Password;
            IsCurrent = user.IsCurrent;
        }

        public Guid Id { get; }
        public bool IsCurrent { get; }
        public string Name { get; }
        public string Password { get; }
        public bool IsPasswordAvailable => !IsCurrent;

        public bool CheckPassword(string password) {
            return password == Password;
        }
    }
}
