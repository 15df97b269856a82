/*
 * Message with one writable flag, Canceled, which starts false.
 */
namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class CloseButtonPressed
    {
        public bool Canceled { get; set; }
    }
}
