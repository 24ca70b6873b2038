// Stand-in for the phone's LINQ to SQL Table<T>: a query over the rows of the entity's table (see
// DataContext), and the inserts and deletes that SubmitChanges carries out.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace System.Data.Linq
{
    public sealed class Table<TEntity> : IQueryable<TEntity> where TEntity : class
    {
        private readonly DataContext context;
        private readonly IQueryable<TEntity> rows;

        internal Table(DataContext context)
        {
            this.context = context;
            rows = Rows().AsQueryable();
        }

        public Type ElementType
        {
            get { return typeof(TEntity); }
        }

        public Expression Expression
        {
            get { return rows.Expression; }
        }

        public IQueryProvider Provider
        {
            get { return rows.Provider; }
        }

        public void InsertOnSubmit(TEntity entity)
        {
            context.InsertOnSubmit(entity);
        }

        public void DeleteAllOnSubmit<TSubEntity>(IEnumerable<TSubEntity> entities) where TSubEntity : TEntity
        {
            foreach (TSubEntity entity in entities.ToList())
                context.DeleteOnSubmit(entity);
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return Rows().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Reads the table again at each enumeration.
        /// </summary>
        private IEnumerable<TEntity> Rows()
        {
            foreach (TEntity entity in context.Read<TEntity>())
                yield return entity;
        }
    }
}
