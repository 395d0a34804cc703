/*
 * Produces the bash installer header for the SSH package. It fills a template script's
 * placeholders with the product name, inner archive name, rpm file name, token file name and
 * install directory. The caller appends a tar archive right after the __ARCHIVE_BELOW__ marker
 * line, and at run time the script finds that line to unpack its own tail.
 */
namespace MelneRio.Agent.Deployment.Distribution.Implementations.Linux;

internal static class LinuxDeploymentScript
{
    private const string ProductName = "Cyleno Analytics Service";
    private const string RpmPackageName = "cyleno-analytics.el9.x86_64.rpm";
    private const string InstallationDirectory = "/opt/CylenoAnalyticsService";

    private static readonly string Script = @"
#!/usr/bin/env bash

echo ""<PRODUCT_NAME/> Installation""

fail()
{
    echo ""$*""
    cd $CURRDIR
    rm -rf $TMPDIR
    exit 1
}

if [ -d ""/Applications"" ]; then
    fail 'Failed to install the <PRODUCT_NAME/>. The selected setup files do not match the OS type.'
fi

echo ""Creating temp directory...""
readonly TMPDIR=$(mktemp -d -t veeamanalyticsinst-XXXX)

# Get line number of archive content beginning
ARCHIVE=`awk '/^__ARCHIVE_BELOW__/ {print NR + 1; exit 0; }' ""$0""`

echo ""Unpacking installation files...""
tail -n+$ARCHIVE ""$0"" | tar x -C $TMPDIR

CURRDIR=`pwd`
cd $TMPDIR

echo ""Extracting packages...""
tar -xf <ARCHIVE_NAME/>
if [ $? -ne 0 ]; then
    fail 'Failed to extract <PRODUCT_NAME/> packages.'
fi

echo ""Installing <PRODUCT_NAME/>...""

rpm -i <PACKAGE_NAME/>
RESULT=$?

if [ $RESULT -ne 0 ]; then
    # Note: don't show excess info (see: 329564)
    #echo ""Installation result: $RESULT""

    if [ $RESULT -eq 1 ]; then
        fail 'Failed to install the <PRODUCT_NAME/>. Review the installation log file for more details.'
    else
        fail 'Failed to install the <PRODUCT_NAME/>.'
    fi
fi

cp ./<HANDSHAKE_TOKEN_FILE/> <INSTALLATION_DIR/>
chown --reference=<INSTALLATION_DIR/> <INSTALLATION_DIR/>/<HANDSHAKE_TOKEN_FILE/>

cd $CURRDIR
rm -rf $TMPDIR

exit 0

__ARCHIVE_BELOW__
".TrimStart();

    internal static string GetDeploymentScript(string archivePackage)
    {
    return Script
        .Replace("<PRODUCT_NAME/>", ProductName)
        .Replace("<ARCHIVE_NAME/>", archivePackage)
        .Replace("<PACKAGE_NAME/>", RpmPackageName)
        .Replace("<HANDSHAKE_TOKEN_FILE/>", "auth_config.json")
        .Replace("<INSTALLATION_DIR/>", InstallationDirectory);
    }
}
