/*
 * Holds what a client needs to call the service: a user id and subscription key, a
 * test-or-production switch, an entity VAT number and a second set of credentials for a third
 * person.
 */
using System;

namespace MyData.Core {
    public class MyDataOptions {
        /// <summary>
        /// Only the first two arguments are null-checked; the VAT number and third-person values
        /// may be null, and the setters carry no null check either.
        /// </summary>
        public MyDataOptions(string aadeUserId, string ocpApimSubscriptionKey, bool isTestEnvironment, string entityVatNumber, string thirdPersonAadeUserId, string thirdPersonOcpApimSubscriptionKey) {
            AadeUserId = aadeUserId ?? throw new ArgumentNullException(nameof(aadeUserId));
            OcpApimSubscriptionKey = ocpApimSubscriptionKey ?? throw new ArgumentNullException(nameof(ocpApimSubscriptionKey));
            IsTestEnvironment = isTestEnvironment;
            EntityVatNumber = entityVatNumber;
            ThirdPersonAadeUserId = thirdPersonAadeUserId;
            ThirdPersonOcpApimSubscriptionKey = thirdPersonOcpApimSubscriptionKey;
        }
        public string AadeUserId { get; set; }
        public string OcpApimSubscriptionKey { get; set; }
        public bool IsTestEnvironment { get; set; }
        public string EntityVatNumber { get; set; }
        public string ThirdPersonAadeUserId { get; set; }
        public string ThirdPersonOcpApimSubscriptionKey { get; set; }
    }
}
