// Stand-in for System.Deployment.Application (ClickOnce), which Mono does not have.
// Only what FormTIIEv02.PublishVersion calls. A program started here is never ClickOnce-installed,
// so IsNetworkDeployed is false and CurrentDeployment throws, as the real class does then.
using System;

namespace System.Deployment.Application
{
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }

    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment() { }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public Version CurrentVersion
        {
            get { return null; }
        }
    }
}
