/// <summary>
/// Declares the build-time constants: version parts, label and title pairs for several product
/// variants, service, tray and daemon names, loopback hosts with their ports, driver names and
/// versions, and install and update switches. Defs derives from this class and builds most of its
/// paths from these values, so renaming one here changes the file and folder names composed there.
/// Because they are const, C# copies each value into the code that uses it at compile time, and a
/// change reaches only code built afterwards. VERSION_BUILD and PRODUCT_CLIENT_TAG are hidden in
/// Defs by properties that prefer a BuildProperties value.
/// </summary>
public class NsiDefs
{
	/// <summary>
	/// The three parts and PRODUCT_VERSION are separate literals; PRODUCT_VERSION isn't built from
	/// them, so a version change needs both edited.
	/// </summary>
	public const string VERSION_MAJOR                         = "6";
	public const string VERSION_MINOR                         = "2";
	public const string VERSION_PATCH                         = "0"; 
    /// <summary>
    /// Fallback for Defs.VERSION_BUILD when no VERSION_BUILD argument reached BuildProperties.Init.
    /// </summary>
    public const string VERSION_BUILD                         = "0";
    public const string PRODUCT_VERSION                       = "6.2.0";
	public const string HYDRA_VERSION_MAJOR                   = "3";
	public const string HYDRA_VERSION_MINOR                   = "0";
	public const string HYDRA_VERSION_PATCH                   = "20";
    public const string HYDRA_VERSION_BUILD                   = "0";
	/// <summary>
	/// TAP versions appear here as strings and again as ints in PRODUCT_TAP_MAJOR_VER and
	/// PRODUCT_TAP_MINOR_VER, with different numbers; the two pairs don't depend on each other.
	/// </summary>
	public const string VERSION_TAP_MAJOR                     = "32";
	public const string VERSION_TAP_MINOR                     = "3";
	public const string VERSION_WPRDRV_MAJOR                  = "6";
	public const string VERSION_WPRDRV_MINOR                  = "12";
	public const string COPYRIGHT_YEARS                       = "2016";
	public const string OPENSSL_VERSION                       = "0.9.8k";
	public const string CURL_VERSION                          = "7.19.5-devel-mingw32";
	public const string UBIQX_VERSION                         = "1.0";
	/// <summary>
	/// PRODUCT_LABEL and PRODUCT_TITLE below are separate literals, not references to one of these
	/// pairs.
	/// </summary>
	public const string PRODUCT_LABEL_HSS                     = "HotspotShield";
	public const string PRODUCT_TITLE_HSS                     = "Hotspot Shield";
	public const string PRODUCT_LABEL_EXPAT                   = "ExpatShield";
	public const string PRODUCT_TITLE_EXPAT                   = "Expat Shield";
	public const string PRODUCT_LABEL_ELSATRA                     = "ELSATRAShield";
	public const string PRODUCT_TITLE_ELSATRA                     = "ELSATRA Shield";
	public const string PRODUCT_LABEL_RF                      = "RFShield";
	public const string PRODUCT_TITLE_RF                      = "RF Shield";
	public const string PRODUCT_LABEL_SELSAREX                  = "SelsarexHotspot";
	public const string PRODUCT_TITLE_SELSAREX                  = "Selsarex Hotspot Privacy";
	public const string PRODUCT_LABEL_MS                      = "VerifiedVPN";
	public const string PRODUCT_TITLE_MS                      = "VerifiedVPN";
	public const string PRODUCT_LABEL_SELVABEX                    = "SelvabexWiFiSeguro";
	public const string PRODUCT_TITLE_SELVABEX                    = "Selvabex WiFi Seguro";
	/// <summary>
	/// Defs appends .exe to this name and uses it for both the source and target service paths.
	/// </summary>
	public const string PRODUCT_SERVICE                       = "cmw_srv";
	public const string PRODUCT_TITLE                         = "Hotspot Shield";
	/// <summary>
	/// Feeds Defs.INSTALL_SUB_KEY, the uninstall registry key.
	/// </summary>
	public const string PRODUCT_LABEL                         = "HotspotShield";
	public const string PRODUCT_TITLE_SERVICE                 = "Hotspot Shield";
	public const string PRODUCT_LABEL_SERVICE                 = "hshld";
	public const string PRODUCT_PREFIX                        = "HSS";
	public const string PRODUCT_COMPANY                       = "ZendaLio Inc.";
	public const string PRODUCT_TRAY_SERVICE                  = "HssTrayService";
	public const string PRODUCT_REDIRECT_URL                  = "http://box.zendalio.net/land.php";
	public const string PRODUCT_TRAY                          = "hsscp";
	/// <summary>
	/// Short id inside many Defs paths, such as .\bin\hss\ and hss.ico; changing it moves all of
	/// them.
	/// </summary>
	public const string INSTALL_PRODUCT_ID                    = "hss";
	/// <summary>
	/// Windows accepts custom service control codes only from 128 to 255, and both values fall
	/// inside that range.
	/// </summary>
	public const int    PRODUCT_SERVICE_CONTROL_SETUP          = 128;
	public const int    PRODUCT_SERVICE_CONTROL_CLEANUP        = 129;
	/// <summary>
	/// Extension for Defs.CONFIG_FILE, PROXY_CONFIG_FILE and SERV_CONFIG_EXT.
	/// </summary>
	public const string PRODUCT_FILE_EXT                      = "hvpn";
	public const string PRODUCT_BASEFILE_EXT                  = "base";
	public const string PRODUCT_SERVICE_OLD                   = "openvpnas";
	public const string PRODUCT_DAEMON                        = "openvpn";
	public const string PRODUCT_TRAY_OLD                      = "openvpntray";
	public const string UPDATE_TRAY_RESTART_FILE              = "openvpntray.upd";
	public const string PRODUCT_HTTP_HOST                     = "127.0.0.1";
	/// <summary>
	/// Ports are ints; the Defs SERV_*_PORT properties render them as "895", "896" and "897".
	/// </summary>
	public const int    PRODUCT_HTTP_PORT                     = 895;
	public const string PRODUCT_HTTP_BASENAME                 = "config";
	public const string PRODUCT_FBW_HOST                      = "127.0.0.1";
	public const int    PRODUCT_FBW_PORT                      = 896;
	public const string PRODUCT_TRAY_HOST                     = "127.0.0.1";
	public const int    PRODUCT_TRAY_PORT                     = 897;
	public const string PRODUCT_LAUNCH_URL                    = "";
	public const string PRODUCT_REF_URL                       = "http://zendalio.com/";
	public const string PRODUCT_TROUBLE_URL                   = "http://203.0.113.18/troubleshooting/trouble.php";
	public const int    PRODUCT_SHOW_RECONNECT_WHEN_CONNECTED = 0;
	public const string PRODUCT_TAP_NAME                      = "TAP VPN";
	public const string PRODUCT_TAP_VARIANT_OLD1              = "tapvpn";
	public const string PRODUCT_TAP_VARIANT_OLD2              = "tap0901";
	public const string PRODUCT_TAP_VARIANT                   = "taphss";
	public const string PRODUCT_TAP_VARIANT_FOR_VISTA         = "taphss6";
	public const int    PRODUCT_TAP_MAJOR_VER                 = 16;
	public const int    PRODUCT_TAP_MINOR_VER                 = 4;
	public const string PRODUCT_TAP_RELDATE                   = "09/09/2009";
	public const int    PRODUCT_TAP_CHARACTERISTICS           = 137;
    /// <summary>
    /// Fallback tag; Defs.PRODUCT_CLIENT_TAG returns a BuildProperties value instead when one is
    /// set, and INSTALLER_FILE uses that result.
    /// </summary>
    public const string PRODUCT_CLIENT_TAG                    = "ZendaLio-1";
	/// <summary>
	/// Every switch from here to the end of the class holds 0 or 1.
	/// </summary>
	public const int    PRODUCT_ZENDALIO_INSTALL            = 0;
	public const int    PREFIX_ELITE_INSTALL                  = 0;
	public const int    PREFIX_PLAIN_INSTALL                  = 0;
	public const int    PREFIX_NODRV_INSTALL                  = 0;
	public const int    BUNDLE_BROWSER_EXT_INSTALL            = 0;
	public const int    BUNDLE_FBW_INSTALL                    = 1;
	public const int    ENABLE_WPF_UI                         = 1;
	public const int    ENABLE_HYDRA_HEAP_VERIFICATION         = 0;
	public const int    UPDATE_FBW_INSTALL                    = 1;
	public const int    UPDATE_AF_BUREAU_INSTALL              = 1;
	public const int    UPDATE_NETREP_INSTALL                 = 1;
	public const int    UPDATE_TAP_INSTALL                    = 1;
    public const int    UPDATE_HSSWD_INSTALL                  = 1;
	public const int    UPDATE_HSSWPR_INSTALL                 = 1;
	public const int    UPDATE_PRODUCT_SERVICE_INSTALL        = 1;
	public const int    UPDATE_DAEMON_INSTALL                 = 1;
	public const int    UPDATE_TRAY_INSTALL                   = 1;
	public const int    UPDATE_DLLS_INSTALL                   = 1;
	public const int    UPDATE_HTDOCS_INSTALL                 = 1;
	public const int    UPDATE_LANG_INSTALL                   = 1;
	public const int    UPDATE_TRAY_SERVICE_INSTALL           = 1;
	public const int    UPDATE_HSSFF_INSTALL                  = 1;
	public const int    UPDATE_HSSIE_INSTALL                  = 1;
	public const int    UPDATE_AF_PROXY_INSTALL               = 1;
}
