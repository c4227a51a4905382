using BrariVan.Business.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Class used to access the securable operation ids from the core's database.
    /// </summary>
    public class SoftwareLicensingSecurableOperations : BrariVan.Business.SoftwareLicensing.SoftwareLicensingSecurableOperations
    {
        /// <summary>
        /// Created eagerly in the static initializer, so every caller shares one instance.
        /// </summary>
        private static SoftwareLicensingSecurableOperations _instance = new SoftwareLicensingSecurableOperations();

        /// <summary>
        /// Protected so that outside code goes through Instance, while subclasses can still be
        /// created.
        /// </summary>
        protected SoftwareLicensingSecurableOperations()
        {
        }

        /// <summary>
        /// Gets a singleton instance of the SoftwareLicensingSecurableOperations class.
        /// </summary>
        /// <value>An instance of the SoftwareLicensingSecurableOperations class.</value>
        public static SoftwareLicensingSecurableOperations Instance
        {
            get { return _instance; }
        }
    }
}
