// Stand-in for the container interface in its old namespace (the old package is not served): it
// extends the served Unity container's interface, which does the work.
namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// The container that the host hands to its modules.
    /// </summary>
    public interface IUnityContainer : global::Unity.IUnityContainer
    {
    }
}
