/*
 * Resolves view models by name: dynamic member access and the indexer both pass the name to the
 * static factory, asking for an IViewModelBaseLocator registered under it, and TryGetMember always
 * reports success.
 */
using System.Dynamic;
using Dorvevia.G3.Application.AppServices.Interfaces;

namespace Dorvevia.G3.Application.AppServices
{
    public class ViewModelLocator : DynamicObject
    {
        private readonly IViewModelLocatorFactory _viewModelLocatorFactory;

        public ViewModelLocator()
        {
            // A ViewModelLocatorFactory has to be constructed first; otherwise this field stays
            // null.
            _viewModelLocatorFactory = ViewModelLocatorFactory.Instance;
        }

        public object this[string viewModelName] => _viewModelLocatorFactory.Resolve<IViewModelBaseLocator>(viewModelName);

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }
    }
}
