/*
 * Reads, saves and removes one stored encryption key through an EF Core context. The store is
 * stateless apart from the service provider. Each public method gets a context through
 * DoWithScopedService, works on the EncryptionKeys set and saves through Context.
 */
using MelneRio.Agent.Interface.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.EfCore.Repository
{
    public class EncryptionKeyStore<TContext> : IEncryptionKeyStore
        where TContext : Microsoft.EntityFrameworkCore.DbContext
    {
        readonly IServiceProvider _serviceProvider;

        public EncryptionKeyStore(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public EncryptionKeyDescriptor GetEncryptionKey()
        {
            // Returns null when there is no row, or when the row lacks key bytes or a hint, so
            // callers never get a partial descriptor.
            return _serviceProvider.DoWithScopedService((IEncryptionKeyDbContext<TContext> db) =>
            {
                var key = db.EncryptionKeys.FirstOrDefault();
                if (key is null || key.EncryptedKey is null || key.EncryptionHint is null)
                    return null;

                return new EncryptionKeyDescriptor(key.EncryptedKey, key.EncryptionType, key.EncryptionHint);
            });
        }

        public void RemoveEncryptionKey()
        {
            _serviceProvider.DoWithScopedService((IEncryptionKeyDbContext<TContext> db) =>
            {
                // SingleOrDefault throws if the table holds more than one row, whereas the get and
                // save paths just take the first row.
                var key = db.EncryptionKeys.SingleOrDefault();

                if (key != null) {
                    db.EncryptionKeys.Remove(key);
                    db.Context.SaveChanges();
                }
            });
        }

        public void SaveEncryptionKey(EncryptionKeyDescriptor key)
        {
            _serviceProvider.DoWithScopedService((IEncryptionKeyDbContext<TContext> db) =>
            {
                CreateOrUpdateEncryptionKey(key, db);
            });
        }

        void CreateOrUpdateEncryptionKey(EncryptionKeyDescriptor key, IEncryptionKeyDbContext<TContext> db)
        {
            // The first row is overwritten if present, so repeated saves keep one key rather than
            // adding rows; otherwise a row with a new Guid is added.
            var entity = db.EncryptionKeys.FirstOrDefault();

            if (entity is null) {
                entity = new EncryptionKeyEntity { Id = Guid.NewGuid() };
                db.EncryptionKeys.Add(entity);
            }

            entity.EncryptedKey = key.EncryptedKeyData;
            entity.EncryptionType = key.EncryptionType;
            entity.EncryptionHint = key.EncryptionHint;
            db.Context.SaveChanges();
        }
    }
}
