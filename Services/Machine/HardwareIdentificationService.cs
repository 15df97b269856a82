/*
 * Keeps a hardware ID stable across small hardware changes by checking the current machine against
 * a snapshot stored in an encrypted file. With no file, the current machine is serialized,
 * encrypted and saved, and its fingerprint is returned. Otherwise the snapshot is read back, and
 * its fingerprint is used while fewer than four public properties differ. A snapshot that cannot
 * be decrypted or deserialized is deleted, so a later call writes a new one.
 */
using System.IO;
using System.Security.Cryptography;
using Dorvevia.G3.Application.AppServices.Interfaces;
using Dorvevia.G3.Services.FileSupport.Interfaces;
using Dorvevia.G3.Services.Machine.BL;
using Dorvevia.G3.Services.Machine.Interfaces;

namespace Dorvevia.G3.Services.Machine;

public class HardwareIdentificationService : IHardwareIdentificationService
{
    private readonly IBinarySerializationService _binarySerializationService;
    private readonly IPathRetrievalService _pathRetrievalService;
    private readonly IEncryptionService _encryptionService;

    public HardwareIdentificationService(IBinarySerializationService binarySerializationService, 
        IPathRetrievalService pathRetrievalService,
        IEncryptionService encryptionService)
    {
        _binarySerializationService = binarySerializationService;
        _pathRetrievalService = pathRetrievalService;
        _encryptionService = encryptionService;
    }

    /// <summary>
    /// Each call queries WMI again through the MachineHardware constructor; nothing is cached.
    /// </summary>
    public MachineHardware GetCurrentMachine()
    {
        return new MachineHardware();
    }

    public string GetHardwareId()
    {
        var currentMachine = GetCurrentMachine();
        var currentMachineFingerPrint = currentMachine.FingerPrint;
        if (File.Exists(_pathRetrievalService.MachineFingerPrintFile))
        {
            var savedMachine = ReadMachine();
            // FingerPrint is itself compared, so one changed hardware value also counts as a
            // fingerprint difference. With id unchanged, a new disk signature alone gives 2 < 4
            // and keeps the saved ID, while two changed values give 4 and return the current one
            // without rewriting the file.
            if (savedMachine != null && currentMachine.PublicInstancePropertiesEqual(currentMachine, savedMachine) < 4)
            {
                currentMachineFingerPrint = savedMachine.FingerPrint;
            }
        }
        else
        {
            WriteMachine(currentMachine);
        }

        return currentMachineFingerPrint;
    }

    private MachineHardware ReadMachine()
    {
        var fileNameAndPath = _pathRetrievalService.MachineFingerPrintFile;
        try
        {
            using (
                var memoryStreamOfMachineFile = _encryptionService.Decrypt(fileNameAndPath)
            )
            {
                var result = _binarySerializationService.Deserialize<MachineHardware>(memoryStreamOfMachineFile);
                // Recomputes the fingerprint from the stored hardware values, so it always matches
                // them whatever FingerPrint was serialized.
                result.UpdateFingerPrint();
                return result;
            }
        }
        catch
        {
            // finger print file is corrupted. Delete it and create a brand new one
            if (File.Exists(fileNameAndPath))
            {
                File.Delete(fileNameAndPath);
            }
        }

        return null;
    }

    private void WriteMachine(MachineHardware machine)
    {
        using (var memoryStream = new MemoryStream())
        {
            _binarySerializationService.Serialize(machine, memoryStream);

            var fileNameAndPath = _pathRetrievalService.MachineFingerPrintFile;

            // Encrypt it and save it to the file path
            _encryptionService.Encrypt(memoryStream, fileNameAndPath);
        }
    }
}
