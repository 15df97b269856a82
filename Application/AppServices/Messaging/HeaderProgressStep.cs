/*
 * Pairs a reflash progress step with a show flag; the defaults are Start and false.
 */
using Dorvevia.G3.Application.AppServices.Enums;

namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class HeaderProgressStep
    {
        public ReflashProgressStep ProgressStep { get; set; }

        public bool Show { get; set; }
    }
}
