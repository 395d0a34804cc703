/*
 * Limits how many channel slots can exist under a named quota and tracks which dispensers share
 * it. A caller reserves a slot and then either commits a channel token to it or rolls it back;
 * slots are later freed by token. A slot's state is worked out from its token each time it is
 * read. Dispenser membership and the slot set each have their own lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Collector.Foundation.Apus.Connection;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    abstract class QuotaSlot
    {
        public abstract QuotaSlotState State { get; }
    }

    public class Quota : Foundation.Apus.Connection.Quota
    {
        private readonly HashSet<ulong> _dispensers = new HashSet<ulong>();
        private readonly HashSet<Slot> _slots = new HashSet<Slot>();

        /// <summary>
        /// Defaults to uint.MaxValue, so slots are practically unlimited until a limit is set; a
        /// limit of 0 makes Reserve throw.
        /// </summary>
        public override uint Limit { get; set; } = uint.MaxValue;

        internal Quota(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Adding a dispenser that is already registered leaves the set unchanged; this method and
        /// Redeem both return the quota so calls can chain.
        /// </summary>
        public override Foundation.Apus.Connection.Quota Propagate(Foundation.Apus.Connection.Dispenser dispenser)
        {
            lock (_dispensers) {
                _dispensers.Add(dispenser.Id);
            }

            return this;
        }

        public override Foundation.Apus.Connection.Quota Redeem(Foundation.Apus.Connection.Dispenser dispenser)
        {
            lock (_dispensers) {
                _dispensers.Remove(dispenser.Id);
            }

            return this;
        }

        public override string Name { get; }

        internal bool IsShareholder(Dispenser dispenser)
        {
            lock (_dispensers) {
                return _dispensers.Contains(dispenser.Id);
            }
        }

        internal bool IsOccupied(ChannelToken token)
        {
            lock (_slots) {
                return _slots.Any(slot => slot.Token == token);
            }
        }

        /// <summary>
        /// Creates a new Reserved slot while the count is below Limit. Once full, it returns the
        /// first slot with a dismissed token, clearing that token. Failing that, it returns the
        /// last Pending slot seen, then the first slot not in Reserved state. With none of these,
        /// it throws.
        /// </summary>
        internal QuotaSlot Reserve()
        {
            lock (_slots) {
                if (Limit == 0U) {
                    throw new InvalidOperationException("Invalid quota");
                }

                if (_slots.Count < Limit) {
                    var slot = new Slot();
                    _slots.Add(slot);

                    return slot;
                }

                Slot recycled = null;

                foreach (var slot in _slots.Where(slot => slot.State != QuotaSlotState.Busy && slot.Token != null)) {
                    if (slot.Token.IsDismissed) {
                        slot.Token = null;

                        return slot;
                    }

                    recycled = slot;
                }

                var result = (QuotaSlot)recycled ?? _slots.FirstOrDefault(x => x.State is not QuotaSlotState.Reserved);

                return result ?? throw new InvalidOperationException("All slots are reserved");
            }
        }

        internal void Commit(QuotaSlot quotaSlot, ChannelToken token)
        {
            // Only a slot of this class that is still Reserved can take a token; a slot from
            // another quota is refused with ArgumentOutOfRangeException.
            if (quotaSlot is not Slot slot || slot.State is not QuotaSlotState.Reserved) {
                throw new ArgumentException("Specified slot is occupied", nameof(quotaSlot));
            }

            lock (_slots) {
                if (!_slots.Contains(slot)) {
                    throw new ArgumentOutOfRangeException(nameof(quotaSlot));
                }

                slot.Token = token;
            }
        }

        internal void Rollback(QuotaSlot quotaSlot)
        {
            // Slots that are not Reserved are left in place, so a rollback after Commit has no
            // effect.
            if (quotaSlot is not Slot slot || slot.State is not QuotaSlotState.Reserved) {
                return;
            }

            lock (_slots) {
                _slots.Remove(slot);
            }
        }

        internal bool Free(ChannelToken token)
        {
            lock (_slots) {
                // Removes every slot that holds the token and reports whether any slot was
                // removed.
                return _slots.RemoveWhere(slot => slot.Token == token) != 0;
            }
        }

        private class Slot : QuotaSlot
        {
            internal Slot(ChannelToken token = default)
            {
                Token = token;
            }

            /// <summary>
            /// Worked out on each read: no token or a dismissed one gives Reserved, a revoked one
            /// gives Pending, and any other token gives Busy.
            /// </summary>
            public override QuotaSlotState State => Token switch {
                null                 => QuotaSlotState.Reserved,
                { IsDismissed: true } => QuotaSlotState.Reserved,
                { IsRevoked: true }   => QuotaSlotState.Pending,
                _                     => QuotaSlotState.Busy
            };

            internal ChannelToken Token { get; set; }
        }
    }
}
