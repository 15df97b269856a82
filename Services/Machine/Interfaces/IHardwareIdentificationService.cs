/*
 * Exposes a fresh hardware snapshot and a stable hardware ID kept in a file.
 */
using Dorvevia.G3.Services.Machine.BL;

namespace Dorvevia.G3.Services.Machine.Interfaces;

public interface IHardwareIdentificationService
{
    MachineHardware GetCurrentMachine();
    string GetHardwareId();
}
