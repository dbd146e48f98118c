/*
 * Storage over Realm objects. The generic methods are constrained to RealmObject, lookups and
 * keyed removals use a string primary key, and every write method reports success as a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Realms;

namespace Caldavex.Core.Repository.Interfaces
{
    public interface IRepository
    {
        bool Add<T>(T entity) where T : RealmObject;

        bool Update<T>(string primaryKey, Action<T> updateAction) where T : RealmObject;

        /// <summary>
        /// This overload names no type or key, so the action itself must reach whatever objects it
        /// changes.
        /// </summary>
        bool Update(Action updateAction);

        T Find<T>(string primaryKey) where T : RealmObject;

        IEnumerable<T> All<T>() where T : RealmObject;
        IEnumerable<T> All<T>(Expression<Func<T, bool>> predicate) where T : RealmObject;

        bool Remove<T>(string key) where T : RealmObject;

        bool Remove<T>(T entity) where T : RealmObject;

        bool RemoveAll<T>() where T : RealmObject;

        bool RemoveAll();
    }
}
