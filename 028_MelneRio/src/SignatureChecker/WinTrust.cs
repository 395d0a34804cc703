using System;
using System.Runtime.InteropServices;

namespace MelneRio.SignatureChecker
{
    /// <summary>
    /// Authenticode verification through wintrust.dll (WinVerifyTrust and the WTHelper functions), as
    /// SignatureChecker uses it. wintrust.dll exists on Windows only: elsewhere the first call throws
    /// DllNotFoundException.
    /// </summary>
    public static class WinTrust
    {
        /// <summary>
        /// Action GUID passed to WinVerifyTrust to select the generic Authenticode verification
        /// policy.
        /// </summary>
        public static readonly Guid WINTRUST_ACTION_GENERIC_VERIFY_V2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

        /// <summary>
        /// Only the codes handled by name are listed. Any other HRESULT still arrives as a value of
        /// this enum, so test for ERROR_SUCCESS rather than matching failure codes.
        /// </summary>
        public enum WinVerifyTrustResult : uint
        {
            ERROR_SUCCESS = 0,
            TRUST_E_PROVIDER_UNKNOWN = 0x800B0001,
            TRUST_E_ACTION_UNKNOWN = 0x800B0002,
            TRUST_E_SUBJECT_FORM_UNKNOWN = 0x800B0003,
            TRUST_E_SUBJECT_NOT_TRUSTED = 0x800B0004,
            TRUST_E_NOSIGNATURE = 0x800B0100,
            CERT_E_UNTRUSTEDROOT = 0x800B0109,
            TRUST_E_BAD_DIGEST = 0x80096010,
            TRUST_E_EXPLICIT_DISTRUST = 0x800B0111
        }

        /// <summary>
        /// LPStruct sends the Guid as a GUID pointer. WinTrustData is a class, so it goes by
        /// reference, and [In, Out] copies hWVTStateData back after a Verify call.
        /// </summary>
        [DllImport("wintrust.dll", ExactSpelling = true, SetLastError = false, CharSet = CharSet.Unicode)]
        public static extern WinVerifyTrustResult WinVerifyTrust(IntPtr hwnd,
            [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID, [In, Out] WinTrustData pWVTData);

        /// <summary>
        /// The returned CRYPT_PROVIDER_DATA pointer is valid only while the state data is open,
        /// that is, after a Verify call and before the matching Close call.
        /// </summary>
        [DllImport("wintrust.dll")]
        public static extern IntPtr WTHelperProvDataFromStateData(IntPtr hStateData);

        /// <summary>
        /// Returns IntPtr.Zero when there is no signer at idxSigner.
        /// </summary>
        [DllImport("wintrust.dll")]
        public static extern IntPtr WTHelperGetProvSignerFromChain(IntPtr pProvData, uint idxSigner, bool fCounterSigner, uint idxCounterSigner);

        /// <summary>
        /// Returns IntPtr.Zero when idxCert is past the end of the signer's chain.
        /// </summary>
        [DllImport("wintrust.dll")]
        public static extern IntPtr WTHelperGetProvCertFromChain(IntPtr pSgnr, uint idxCert);

        /// <summary>
        /// WINTRUST_FILE_INFO: the file to verify.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public sealed class WinTrustFileInfo : IDisposable
        {
            /// <summary>
            /// cbStruct must stay the first field and equal the marshalled size, because
            /// wintrust.dll uses it to tell which version of the structure it was given.
            /// </summary>
            private int cbStruct = Marshal.SizeOf(typeof(WinTrustFileInfo));
            private IntPtr pcwszFilePath;
            private IntPtr hFile = IntPtr.Zero;
            private IntPtr pgKnownSubject = IntPtr.Zero;

            public WinTrustFileInfo(string filePath)
            {
                // The path is copied to unmanaged Unicode memory and freed in Dispose. hFile stays
                // zero, so WinVerifyTrust opens the file by this path.
                pcwszFilePath = Marshal.StringToCoTaskMemUni(filePath);
            }

            public void Dispose()
            {
                // Zeroing the pointer makes a second Dispose do nothing.
                if (pcwszFilePath != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(pcwszFilePath);
                    pcwszFilePath = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// WINTRUST_SIGNATURE_SETTINGS: which signature to verify, and (out) how many secondary ones there are.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public sealed class WinTrustSignatureSettings : IDisposable
        {
            [Flags]
            public enum Flags : uint
            {
                VerifySpecific = 0x1,
                GetSecondarySigCount = 0x2
            }

            /// <summary>
            /// Field order must match WINTRUST_SIGNATURE_SETTINGS.
            /// </summary>
            public uint cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustSignatureSettings));
            /// <summary>
            /// Read only when dwFlags includes VerifySpecific.
            /// </summary>
            public uint dwIndex;
            public Flags dwFlags;
            /// <summary>
            /// cSecondarySigs and dwVerifiedSigIndex are written by WinVerifyTrust into the
            /// unmanaged copy that WinTrustData holds, not into this object. Read them back from
            /// pSignatureSettings.
            /// </summary>
            public uint cSecondarySigs;
            public uint dwVerifiedSigIndex;
            public IntPtr pCryptoPolicy = IntPtr.Zero;

            /// <summary>
            /// Holds no unmanaged memory of its own: WinTrustData copies it into memory it owns.
            /// </summary>
            public void Dispose()
            {
            }
        }

        /// <summary>
        /// WINTRUST_DATA for a file. It owns the unmanaged copies of the file info and signature settings it points
        /// to, and frees them when disposed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public sealed class WinTrustData : IDisposable
        {
            public enum RevocationChecks : uint
            {
                None = 0,
                WholeChain = 1
            }

            public enum StateAction : uint
            {
                Ignore = 0,
                Verify = 1,
                Close = 2
            }

            [Flags]
            public enum ProvFlags : uint
            {
                RevocationCheckNone = 0x10,
                CacheOnlyUrlRetrieval = 0x1000
            }

            /// <summary>
            /// Field order and types must match WINTRUST_DATA exactly; reordering any of them
            /// shifts every later field.
            /// </summary>
            private uint cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustData));
            private IntPtr pPolicyCallbackData = IntPtr.Zero;
            private IntPtr pSIPClientData = IntPtr.Zero;
            /// <summary>
            /// No UI is shown during verification.
            /// </summary>
            private uint dwUIChoice = 2;
            public RevocationChecks fdwRevocationChecks = RevocationChecks.None;
            /// <summary>
            /// Selects the file member of the union, matching the WINTRUST_FILE_INFO that
            /// SetInfoStruct places in pInfoStruct.
            /// </summary>
            private uint dwUnionChoice = 1;
            private IntPtr pInfoStruct = IntPtr.Zero;
            /// <summary>
            /// With Verify, the state stays open in hWVTStateData until a second WinVerifyTrust
            /// call on this object with Close. With Ignore, it is released within the call.
            /// </summary>
            public StateAction dwStateAction = StateAction.Ignore;
            public IntPtr hWVTStateData = IntPtr.Zero;
            private IntPtr pwszURLReference = IntPtr.Zero;
            public ProvFlags dwProvFlags;
            private uint dwUIContext = 0;
            public IntPtr pSignatureSettings = IntPtr.Zero;

            [NonSerialized]
            private WinTrustFileInfo _fileInfo;

            /// <summary>
            /// Takes ownership of fileInfo: its path memory is freed when this object replaces or
            /// disposes it. A copy is taken here, so later changes to fileInfo are not seen.
            /// </summary>
            public void SetInfoStruct(WinTrustFileInfo fileInfo)
            {
                FreeInfoStruct();
                _fileInfo = fileInfo;
                pInfoStruct = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(WinTrustFileInfo)));
                // fDeleteOld is false because the block has just been allocated and holds nothing
                // to release.
                Marshal.StructureToPtr(fileInfo, pInfoStruct, false);
            }

