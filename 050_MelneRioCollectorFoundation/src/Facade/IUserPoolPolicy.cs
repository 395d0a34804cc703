/*
 * Creates users, returns a bool with an out user for a failed id, and exposes AllowCurrentUser.
 */
namespace MelneRio.Collector.Foundation.Facade;

public interface IUserPoolPolicy {
  IUser CreateUser(string name, string password, bool isDefault);
  bool AtFailure(Guid userId, out IUser user);
  bool AllowCurrentUser { get; }
}
