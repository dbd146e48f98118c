/*
 * Wraps a Realm database behind IRepository. Reads go straight to a fresh Realm instance, while
 * every write runs through BeginTransaction, which opens a write transaction, applies the change,
 * commits and reports success as a bool instead of throwing.
 */
using Realms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Caldavex.Core.Repository.Interfaces;

namespace Caldavex.Core.Repository
{
    public class Repository : IRepository
    {
        protected Realm Instance => Realm.GetInstance();

        public bool RemoveAll() => BeginTransaction(realm => realm.RemoveAll());

        public bool Remove<T>(string key) where T : RealmObject => BeginTransaction(realm => realm.Remove(realm.Find<T>(key)));

        public bool Remove<T>(T entity) where T : RealmObject => BeginTransaction(realm => realm.Remove(entity));

        public bool RemoveAll<T>() where T : RealmObject => BeginTransaction(realm => realm.RemoveAll<T>());

        public T Find<T>(string primaryKey) where T : RealmObject => Instance.Find<T>(primaryKey);

        public IEnumerable<T> All<T>() where T : RealmObject => Instance.All<T>();

        public IEnumerable<T> All<T>(Expression<Func<T, bool>> predicate) where T : RealmObject => Instance.All<T>().Where(predicate);

        /// <summary>
        /// Passing true to Realm's Add makes it an upsert: an object whose primary key is already
        /// stored replaces the stored one.
        /// </summary>
        public bool Add<T>(T entity) where T : RealmObject => BeginTransaction(realm => realm.Add(entity, true));

        /// <summary>
        /// If no object has this key, the action receives null. A null action still commits an
        /// empty transaction and returns true.
        /// </summary>
        public bool Update<T>(string primaryKey, Action<T> updateAction) where T : RealmObject => BeginTransaction(realm => updateAction?.Invoke(realm.Find<T>(primaryKey)));

        public bool Update(Action updateAction) => BeginTransaction(realm => updateAction?.Invoke());

        /// <summary>
        /// Выполнить операцию с базой
        /// </summary>
        /// <param name="tune">Что выполнить</param>
        /// <returns>Успешно/неуспешно</returns>
        private bool BeginTransaction(Action<Realm> tune = null)
        {
            try
            {
                var realm = Instance;
                using (Transaction trans = realm.BeginWrite())
                {
                    tune?.Invoke(realm);
                    trans.Commit();
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure, whether in opening the transaction, in the action or in the commit,
                // is reported through App.SendException and turned into false. Leaving the using
                // block without reaching Commit disposes the transaction uncommitted, so Realm
                // rolls it back.
                App.SendException(e);
                return false;
            }
        }
    }
}