            /// <summary>
            /// Only a copy of settings is kept; the caller's object is neither retained nor
            /// updated.
            /// </summary>
            public void SetSignaturesSettings(WinTrustSignatureSettings settings)
            {
                if (pSignatureSettings != IntPtr.Zero)
                    Marshal.FreeCoTaskMem(pSignatureSettings);
                pSignatureSettings = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(WinTrustSignatureSettings)));
                Marshal.StructureToPtr(settings, pSignatureSettings, false);
            }

            private void FreeInfoStruct()
            {
                if (pInfoStruct != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(pInfoStruct);
                    pInfoStruct = IntPtr.Zero;
                }
                // The file info is disposed after the copy is freed, because that copy points at
                // the same path memory.
                _fileInfo?.Dispose();
                _fileInfo = null;
            }

            /// <summary>
            /// Dispose does not touch hWVTStateData. After a Verify, call WinVerifyTrust with Close
            /// before disposing.
            /// </summary>
            public void Dispose()
            {
                FreeInfoStruct();
                if (pSignatureSettings != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(pSignatureSettings);
                    pSignatureSettings = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// The two halves of a 64-bit FILETIME, low part first.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FileTime
        {
            public int dwLowDateTime;
            public int dwHighDateTime;
        }

        /// <summary>
        /// CRYPT_PROVIDER_DATA, up to the signers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CryptProviderData
        {
            /// <summary>
            /// Only the leading fields of CRYPT_PROVIDER_DATA are declared. Read it with
            /// PtrToStructure and never write it back, since the native structure is larger.
            /// </summary>
            public uint cbStruct;
            public IntPtr pWintrustData;
            public int fOpenedFile;
            public IntPtr hWndParent;
            public IntPtr pgActionID;
            public IntPtr hProv;
            public uint dwError;
            public uint dwRegSecuritySettings;
            public uint dwRegPolicySettings;
            public IntPtr psPfns;
            public uint cdwTrustStepErrors;
            public IntPtr padwTrustStepErrors;
            public uint chStores;
            public IntPtr pahStores;
            public uint dwEncoding;
            public IntPtr hMsg;
            public uint csSigners;
            public IntPtr pasSigners;
        }

        /// <summary>
        /// CRYPT_PROVIDER_SGNR.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CryptProviderSgnr
        {
            public uint cbStruct;
            public FileTime sftVerifyAsOf;
            public uint csCertChain;
            /// <summary>
            /// Holds csCertChain entries. WTHelperGetProvCertFromChain indexes into this array.
            /// </summary>
            public IntPtr pasCertChain;
            public uint dwSignerType;
            public IntPtr psSigner;
            public uint dwError;
            public uint csCounterSigners;
            public IntPtr pasCounterSigners;
            public IntPtr pChainContext;
        }

        /// <summary>
        /// CRYPT_PROVIDER_CERT, up to the certificate context.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CryptProviderCert
        {
            public uint cbStruct;
            public IntPtr pCert;
        }
    }
}
