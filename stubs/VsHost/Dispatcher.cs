// Stand-in for Visual Studio's COM objects (the host program, not rebuilt here): hands out the
// served EnvDTE and VCProject interfaces and forwards each call to the same-named public member of
// a plain class; a member that the plain class lacks throws NotImplementedException.
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace VsHost
{
    public class Dispatcher : RealProxy
    {
        private readonly object _target;

        private Dispatcher(Type type, object target) : base(type)
        {
            _target = target;
        }

        /// <summary>
        /// The interface T over the plain object.
        /// </summary>
        public static T Create<T>(object target)
        {
            return (T)new Dispatcher(typeof(T), target).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = _target.GetType().GetMethod(call.MethodName);
            if (method == null)
                return new ReturnMessage(new NotImplementedException(call.MethodBase.DeclaringType.Name + "." + call.MethodName), call);
            try
            {
                return new ReturnMessage(method.Invoke(_target, call.Args), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
        }
    }
}
