// Stand-in for Unity.Extensions.LazySupportExtension, a Unity add-on that no registry here serves.
// Unity 5 resolves Lazy<T> itself, so the extension adds nothing.
using Unity.Extension;

namespace Unity.Extensions
{
    public class LazySupportExtension : UnityContainerExtension
    {
        protected override void Initialize()
        {
        }
    }
}
