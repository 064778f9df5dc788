// Stand-in for ContinuousLinq's ReactiveObject (the real library is not served by any registry).
// Own code written from the callers in AlroVex.SI.Graphics.Layout.New (RoundaboutComponents): an object that raises
// PropertyChanging/PropertyChanged, and static registrations of the form
//   ReactiveObject.Register<T>().Call(me => me.Method()).OnChanged(me => me.A.B)...
// that call the method on an instance whenever the value at the end of one of the listed property
// paths changes, nested paths included (every object along the path that notifies is watched).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace ContinuousLinq.Reactive
{
    public abstract class ReactiveObject : INotifyPropertyChanged, INotifyPropertyChanging
    {
        static readonly Dictionary<Type, List<IDependsOnMethod>> registrations = new Dictionary<Type, List<IDependsOnMethod>>();

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Wires every registration made for this object's type and its base types; the type's
        /// static constructor, which makes them, has run before any instance is built.
        /// </summary>
        protected ReactiveObject()
        {
            var methods = new List<IDependsOnMethod>();
            lock (registrations)
            {
                for (var type = GetType(); type != null; type = type.BaseType)
                {
                    List<IDependsOnMethod> list;
                    if (registrations.TryGetValue(type, out list))
                        methods.AddRange(list);
                }
            }
            foreach (var method in methods)
                method.Attach(this);
        }

        public static DependsOn<T> Register<T>() where T : ReactiveObject
        {
            return new DependsOn<T>();
        }

        internal static void AddRegistration(Type type, IDependsOnMethod method)
        {
            lock (registrations)
            {
                List<IDependsOnMethod> list;
                if (!registrations.TryGetValue(type, out list))
                    registrations[type] = list = new List<IDependsOnMethod>();
                list.Add(method);
            }
        }

        protected virtual void OnPropertyChanging(string propertyName)
        {
            var handler = PropertyChanging;
            if (handler != null)
                handler(this, new PropertyChangingEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    internal interface IDependsOnMethod
    {
        void Attach(object instance);
    }

    /// <summary>The registrations of one type: each Call names a method to re-run.</summary>
    public class DependsOn<T> where T : ReactiveObject
    {
        public DependsOnMethod<T> Call(Action<T> method)
        {
            var dependsOnMethod = new DependsOnMethod<T>(method);
            ReactiveObject.AddRegistration(typeof(T), dependsOnMethod);
            return dependsOnMethod;
        }
    }

    /// <summary>One method and the property paths whose changes re-run it.</summary>
    public class DependsOnMethod<T> : IDependsOnMethod where T : ReactiveObject
    {
        readonly Action<T> method;
        readonly List<MemberInfo[]> paths = new List<MemberInfo[]>();

        internal DependsOnMethod(Action<T> method)
        {
            this.method = method;
        }

        public DependsOnMethod<T> OnChanged<TResult>(Expression<Func<T, TResult>> propertyPath)
        {
            var members = new List<MemberInfo>();
            Expression body = propertyPath.Body;
            while (body is UnaryExpression && body.NodeType == ExpressionType.Convert)
                body = ((UnaryExpression)body).Operand;
            while (body is MemberExpression)
            {
                var member = (MemberExpression)body;
                members.Insert(0, member.Member);
                body = member.Expression;
            }
            if (members.Count == 0 || !(body is ParameterExpression))
                throw new ArgumentException("Expected a property path such as me => me.A.B", "propertyPath");
            paths.Add(members.ToArray());
            return this;
        }

        void IDependsOnMethod.Attach(object instance)
        {
            var target = (T)instance;
            foreach (var path in paths)
                new PathObserver(instance, path, () => method(target)).Attach();
        }
    }

    /// <summary>
    /// Watches the objects along one property path of one instance. A change of the property that
    /// a level names re-hooks the levels below it and fires. Objects along the path may be set
    /// without notice (a plain auto-property), so any notice from a level also re-checks the levels
    /// below it.
    /// </summary>
    internal class PathObserver
    {
        readonly object root;
        readonly MemberInfo[] path;
        readonly Action fire;
        readonly INotifyPropertyChanged[] hooked;
        readonly PropertyChangedEventHandler[] handlers;

        public PathObserver(object root, MemberInfo[] path, Action fire)
        {
            this.root = root;
            this.path = path;
            this.fire = fire;
            hooked = new INotifyPropertyChanged[path.Length];
            handlers = new PropertyChangedEventHandler[path.Length];
            for (int i = 0; i < path.Length; i++)
            {
                int level = i;
                handlers[i] = (sender, e) => OnChanged(level, e.PropertyName);
            }
        }

        public void Attach()
        {
            Rehook(0);
        }

        void OnChanged(int level, string propertyName)
        {
            Rehook(level + 1);
            if (string.IsNullOrEmpty(propertyName) || propertyName == path[level].Name)
                fire();
        }

        /// <summary>Hooks the objects at levels from..end as they are now.</summary>
        void Rehook(int from)
        {
            if (from >= path.Length)
                return;
            object current = root;
            for (int i = 0; i < path.Length; i++)
            {
                if (i >= from)
                {
                    var notifier = current as INotifyPropertyChanged;
                    if (!ReferenceEquals(hooked[i], notifier))
                    {
                        if (hooked[i] != null)
                            hooked[i].PropertyChanged -= handlers[i];
                        hooked[i] = notifier;
                        if (notifier != null)
                            notifier.PropertyChanged += handlers[i];
                    }
                }
                if (i + 1 < path.Length)
                    current = current == null ? null : GetValue(path[i], current);
            }
        }

        static object GetValue(MemberInfo member, object target)
        {
            var property = member as PropertyInfo;
            if (property != null)
                return property.GetValue(target, null);
            return ((FieldInfo)member).GetValue(target);
        }
    }
}
