/*
 * Close request whose restart and force flags default to false; Cancelled starts false and is
 * writable, so a handler can mark the close as cancelled.
 */
namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class CloseApplication
    {
        public CloseApplication(bool restart = false, bool force = false)
        {
            Restart = restart;
            Force = force;
        }

        public bool Restart { get; set; }

        public bool Force { get; set; }

        public bool Cancelled { get; set; }
    }
}
