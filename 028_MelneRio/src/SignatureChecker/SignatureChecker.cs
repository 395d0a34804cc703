/*
 * Decides whether a file carries at least one acceptable Authenticode signature. It runs Windows
 * WinVerifyTrust once per signature index and reads each signer's certificate chain and
 * verification time back from the provider state. Signers are then filtered against fixed subject,
 * thumbprint and chain lists. VerifyAuthenticode drives the native calls and passes the open state
 * handle to ParseWvtStateData, which builds SignatureBundle objects through GetSignature before
 * the state is closed. Verify keeps only matching signers from successful results, and the public
 * wrappers reduce that to a boolean, one of them across several files with a 24-hour window on
 * signing times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.SignatureChecker
{
    public static class SignatureChecker
    {
        /// <summary>
        /// Matched with StartsWith against the leaf certificate's full subject distinguished name,
        /// ignoring case, so this common name must come first in that string.
        /// </summary>
        private static readonly string[] TrustedCertSubjectSubstrings =
            { "CN=Cyleno Software" };

        /// <summary>
        /// Compared, ignoring case, only with the leaf thumbprint at chain index 0, so a match here
        /// does not depend on which certificates issued the leaf.
        /// </summary>
        private static readonly string[] TrustedCylenoThumbprints =
        {
            "0308a2c025752da8ad9e61dc00a775a6811b1506", // m/v 9
            "93e8e786f02642cd359b0e46bec03a6acb1c554e", // m/v 12.1
            "343685b0154f71c9d843334ac44292ae49ab81de",  // m/v 13
            "60dbf29a82a5a14e670a7c406bc853bad3d1e6bc",  // m/v 13
        };

        /// <summary>
        /// Compared with every chain certificate except the leaf, so one listed certificate
        /// anywhere above index 0 is enough.
        /// </summary>
        private static readonly string[] TrustedRootCaThumbprints =
        {
            "b1bc968bd4f49d622aa89a81f2150152a41d829c", // GlobalSign Root CA - R3 (Cyleno 12)
            "75e0abb6138512271c04f85fddde38e4b7242efe", // DigiCert High Assurance EV Root CA (Cyleno 12)
            "d69b561148f01c77c54578c10926df5b856976ad", // DigiCert Trusted Root G4 (Cyleno 13)
            "6969562e4080f424a1e7199f14baf3ee58ab6abb", // DigiCert Trusted Root G4 (Cyleno 13)
            "1f24c630cda418ef2069ffad4fdd5f463a1b69aa", // Cyleno R&D CA (Cyleno 12)
            "d856974a1e381ea135a11b0b6ca50c0ef97be5f6", // CylenoCloud Machine CA (Cyleno 12)
            "5fb7ee0633e259dbad0c4c9ae6d38f1a61c7dc25", // CylenoCloud Machine CA (Cyleno 12)
            "ddfb16cd4931c973a2037d3fc83a4d7d775d05e4", // Cyleno R&D CA - G3 (Cyleno 12)
            "0563b8630d62d75abbc8ab1e4bdfb5a899b24d43", // R3(GlobalSign Root) (Cyleno 12)
            "b52063cecffafa24b57993b8efe7fb1e4d6d56bc", // High-assurance Execution Extended Validation RootCA (Cyleno 12)
            "b337b8fdb56ecb58bf5dbcf8c22c320107535a02", // Cloud Machine Issuing CA R2 (Cyleno 12)
            "8cf427fd790c3ad166068de81e57efbb932272d4" // WHQL CrossSigned EV (Cyleno 12)
        };

        public class Signature
        {
            /// <summary>
            /// Verification time reported by the provider for this signer, converted from a
            /// FILETIME to UTC in GetSignature.
            /// </summary>
            public DateTime Timestamp;
            /// <summary>
            /// Filled in the order the provider returns certificates, and the filters treat index 0
            /// as the signing leaf. Entries with a null native pointer are skipped, so positions
            /// here can differ from provider indices.
            /// </summary>
            public X509Certificate2Collection Chain = new X509Certificate2Collection();
        }

        public class SignatureBundle
        {
            public Signature Signer;
            /// <summary>
            /// Filled by ParseWvtStateData but not consulted by Verify.
            /// </summary>
            public List<Signature> CounterSigners = new List<Signature>();
        }

        public class VerifyResult
        {
            public WinTrust.WinVerifyTrustResult Result;
            /// <summary>
            /// Left empty when the file has no signature; otherwise holds the signers read from the
            /// provider state for the signature index this result was verified with.
            /// </summary>
            public List<SignatureBundle> SignaturesBundles = new List<SignatureBundle>();
        }






        /// <summary>
        /// Returns true when at least one signer passes. results holds one entry per signature
        /// index tried, and signatures lists only the accepted signers. A result whose status is
        /// not success is skipped whole, so its signers are never accepted. A signer must match the
        /// subject prefix and the optional time limit, and then have either a listed certificate
        /// above the leaf or a listed leaf thumbprint.
        /// </summary>
        public static bool Verify(
            string filename, 
            DateTime? maxTimestampUtc, 
            out List<VerifyResult> results,
            out List<Signature> signatures
        )
        {
            results = VerifyAuthenticode(filename);
            signatures = new List<Signature>();

            foreach( var res in results )
            {
                if( res.Result != WinTrust.WinVerifyTrustResult.ERROR_SUCCESS )
                {
                    continue;
                }

                foreach( var sigBundle in res.SignaturesBundles )
                {
                    if( !IsTrustedSignature(sigBundle.Signer, maxTimestampUtc) ) 
                    { 
                        continue; 
                    }

                    // The chain check runs first and the leaf thumbprint is the fallback; either
                    // one is enough.
                    if(!IsTrustedSignatureRoot(sigBundle.Signer) &&
                        !IsTrustedSignatureThumbprint(sigBundle.Signer))
                    {
                        continue;
                    }

                    signatures.Add(sigBundle.Signer);
                }
            }

            return signatures.Count != 0;
        }

        public static bool IsCylenoSignatureExistsAndCorrect(string filename, DateTime maxTimestampUtc)
        {
            return Verify(filename, maxTimestampUtc, out var results, out var signatures);
        }

        public static bool IsCylenoSignatureExistsAndCorrect(string filename)
        {
            return Verify(filename, null, out var results, out var signatures);
        }

        /// <summary>
        /// Requires every file to pass Verify and all accepted signing times, across files, to lie
        /// within 24 hours of each other. FirstDt and LastDt track the earliest and latest times
        /// and use MinValue as unset, so the first time seen sets both. Example: 10:00 on one file
        /// and 09:00 the next day on another gives 23 hours and passes, while 11:00 would give 25
        /// hours and return false. An empty array returns true.
        /// </summary>
        public static bool IsCylenoSignatureExistsAndCorrectForCE(string[] filenames)
        {
            DateTime FirstDt = DateTime.MinValue;
            DateTime LastDt = DateTime.MinValue;
            TimeSpan maxDiff = new TimeSpan(24, 0, 0);

            foreach( var filename in filenames )
            {
                var signatures = new List<Signature>();

                if( !Verify(filename, null, out var results, out signatures) )
                { 
                    return false;
                } 
                
                foreach(var sg in signatures)
                {
                    if( sg.Timestamp < FirstDt || FirstDt == DateTime.MinValue )
                    {
                        FirstDt = sg.Timestamp;
                    }

                    if( sg.Timestamp > LastDt || LastDt == DateTime.MinValue )
                    {
                        LastDt = sg.Timestamp;
                    }
                }

                // Checked after each file, so the method returns as soon as the accumulated spread
                // exceeds the window.
                if( (LastDt-FirstDt) > maxDiff )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the leaf subject at index 0, so the chain must be non-empty. A null maxTimestamp
        /// lets any time pass; otherwise the signer time must not be later than it, and an equal
        /// time passes.
        /// </summary>
        private static bool IsTrustedSignature(Signature sig, DateTime? maxTimestamp)
        {
            var sigSubj = sig.Chain[0].SubjectName.Name;
            var isValidSubject = TrustedCertSubjectSubstrings.Any(subj =>
                sigSubj.StartsWith(subj, StringComparison.OrdinalIgnoreCase));

            if (!isValidSubject)
                return false;

            return !maxTimestamp.HasValue || sig.Timestamp <= maxTimestamp;
        }

        private static bool IsTrustedSignatureThumbprint(Signature sig)
        {
            var sigThumbprint = sig.Chain[0].Thumbprint;
            
            return TrustedCylenoThumbprints.Any(thumbprint =>
                sigThumbprint.Equals(thumbprint, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Starts at 1 to skip the leaf, so a chain holding only the leaf returns false.
        /// </summary>
        private static bool IsTrustedSignatureRoot(Signature sig)
        {
            for (var i = 1; i < sig.Chain.Count; ++i)
            {
                var sigThumbprint = sig.Chain[i].Thumbprint;
                var isTrustedRootCaThumbprint = TrustedRootCaThumbprints.Any(thumbprint =>
                    sigThumbprint.Equals(thumbprint, StringComparison.OrdinalIgnoreCase));

                if (isTrustedRootCaThumbprint)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The loop starts with one pass for index 0, and that pass asks the provider for the
        /// secondary signature count. Each pass opens provider state with StateAction.Verify and
        /// closes it in finally, so the state is parsed while its handle is still open.
        /// </summary>
        private static List<VerifyResult> VerifyAuthenticode(string fileName)
        {
            var wvtAuthenticodeActionV2 = WinTrust.WINTRUST_ACTION_GENERIC_VERIFY_V2;
            var results = new List<VerifyResult>();

            for( uint sigToProcess = 1, sigIdx = 0; sigIdx < sigToProcess; ++sigIdx )
            {
                using (var wvtData = new WinTrust.WinTrustData())
                {
                    wvtData.SetInfoStruct(new WinTrust.WinTrustFileInfo(fileName));
                    // Revocation is not checked, and URL retrieval is limited to the cache, so
                    // verification does not fetch anything online.
                    wvtData.fdwRevocationChecks = WinTrust.WinTrustData.RevocationChecks.None;
                    wvtData.dwStateAction = WinTrust.WinTrustData.StateAction.Verify;
                    wvtData.dwProvFlags = WinTrust.WinTrustData.ProvFlags.RevocationCheckNone
                                        | WinTrust.WinTrustData.ProvFlags.CacheOnlyUrlRetrieval;

                    var sigSettings = new WinTrust.WinTrustSignatureSettings()
                    {
                        dwIndex = sigIdx,
                        dwFlags = WinTrust.WinTrustSignatureSettings.Flags.VerifySpecific | WinTrust.WinTrustSignatureSettings.Flags.GetSecondarySigCount
                    };

                    using(sigSettings) 
                    {
                        wvtData.SetSignaturesSettings(sigSettings);
                    }

                    var res = WinTrust.WinVerifyTrust(IntPtr.Zero, wvtAuthenticodeActionV2, wvtData);

                    try
                    {
                        // A file with no signature yields a single result carrying only this
                        // status, and the loop stops.
                        if( WinTrust.WinVerifyTrustResult.TRUST_E_NOSIGNATURE == res )
                        {
                            results.Add( 
                                new VerifyResult()
                                {
                                    Result = res
                                }
                            );

                            break;
                        }

                        // The provider writes the secondary signature count back into native
                        // memory, so it is read from pSignatureSettings after the call rather than
                        // from sigSettings.
                        var signatuteSettingsResult = 
                            Marshal.PtrToStructure<WinTrust.WinTrustSignatureSettings>(wvtData.pSignatureSettings);

                        // With cSecondarySigs of 2, sigToProcess becomes 3 and indices 0, 1 and 2
                        // are verified; a count of 0 leaves the bound unchanged.
                        if( signatuteSettingsResult.cSecondarySigs > 0 )
                        {
                            sigToProcess = signatuteSettingsResult.cSecondarySigs + 1;
                        }
                         
                        // Added for any status other than no-signature, failures included, because
                        // Verify filters on Result later.
                        results.Add( 
                            new VerifyResult()
                            {
                                Result = res,
                                SignaturesBundles = ParseWvtStateData(wvtData.hWVTStateData)
                            }
                        );

                    }
                    finally
                    {
                        // Close is issued only when a state handle was returned. This also covers
                        // the no-signature path, because break still runs the finally block.
                        if (wvtData.hWVTStateData != IntPtr.Zero)
                        {
                            wvtData.dwStateAction = WinTrust.WinTrustData.StateAction.Close;
                            WinTrust.WinVerifyTrust(IntPtr.Zero, wvtAuthenticodeActionV2, wvtData);
                        }
                    }

                }
            }

            return results;
        }


        /// <summary>
        /// Walks the provider data, visiting each signer index below csSigners and then each of
        /// that signer's counter-signers, and converts each one through GetSignature. It throws on
        /// a null state handle and returns an empty list when no provider data is obtained.
        /// </summary>
        private static List<SignatureBundle> ParseWvtStateData(nint pWvtStateData)
        {
            if (pWvtStateData == IntPtr.Zero)
            {
                throw new ArgumentNullException(nameof(pWvtStateData));
            }

            var singatures = new List<SignatureBundle>();

            var pProvData = WinTrust.WTHelperProvDataFromStateData(pWvtStateData);

            if (pProvData == IntPtr.Zero) return singatures;

            var provData = Marshal.PtrToStructure<WinTrust.CryptProviderData>(pProvData);

            // Get signer
            for( uint idxSigner=0; idxSigner<provData.csSigners; ++idxSigner )
            {
                var pProvSigner = WinTrust.WTHelperGetProvSignerFromChain(pProvData, idxSigner, false, 0);

                // A missing signer is skipped, so list positions may not match provider signer
                // indices.
                if( pProvSigner == IntPtr.Zero ) 
                    continue;

                var provSigner = Marshal.PtrToStructure<WinTrust.CryptProviderSgnr>(pProvSigner);

                var signatureBundle = new SignatureBundle(){
                    Signer = GetSignature(pProvSigner)
                };

                // Get counter-signers
                for( uint idxCounterSigner=0; idxCounterSigner<provSigner.csCounterSigners; ++idxCounterSigner )
                {
                    // The counter-signer pointer is not checked here; GetSignature throws if it is
                    // null.
                    var pProvCounterSigner = WinTrust.WTHelperGetProvSignerFromChain(pProvData, idxSigner, true, idxCounterSigner);
                    signatureBundle.CounterSigners.Add(GetSignature(pProvCounterSigner));
                }

                singatures.Add(signatureBundle);
            }

            return singatures;
        }

        /// <summary>
        /// Copies the signer's verification time and certificate chain into managed objects,
        /// creating an X509Certificate2 from each native certificate context.
        /// </summary>
        private static Signature GetSignature(nint pSigner)
        {
            if (pSigner == IntPtr.Zero)
            {
                throw new ArgumentNullException(nameof(pSigner));
            }
            
            var signature = new Signature();

            var provSigner = Marshal.PtrToStructure<WinTrust.CryptProviderSgnr>(pSigner);

            // FILETIME holds 100-ns ticks in two 32-bit halves. The low half is cast to uint so a
            // value with its top bit set is not sign-extended over the high half. For example,
            // high 1 and low 0x80000000 give 0x180000000.
            signature.Timestamp = DateTime.FromFileTimeUtc(
                (long)provSigner.sftVerifyAsOf.dwHighDateTime << 32 
                | (uint)provSigner.sftVerifyAsOf.dwLowDateTime
            );

            for( uint idxCertInChain=0; idxCertInChain<provSigner.csCertChain; ++idxCertInChain )
            {
                var pCert = WinTrust.WTHelperGetProvCertFromChain(pSigner, idxCertInChain);
                
                if( pCert == IntPtr.Zero )
                    continue;

                var provCert = Marshal.PtrToStructure<WinTrust.CryptProviderCert>(pCert);

                if( provCert.pCert == IntPtr.Zero ) 
                    continue;
                
                var cert = new X509Certificate2(provCert.pCert);

                signature.Chain.Add(cert);
            }

            return signature;
        }
    }
}
