using System;

namespace Hss.Common.Wcf
{
    /// <summary>
    /// Marks a one-way method whose completion is reported through
    /// IManagementEvents.OnAsyncOperationCompleted; ReturnType names the type carried in its
    /// returnValue, typeof(void) for none.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AsyncOperationAttribute : Attribute
    {
        public AsyncOperationAttribute(Type returnType)
        {
            ReturnType = returnType;
        }

        public Type ReturnType { get; private set; }
    }
}
