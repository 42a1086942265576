using System;
using System.Linq;
using System.Linq.Expressions;

namespace BrariVan.Utility.Filter
{
    /// <summary>
    /// A sort on a named property; direction "Ascending" or "Descending".
    /// </summary>
    public class Order
    {
        private readonly string _property;
        private readonly bool _descending;

        public Order(string property, string direction)
        {
            _property = property;
            _descending = string.Equals(direction, "Descending", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Adds this sort to the query: the first sort, or a further one.
        /// </summary>
        internal IQueryable<T> Apply<T>(IQueryable<T> query, bool first)
        {
            ParameterExpression entity = Expression.Parameter(typeof(T), "e");
            LambdaExpression key = Expression.Lambda(Expression.Property(entity, _property), entity);
            string method = (first ? "OrderBy" : "ThenBy") + (_descending ? "Descending" : "");
            return query.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method,
                new Type[] { typeof(T), key.ReturnType }, query.Expression, Expression.Quote(key)));
        }
    }
}
