using System.Collections;
using System.Linq;
using System.Linq.Expressions;

namespace BrariVan.Utility.Filter
{
    /// <summary>
    /// Turns criteria and orders into LINQ over the named properties.
    /// </summary>
    public static class FilterHelper
    {
        /// <summary>
        /// The query restricted to the items meeting every criterion (Parameter), sorted by the orders (Order, may be null).
        /// </summary>
        public static IQueryable<T> Apply<T>(IQueryable<T> query, IList criteria, IList orders)
        {
            if (criteria != null)
            {
                foreach (Parameter parameter in criteria)
                {
                    ParameterExpression entity = Expression.Parameter(typeof(T), "e");
                    query = query.Where(Expression.Lambda<System.Func<T, bool>>(parameter.ToExpression(entity), entity));
                }
            }
            if (orders != null)
            {
                bool first = true;
                foreach (Order order in orders)
                {
                    query = order.Apply(query, first);
                    first = false;
                }
            }
            return query;
        }
    }
}
