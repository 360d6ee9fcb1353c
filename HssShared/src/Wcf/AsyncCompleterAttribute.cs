using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Hss.Common.Wcf
{
    /// <summary>
    /// Marks the single completion callback of AsyncOperation methods. Its object returnValue
    /// crosses the wire only as a known type, so every non-void type named by an AsyncOperation
    /// on the contract's methods becomes a known type of this operation before the formatters
    /// are built.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AsyncCompleterAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
            foreach (var method in operationDescription.DeclaringContract.ContractType.GetMethods())
            {
                foreach (AsyncOperationAttribute operation in method.GetCustomAttributes(typeof(AsyncOperationAttribute), false))
                {
                    if (operation.ReturnType != typeof(void) && !operationDescription.KnownTypes.Contains(operation.ReturnType))
                    {
                        operationDescription.KnownTypes.Add(operation.ReturnType);
                    }
                }
            }
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
