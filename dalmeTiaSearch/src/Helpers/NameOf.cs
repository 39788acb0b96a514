/*
 * Turns a lambda such as x => x.SearchEngineId into the member's name, the string that
 * GetSearchKeyAttribute uses to find the SearchKey attribute.
 */
using System;
using System.Linq.Expressions;

namespace dalmeTia.Search.Helpers
{
    static class NameOf<T>
    {
        public static string Member<TProp>(Expression<Func<T, TProp>> expression)
        {
            // Only a member-access body passes; a method call or computed body makes this null and
            // throws.
            var member = expression.Body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("'expression' should be a member expression");
            }
            return member.Member.Name;
        }
    }
}
