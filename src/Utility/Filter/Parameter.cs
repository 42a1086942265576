/*
 * Builds a tree of query criteria: the factories make equality leaves and and/or nodes, and
 * ToExpression turns the tree recursively into one boolean expression over a single entity
 * parameter. FilterHelper wraps that expression in a lambda for Where. Nodes combine with AndAlso
 * and OrElse, so an Or nested inside an And keeps its grouping.
 */
using System.Linq.Expressions;

namespace BrariVan.Utility.Filter
{
    /// <summary>
    /// A criterion on named properties, turned into a LINQ condition.
    /// </summary>
    public abstract class Parameter
    {
        public static EqualParameter Equal(string property, object value)
        {
            return new EqualParameter(property, value);
        }

        public static Parameter IsNull(string property)
        {
            // A null value makes EqualParameter compare the property with a null constant of the
            // property's type.
            return new EqualParameter(property, null);
        }

        public static Parameter And(Parameter left, Parameter right)
        {
            return new JunctionParameter(left, right, true);
        }

        public static Parameter Or(Parameter left, Parameter right)
        {
            return new JunctionParameter(left, right, false);
        }

        /// <summary>
        /// The condition on the entity <paramref name="entity"/>.
        /// </summary>
        internal abstract Expression ToExpression(ParameterExpression entity);

        private sealed class JunctionParameter : Parameter
        {
            private readonly Parameter _left;
            private readonly Parameter _right;
            private readonly bool _and;

            internal JunctionParameter(Parameter left, Parameter right, bool and)
            {
                _left = left;
                _right = right;
                _and = and;
            }

            internal override Expression ToExpression(ParameterExpression entity)
            {
                // Both children get the same entity parameter; otherwise the lambda built in
                // FilterHelper would refer to a parameter it does not declare.
                Expression left = _left.ToExpression(entity);
                Expression right = _right.ToExpression(entity);
                return _and ? Expression.AndAlso(left, right) : Expression.OrElse(left, right);
            }
        }
    }
}
