/*
 * Joins two predicate expressions into one lambda, so that a filter can be built step by step from
 * a True or False seed.
 */
using System;
using System.Linq.Expressions;

namespace CalviVik
{
    public static class LinqBuilder
    {
        /// <summary>
        /// 返回true的拉姆达表达式
        /// </summary>
        public static Expression<Func<T, bool>> True<T>() { return f => true; }

        /// <summary>
        /// 返回false的拉姆达表达式
        /// </summary>
        public static Expression<Func<T, bool>> False<T>() { return f => false; }

        /// <summary>
        /// Or拼接
        /// </summary>
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> exp, Expression<Func<T, bool>> condition)
        {
            // The second predicate is wrapped in an Invoke over the first one's parameters, so
            // both bodies test the same argument. Expression.Or does not short-circuit, so both
            // sides are evaluated, and an Or chain seeded with True matches every item.
            var invoke = Expression.Invoke(condition, exp.Parameters);
            return Expression.Lambda<Func<T, bool>>(Expression.Or(exp.Body, invoke), exp.Parameters);
        }

        /// <summary>
        /// And拼接
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> exp, Expression<Func<T, bool>> condition)
        {
            // And chains start from True, so that True<T>().And(x => cond) reduces to true & cond.
            var invoke = Expression.Invoke(condition, exp.Parameters);
            return Expression.Lambda<Func<T, bool>>(Expression.And(exp.Body, invoke), exp.Parameters);
        }
    }
}
