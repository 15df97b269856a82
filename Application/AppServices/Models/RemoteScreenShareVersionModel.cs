/*
 * Version record for the remote screen-share tool: major and minor as numbers, build as text,
 * installer and patch file names, and a reinstall flag; Release_Date stays DateTime.MinValue until
 * set.
 */
using System;

namespace Dorvevia.G3.Application.AppServices.Models
{
    public class RemoteScreenShareVersionModel
    {
        public string Build { get; set; }

        public string Description { get; set; }

        public int Id { get; set; }

        public string InstallerFileName { get; set; }

        public int Major { get; set; }

        public int Minor { get; set; }

        public String PatchFileName { get; set; }

        public DateTime Release_Date { get; set; }

        public bool RequiresReinstall { get; set; }

    }
}
