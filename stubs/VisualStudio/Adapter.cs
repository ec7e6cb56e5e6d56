// Part of the Visual Studio stand-in (see Program.cs): makes a plain class stand for an EnvDTE,
// EnvDTE80 or CommandBars interface by handing each interface call to the same-named public member
// of the plain class. A member the plain class lacks throws NotImplementedException.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VisualStudio.Dte
{
    public interface IPlain { }

    public class Adapter : RealProxy, IRemotingTypeInfo
    {
        private readonly object _target;

        private Adapter(object target) : base(typeof(IPlain)) { _target = target; }

        /// <summary>The interface face of a plain object; other values pass as they are.</summary>
        public static object Wrap(object value)
        {
            return value is IPlain && !RemotingServices.IsTransparentProxy(value) ? new Adapter(value).GetTransparentProxy() : value;
        }

        /// <summary>The plain object behind an interface face; other values pass as they are.</summary>
        public static object Unwrap(object value)
        {
            Adapter adapter = value != null && RemotingServices.IsTransparentProxy(value) ? RemotingServices.GetRealProxy(value) as Adapter : null;
            return adapter == null ? value : adapter._target;
        }

        public string TypeName { get { return _target.GetType().FullName; } set { } }

        public bool CanCastTo(Type fromType, object o) { return fromType.IsInterface; }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = _target.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == call.MethodName && m.GetParameters().Length == call.ArgCount);
            if (method == null)
                return new ReturnMessage(new NotImplementedException(call.MethodBase.DeclaringType.Name + "." + call.MethodName), call);
            object[] args = call.Args.Select(a => a == Type.Missing ? null : Unwrap(a)).ToArray();
            try
            {
                object result = Wrap(method.Invoke(_target, args));
                return new ReturnMessage(result, args.Select(Wrap).ToArray(), args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
        }
    }
}
