/*
 * Wraps a Guid as a key with value equality. Two instances are equal when their Guids match, the
 * hash is the Guid's hash computed once in the constructor, and ToString returns the Guid's text,
 * so instances can serve as dictionary or set keys.
 */
using System;

namespace Cyleno.Reporter.Shared.Dtos.FileResourceService
{
    public class FileResourceKey : IEquatable<FileResourceKey>
    {
        private readonly Guid _key;
        private readonly int _hash;

        public FileResourceKey(Guid key)
        {
            _key = key;
            _hash = CalculateHashCode(key);
        }

        public bool Equals(FileResourceKey other)
        {
            if (other == null)
            {
                return false;
            }

            if (_key != other._key)
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is FileResourceKey other))
            {
                return false;
            }
            
            // The reference check only shortens the work; separate instances with equal Guids
            // still compare equal.
            return ReferenceEquals(this, obj) || Equals(other);
        }

        public override int GetHashCode()
        {
            return _hash;
        }

        public override string ToString()
        {
            return _key.ToString();
        }

        private static int CalculateHashCode(Guid key)
        {
            return key.GetHashCode();
        }
    }
}
