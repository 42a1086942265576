using System.Linq.Expressions;

namespace BrariVan.Utility.Filter
{
    /// <summary>
    /// The criterion "property equals value" (a null value: the property is null).
    /// </summary>
    public class EqualParameter : Parameter
    {
        private readonly string _property;
        private readonly object _value;

        internal EqualParameter(string property, object value)
        {
            _property = property;
            _value = value;
        }

        /// <summary>
        /// The value is read from this criterion's field, so EF Core sends it as a SQL parameter.
        /// </summary>
        internal override Expression ToExpression(ParameterExpression entity)
        {
            MemberExpression member = Expression.Property(entity, _property);
            Expression value = _value == null
                ? (Expression)Expression.Constant(null, member.Type)
                : Expression.Convert(Expression.Field(Expression.Constant(this), "_value"), member.Type);
            return Expression.Equal(member, value);
        }
    }
}
