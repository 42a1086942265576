using System;
using System.Collections;
using System.Linq;
using BrariVan.Core.Credential;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// A unit of work over one EF context. What its DAOs read is tracked; SaveChanges writes all of it
    /// in one transaction. Writes that must run at once (Create, BatchUpdate) run in the session's
    /// transaction, which SaveChanges commits and Close rolls back.
    /// </summary>
    public sealed class DBSession : IDisposable
    {
        private readonly SecurityCredentials _credentials;
        private readonly string _lockIdentifier = Guid.NewGuid().ToString();
        private AdministrationContext _context;
        private bool _isConnected;

        private DBSession(SecurityCredentials credentials)
        {
            _credentials = credentials;
        }

        /// <summary>
        /// A new session, not connected.
        /// </summary>
        public static DBSession OpenNew(SecurityCredentials credentials)
        {
            return new DBSession(credentials);
        }

        public SecurityCredentials Credentials
        {
            get { return _credentials; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
        }

        /// <summary>
        /// This session's own lock identifier.
        /// </summary>
        public string LockIdentifier
        {
            get { return _lockIdentifier; }
        }

        internal AdministrationContext Context
        {
            get
            {
                if (_context == null)
                {
                    _context = AdministrationContext.Create();
                }
                return _context;
            }
        }

        /// <summary>
        /// Opens the connection; returns this session.
        /// </summary>
        public DBSession Connect()
        {
            if (!_isConnected)
            {
                Context.Database.OpenConnection();
                _isConnected = true;
            }
            return this;
        }

        /// <summary>
        /// Closes the connection; what the session tracks is kept.
        /// </summary>
        public void Disconnect()
        {
            if (_isConnected)
            {
                _context.Database.CloseConnection();
            }
            _isConnected = false;
        }

        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// Writes everything tracked, and what ran in the session's transaction, in one transaction.
        /// </summary>
        public void SaveChanges()
        {
            Context.SaveChanges();
            IDbContextTransaction transaction = Context.Database.CurrentTransaction;
            if (transaction != null)
            {
                transaction.Commit();
                transaction.Dispose();
            }
        }

        /// <summary>
        /// Drops the session: what was not saved is discarded.
        /// </summary>
        public void Close()
        {
            Disconnect();
            if (_context != null)
            {
                IDbContextTransaction transaction = _context.Database.CurrentTransaction;
                if (transaction != null)
                {
                    transaction.Rollback();
                    transaction.Dispose();
                }
                _context.Dispose();
                _context = null;
            }
        }

        /// <summary>
        /// Starts tracking an object or each object of a collection (unchanged, or added when it has no id yet),
        /// with the related objects it reaches.
        /// </summary>
        public void Attach(object o)
        {
            IEnumerable items = o as IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    Attach(item);
                }
            }
            else
            {
                // Related objects the session already holds (another instance with the same key) are left as they are.
                Context.ChangeTracker.TrackGraph(o, node =>
                {
                    if (node.Entry.State != EntityState.Detached)
                    {
                        return;
                    }
                    if (!node.Entry.IsKeySet)
                    {
                        if (node.SourceEntry == null)
                        {
                            node.Entry.State = EntityState.Added;
                        }
                        return;
                    }
                    IKey key = node.Entry.Metadata.FindPrimaryKey();
                    object[] values = key.Properties.Select(p => node.Entry.Property(p.Name).CurrentValue).ToArray();
                    if (!Context.ChangeTracker.Entries().Any(e => e.Metadata == node.Entry.Metadata
                                                                  && key.Properties.Select(p => e.Property(p.Name).CurrentValue).SequenceEqual(values)))
                    {
                        node.Entry.State = EntityState.Unchanged;
                    }
                });
            }
        }

        /// <summary>
        /// Stops tracking an object or each object of a collection.
        /// </summary>
        public void Detach(object o)
        {
            IEnumerable items = o as IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    Detach(item);
                }
            }
            else
            {
                Context.Entry(o).State = EntityState.Detached;
            }
        }

        /// <summary>
        /// Begins the session's transaction when none is running, so writes made at once are kept only by SaveChanges.
        /// </summary>
        internal void BeginWork()
        {
            if (Context.Database.CurrentTransaction == null)
            {
                Context.Database.BeginTransaction();
            }
        }
    }
}
