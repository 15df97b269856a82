/*
 * Screenshot notice whose message and title are set only inside the class, through the
 * constructor; the constructor takes the message before the title.
 */
using System;

namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class ScreenShotTaken
    {
        public ScreenShotTaken(string message, string title)
        {
            Message = message;
            Title = title;
        }

        public String Title { get; private set; }

        public String Message { get; private set; }
    }
}
