/*
 * Base type for roundabout parts. Each subclass computes its outline in Render(origin) and exposes
 * it through Shape. OnChanging and OnChanged raise the ReactiveObject change notifications from a
 * member-access lambda rather than a hand-typed property name.
 */
using System;
using System.Windows;
using System.Windows.Media;
using ContinuousLinq.Reactive;
using System.Linq.Expressions;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    public abstract class IntersectionComponent : ReactiveObject
    {
        public abstract void Render(Point origin);
        public abstract PathGeometry Shape { get; }

        /// <summary>
        /// Takes a lambda such as x =&gt; x.Shape and raises the notification with the accessed
        /// member's name; a body that is not a plain member access raises nothing.
        /// </summary>
        public void OnChanging<TObj, TChanging>(Expression<Func<TObj, TChanging>> changingMember)
            where TObj : IntersectionComponent
        {
            var memberExpression = changingMember.Body as MemberExpression;
            if (memberExpression != null)
            {
                OnPropertyChanging(memberExpression.Member.Name);
            }
        }

        public void OnChanged<TObj, TChanged>(Expression<Func<TObj, TChanged>> changedMember)
            where TObj : IntersectionComponent
        {
            var memberExpression = changedMember.Body as MemberExpression;
            if (memberExpression != null)
            {
                OnPropertyChanged(memberExpression.Member.Name);
            }
        }
    }
}
