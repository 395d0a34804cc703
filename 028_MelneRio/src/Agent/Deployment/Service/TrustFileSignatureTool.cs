/*
 * Checks a file's embedded signatures through the native WinVerifyTrust API and accepts the file
 * only when a signer's subject is on a caller-supplied list. Validate marshals the file path, the
 * signature settings and WINTRUST_DATA into unmanaged memory, makes one call to learn how many
 * secondary signatures exist, then verifies each signature by index. For each verified signature,
 * ProcessCertificate reads the signer certificates, runs them through CertificateValidator against
 * RootCAThumbprints and collects subject names. Verification state is closed after each signature,
 * and the unmanaged blocks are freed in a finally through the structs' Release methods.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Service;

namespace MelneRio.Agent.Deployment.Service
{
    internal static class SecurityConstants
    {
        /// <summary>
        /// Format template; {0} receives the file path passed to SignatureValidateException.
        /// </summary>
        public const string VacAgentFilesValidateFailed =
            "Specified patch {0} is invalid or corrupted. Contact Cyleno technical support for assistance.";

        /// <summary>
        /// Root certificate thumbprints accepted by CertificateValidator. Entries are compared
        /// ignoring case, so their mixed casing does not matter.
        /// </summary>
        public static readonly string[] RootCAThumbprints =
            new string[]
            {
                "b1bc968bd4f49d622aa89a81f2150152a41d829c",
                "75e0abb6138512271c04f85fddde38e4b7242efe",
                "d69b561148f01c77c54578c10926df5b856976ad",
                "6969562e4080f424a1e7199f14baf3ee58ab6abb",
                "1f24c630cda418ef2069ffad4fdd5f463a1b69aa",

                "5FB7EE0633E259DBAD0C4C9AE6D38F1A61C7DC25",
                "A8985D3A65E5E5C4B2D7D66D40C6DD2FB19C5436",
                "DF3C24F9BFD666761B268073FE06D1CC8D4F82A4",
                "7E04DE896A3E666D00E687D33FFAD93BE83D349E",
                "DDFB16CD4931C973A2037D3FC83A4D7D775D05E4",
                "8F43288AD272F3103B6FB1428485EA3014C0BCFE",
                "CDD4EEAE6000AC7F40C3802C171E30148030C072"
            };
    }

    internal static class FileSignatureTool
    {
        /// <summary>
        /// Raw values written into the native trust structures. They are passed as plain ints, so
        /// each must equal its wintrust counterpart.
        /// </summary>
        private const int WtdUiNone = 2;
        private const int WtdChoiceFile = 1;
        private const int WtdRevokeNone = 0;
        private const int WtdStateactionIgnore = 0;
        private const int WtdStateactionVerify = 1;
        private const int WtdStateactionClose = 2;
        private const int WtdRevocationCheckNone = 16;
        private const int WtdUicontextExecute = 0;
        private const int WssGetSecondarySigCount = 2;
        private const int WssVerifySpecific = 1;
        /// <summary>
        /// Maps each file name to itself and is used only to obtain the object Validate locks on.
        /// </summary>
        private static readonly ConcurrentDictionary<string,string> LoockStorage = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Returns 0 when the subject is trusted. Validate treats any other value as failure and
        /// checks for one specific code.
        /// </summary>
        [DllImport("Wintrust.dll", EntryPoint = "WinVerifyTrust", SetLastError = true)]
        private static extern int WinVerifyTrust(IntPtr hWnd, IntPtr pgActionID, IntPtr pWinTrustData);

        /// <summary>
        /// Turns the hWVTStateData handle left by a verify call into a pointer to
        /// CRYPT_PROVIDER_DATA.
        /// </summary>
        [DllImport("wintrust.dll")]
        private static extern IntPtr WTHelperProvDataFromStateData(IntPtr hStateData);

        /// <summary>
        /// Returns the provider signer at idxSigner. ProcessCertificate passes false for
        /// fCounterSigner, so it asks for a primary signer.
        /// </summary>
        [DllImport("wintrust.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr WTHelperGetProvSignerFromChain(IntPtr pProvData, int idxSigner, bool fCounterSigner, int idxCounterSigner);

        /// <summary>
        /// The first array is passed on as Validate's subject list, so its entries are compared
        /// with signer subject names. A false result becomes a SignatureValidateException.
        /// </summary>
        public static void ThrowIfNotValidate(string[] thumbprints, string fullPathName,int revocationOffline, ILogger log)
        {
            if (Validate(thumbprints, fullPathName,revocationOffline, log)) return;
            throw new SignatureValidateException(fullPathName);
        }
        
        /// <summary>
        /// Returns true when any name in subjects equals, ignoring case, a subject collected from
        /// the file's verified signatures. Errors are logged rather than thrown, so an unsigned
        /// file or a failing certificate check yields false unless a matching subject was collected
        /// first.
        /// </summary>
        public static bool Validate(string[] subjects, string fileName,int revocationOffline, ILogger log)
        {
            // Locks on the value AddOrUpdate returns for this file name, which is the fileName
            // instance passed in.
            lock (LoockStorage.AddOrUpdate(fileName, fileName, (k, v) => fileName))
            {
                var hwnd = IntPtr.Zero;
                // WinVerifyTrust takes the action GUID by pointer, so its bytes are copied into
                // unmanaged memory below.
                var guidAction = new Guid("{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}");
                var pgActionId = guidAction.ToByteArray();

                var subject = new List<string>();
                var ptrFile = IntPtr.Zero;
                var ptrActionId = IntPtr.Zero;
                var pWintrustData = IntPtr.Zero;
                var pSignatureSettings2 = IntPtr.Zero;
                var signatureSettings = new WINTRUST_SIGNATURE_SETTINGS();
                var fileInfo = new WINTRUST_FILE_INFO();
                var wtData = new WINTRUST_DATA();
                try
                {
                    // StringToHGlobalAuto allocates the path. fileInfo owns it, and
                    // fileInfo.Release frees it.
                    fileInfo = GetFilePointer(Marshal.StringToHGlobalAuto(fileName), out ptrFile);
                    // GetFilePointer only allocated ptrFile; this line writes the filled struct
                    // into it.
                    Marshal.StructureToPtr(fileInfo, ptrFile, true);

                    // WINTRUST_DATA now owns ptrFile through pFile, and wtData.Release frees it.
                    wtData = new WINTRUST_DATA(ptrFile);
                    signatureSettings = GetSignatureSettingPtr(out pSignatureSettings2);
                    // The settings block exists only on OS versions accepted by
                    // GetSignatureSettingPtr. Storing it in wtData also hands its freeing to
                    // wtData.Release.
                    if (pSignatureSettings2 != IntPtr.Zero)
                    {
                        Marshal.StructureToPtr(signatureSettings, pSignatureSettings2, true);
                        wtData.pSignatureSettings = pSignatureSettings2;
                    }

                    ptrActionId = Marshal.AllocHGlobal(pgActionId.Length);
                    Marshal.Copy(pgActionId, 0, ptrActionId, pgActionId.Length);

                    pWintrustData = Marshal.AllocHGlobal(wtData.cbStruct);
                    Marshal.StructureToPtr(wtData, pWintrustData, true);

                    // The first call uses the ignore state action and the get-secondary-count
                    // flag, so WinVerifyTrust fills cSecondarySigs in the settings block.
                    var result = WinVerifyTrust(hwnd, ptrActionId, pWintrustData);
                    if (result == 0)
                    {
                        if (pSignatureSettings2 != IntPtr.Zero)
                        {
                            // Re-read so the loop sees the count written by the native call.
                            signatureSettings = (WINTRUST_SIGNATURE_SETTINGS)Marshal.PtrToStructure(pSignatureSettings2, typeof(WINTRUST_SIGNATURE_SETTINGS));
                        }

                        // Index 0 is the primary signature and cSecondarySigs more follow; for
                        // example, cSecondarySigs 2 verifies indices 0, 1 and 2.
                        for (var i = 0; i < signatureSettings.cSecondarySigs + 1; i++)
                        {
                            signatureSettings.dwIndex = i;
                            // Switches from counting to verifying the single signature at dwIndex.
                            // The updated settings are written back because the native side reads
                            // the unmanaged copy.
                            signatureSettings.dwFlags = WssVerifySpecific;

                            Marshal.StructureToPtr(signatureSettings, pSignatureSettings2, true);

                            try
                            {
                                // The verify state action keeps the state data open so
                                // ProcessCertificate can read signer details afterwards.
                                wtData.dwStateAction = WtdStateactionVerify;
                                Marshal.StructureToPtr(wtData, pWintrustData, true);

                                result = WinVerifyTrust(hwnd, ptrActionId, pWintrustData);
                                if (result == 0)
                                {
                                    // ProcessCertificate throws when a certificate fails
                                    // CertificateValidator. That skips the remaining signatures
                                    // after this finally runs, and the outer catch handles the
                                    // exception.
                                    subject.AddRange(ProcessCertificate(pWintrustData, revocationOffline, log));
                                }
                            }
                            finally
                            {
                                // Closes only after a successful verify. The struct is re-read to
                                // pick up the hWVTStateData written by the native call, then sent
                                // back with the close action to release that state.
                                if (result == 0)
                                {
                                    var data2 = (WINTRUST_DATA)Marshal.PtrToStructure(pWintrustData, typeof(WINTRUST_DATA));
                                    data2.dwStateAction = WtdStateactionClose;

                                    Marshal.StructureToPtr(data2, pWintrustData, true);
                                    WinVerifyTrust(hwnd, ptrActionId, pWintrustData);
                                }
                            }
                        }
                    }
                    else if (result == unchecked((int)0x800b0100))
                    {
                        log.LogWarning(fileName + " has no Authenticode signatures.");
                    }
                }

                catch (Exception e)
                {
                    log.LogError(e, e.Message);
                }
                finally
                {
                    // The action GUID block belongs to no struct, so it is freed directly. The
                    // Release calls free the path, the file-info block and the settings block held
                    // in fileInfo and wtData.
                    if (ptrActionId != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(ptrActionId);
                    }

                    fileInfo.Release();
                    signatureSettings.Release();
                    wtData.Release();

                    if (pWintrustData != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pWintrustData);
                    }
                }

                // An empty subjects array or no collected names gives false.
                return subjects.Any(t => subject.Any(a => a.Equals(t, StringComparison.InvariantCultureIgnoreCase)));
            }
        }

        /// <summary>
        /// Fills a WINTRUST_FILE_INFO for the given path with no file handle or known subject. It
        /// also allocates an unmanaged block of the struct's marshaled size for the caller to write
        /// it into.
        /// </summary>
        private static WINTRUST_FILE_INFO GetFilePointer(IntPtr pcwszFilePath, out IntPtr ptrFile)
        {
            WINTRUST_FILE_INFO fileInfo = new WINTRUST_FILE_INFO();
            fileInfo.cbStruct = Marshal.SizeOf(typeof(WINTRUST_FILE_INFO));
            fileInfo.pcwszFilePath = pcwszFilePath;
            fileInfo.hFile = IntPtr.Zero;
            fileInfo.pgKnownSubject = IntPtr.Zero;
            ptrFile = Marshal.AllocHGlobal(fileInfo.cbStruct);
            return fileInfo;
        }

        /// <summary>
        /// Reads the WINTRUST_DATA back from unmanaged memory to get the state handle set by the
        /// verify call. Then, for each signer i, it takes the certificate at chain position i and
        /// validates it. CertificateValidator throws on the first rejected certificate; otherwise
        /// each signer's subject distinguished name is returned.
        /// </summary>
        private static IEnumerable<string> ProcessCertificate(IntPtr pWvtData, int revocationOffline, ILogger log)
        {
            var wvtData = (WINTRUST_DATA)Marshal.PtrToStructure(pWvtData, typeof(WINTRUST_DATA));

            var pWvt0 = WTHelperProvDataFromStateData(wvtData.hWVTStateData);
            var provData = (CRYPT_PROVIDER_DATA)Marshal.PtrToStructure(pWvt0, typeof(CRYPT_PROVIDER_DATA));

            var subjects = new List<string>();

            for (var i = 0; i < provData.csSigners; i++)
            {
                var cert = CertificateGetter.GetCertificate(WTHelperGetProvSignerFromChain(pWvt0, i, false, 0), i);
                CertificateValidator.ValidateVertificate(cert, revocationOffline, log);
                
                subjects.Add(cert.SubjectName.Name);
            }
            
            return subjects;
        }

        /// <summary>
        /// Allocates a settings block only when the OS major version is above 6, or it is 6.2 or
        /// later, or it is 6.1 with a non-empty service pack. For example, 6.1 with no service pack
        /// returns default settings and a zero pointer, so Validate attaches no settings.
        /// </summary>
        private static WINTRUST_SIGNATURE_SETTINGS GetSignatureSettingPtr(out IntPtr pSignatureSettings)
        {
            var signatureSettings = new WINTRUST_SIGNATURE_SETTINGS();
            pSignatureSettings = IntPtr.Zero;

            if (Environment.OSVersion.Version.Major > 6 ||
                Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor > 1 ||
                (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1 &&
                 !string.IsNullOrEmpty(Environment.OSVersion.ServicePack)))
            {
                signatureSettings = new WINTRUST_SIGNATURE_SETTINGS();
                signatureSettings.cbStruct = Marshal.SizeOf(typeof(WINTRUST_SIGNATURE_SETTINGS));
                signatureSettings.dwIndex = 0;
                // Requests the count of secondary signatures on the first WinVerifyTrust call.
                signatureSettings.dwFlags = WssGetSecondarySigCount;
                signatureSettings.cSecondarySigs = 0;
                signatureSettings.dwVerifiedSigIndex = 0;
                signatureSettings.pCryptoPolicy = IntPtr.Zero;

                pSignatureSettings = Marshal.AllocHGlobal(signatureSettings.cbStruct);
            }

            return signatureSettings;
        }
        
        /// <summary>
        /// Mirrors the native signature settings record. Structs are laid out sequentially by
        /// default, so the field order must match the native one.
        /// </summary>
        internal struct WINTRUST_SIGNATURE_SETTINGS
        {
            internal int cbStruct;
            internal int dwIndex;
            internal int dwFlags;
            internal int cSecondarySigs;
            internal int dwVerifiedSigIndex;
            internal IntPtr pCryptoPolicy;

            /// <summary>
            /// Frees only pCryptoPolicy. The block holding this struct is freed through
            /// WINTRUST_DATA.pSignatureSettings.
            /// </summary>
            internal void Release()
            {
                // Free resources.
                if (pCryptoPolicy != IntPtr.Zero) Marshal.FreeHGlobal(pCryptoPolicy);
            }
        }
        
        /// <summary>
        /// The file choice of the trust data union. GetFilePointer sets only the size and
        /// pcwszFilePath to non-zero values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct WINTRUST_FILE_INFO
        {
            internal int cbStruct;
            internal IntPtr pcwszFilePath;
            internal IntPtr hFile;
            internal IntPtr pgKnownSubject;

            internal void Release()
            {
                // Free resources.
                if (pcwszFilePath != IntPtr.Zero) Marshal.FreeHGlobal(pcwszFilePath);
                if (hFile != IntPtr.Zero) Marshal.FreeHGlobal(hFile);
                if (pgKnownSubject != IntPtr.Zero) Marshal.FreeHGlobal(pgKnownSubject);
            }
        }

        /// <summary>
        /// The native trust request passed to every WinVerifyTrust call. Field order and sizes must
        /// match the native definition because the struct is copied to and from unmanaged memory by
        /// position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct WINTRUST_DATA
        {
            internal int cbStruct;
            internal IntPtr pPolicyCallbackData;
            internal IntPtr pSIPClientData;
            internal int dwUIChoice;
            internal int fdwRevocationChecks;
            internal int dwUnionChoice;
            internal IntPtr pFile;
            internal int dwStateAction;
            internal IntPtr hWVTStateData;
            internal IntPtr pwszURLReference;
            internal int dwProvFlags;
            internal int dwUIContext;
            internal IntPtr pSignatureSettings;

            /// <summary>
            /// Defaults to no UI, no revocation checking, the file union choice and the ignore
            /// state action. Validate changes dwStateAction for each call.
            /// </summary>
            public WINTRUST_DATA(IntPtr ptrFile)
            {
                cbStruct = Marshal.SizeOf(typeof(WINTRUST_DATA));
                pPolicyCallbackData = IntPtr.Zero;
                pSIPClientData = IntPtr.Zero;
                dwUIChoice = WtdUiNone;
                fdwRevocationChecks = WtdRevokeNone;
                dwUnionChoice = WtdChoiceFile;
                pFile = ptrFile;
                dwStateAction = WtdStateactionIgnore;
                hWVTStateData = IntPtr.Zero;
                pwszURLReference = IntPtr.Zero;
                // dwProvFlags also carries the no-revocation-check value.
                dwProvFlags = WtdRevocationCheckNone;
                dwUIContext = WtdUicontextExecute;
                pSignatureSettings = IntPtr.Zero;
            }

            internal void Release()
            {
                // Free resources.
                if (pFile != IntPtr.Zero) Marshal.FreeHGlobal(pFile);
                if (pSignatureSettings != IntPtr.Zero) Marshal.FreeHGlobal(pSignatureSettings);
                if (pPolicyCallbackData != IntPtr.Zero) Marshal.FreeHGlobal(pPolicyCallbackData);
                if (pSIPClientData != IntPtr.Zero) Marshal.FreeHGlobal(pSIPClientData);
                if (hWVTStateData != IntPtr.Zero) Marshal.FreeHGlobal(hWVTStateData);
                if (pwszURLReference != IntPtr.Zero) Marshal.FreeHGlobal(pwszURLReference);
            }
        }
        
        /// <summary>
        /// These layout mirrors are copied field by field by PtrToStructure, so order, types and
        /// CharSet must match the native records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct CMSG_SIGNER_INFO
        {
            public int dwVersion;
            public CRYPT_INTEGER_BLOB Issuer;
            public CRYPT_INTEGER_BLOB SerialNumber;
            public CRYPT_ALGORITHM_IDENTIFIER HashAlgorithm;
            public CRYPT_ALGORITHM_IDENTIFIER HashEncryptionAlgorithm;
            public CRYPT_INTEGER_BLOB EncryptedHash;
            public CRYPT_ATTRIBUTES AuthAttrs;
            public CRYPT_ATTRIBUTES UnauthAttrs;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct CRYPT_ALGORITHM_IDENTIFIER
        {
            public IntPtr pszObjId;
            public CRYPT_INTEGER_BLOB Parameters;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct CRYPT_ATTRIBUTES
        {
            public int cAttr;
            public IntPtr rgAttr;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct CRYPT_INTEGER_BLOB
        {
            public int cbData;
            public IntPtr pbData;
        }

        /// <summary>
        /// CertificateGetter reads only cbStruct and pCert. Bool fields marshal as 4-byte Win32
        /// BOOLs by default, which keeps the offsets aligned with the native record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct CRYPT_PROVIDER_CERT
        {
            public int cbStruct;
            public IntPtr pCert;
            public bool fCommercial;
            public bool fTrustedRoot;
            public bool fSelfSigned;
            public bool fTestCert;
            public int dwRevokedReason;
            public int dwConfidence;
            public int dwError;
            public IntPtr pTrustListContext;
            public bool fTrustListSignerCert;
            public IntPtr pCtlContext;
            public int dwCtlError;
            public bool fIsCyclic;
            public IntPtr pChainElement;
        }

        /// <summary>
        /// ProcessCertificate reads only csSigners, but every preceding field must match the native
        /// layout for that offset to be right.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct CRYPT_PROVIDER_DATA
        {
            public int cbStruct;
            public IntPtr pWintrustData;
            public bool fOpenedFile;
            public IntPtr hWndParent;
            public IntPtr pgActionID;
            public IntPtr hProv;
            public int dwError;
            public int dwRegSecuritySettings;
            public int dwRegPolicySettings;
            public IntPtr psPfns;
            public int cdwTrustStepErrors;
            public IntPtr padwTrustStepErrors;
            public int chStores;
            public IntPtr pahStores;
            public int dwEncoding;
            public IntPtr hMsg;
            public int csSigners;
            public IntPtr pasSigners;
            public int csProvPrivData;
            public IntPtr pasProvPrivData;
            public int dwSubjectChoice;
            public IntPtr pPDSip;
            public IntPtr pszUsageOID;
            public bool fRecallWithState;
            public System.Runtime.InteropServices.ComTypes.FILETIME sftSystemTime;
            public IntPtr pszCTLSignerUsageOID;
            public int dwProvFlags;
            public int dwFinalError;
            public IntPtr pRequestUsage;
            public int dwTrustPubSettings;
            public int dwUIStateFlags;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct CRYPT_PROVIDER_SGNR
        {
            public int cbStruct;
            public System.Runtime.InteropServices.ComTypes.FILETIME sftVerifyAsOf;
            public int csCertChain;
            public IntPtr pasCertChain;
            public int dwSignerType;
            public IntPtr psSigner;
            public int dwError;
            public int csCounterSigners;
            public IntPtr pasCounterSigners;
            public IntPtr pChainContext;
        }
    }
}
