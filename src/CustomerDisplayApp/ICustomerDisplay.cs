/*
 * Service contract for the display endpoint: a single call that receives DisplayData.
 */
using System.ServiceModel;

namespace CustomerDisplayApp
{ 
    [ServiceContract]
    public interface ICustomerDisplay
    {
        [OperationContract]

        void Display(DisplayData displayData);
    }
}
